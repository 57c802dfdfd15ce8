using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls an encoder's codec API (ICodecAPI) by vtable slot. It does not own the pointer. Each
	/// method returns the HRESULT; zero from CheckSupported means the property is supported.
	/// </summary>
	internal class AttributeSet
	{
		private IntPtr nativePointer;

		internal AttributeSet(IntPtr pointer)
		{
			this.nativePointer = pointer;
		}

		/// <summary>IsSupported.</summary>
		internal int CheckSupported(Guid property)
		{
			return ((SupportedProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot3, typeof(SupportedProc))).Invoke(this.nativePointer, ref property);
		}

		/// <summary>GetValue.</summary>
		internal int GetValue(Guid property, out PropVariant value)
		{
			value = new PropVariant();
			return ((GetValueProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot8, typeof(GetValueProc))).Invoke(this.nativePointer, ref property, ref value);
		}

		/// <summary>SetValue.</summary>
		internal int SetValue(Guid property, ref PropVariant value)
		{
			return ((SetValueProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot9, typeof(SetValueProc))).Invoke(this.nativePointer, ref property, ref value);
		}

		private delegate int SupportedProc([In] IntPtr self, [In] ref Guid property);

		private delegate int GetValueProc([In] IntPtr self, [In] ref Guid property, ref PropVariant value);

		private delegate int SetValueProc([In] IntPtr self, [In] ref Guid property, [In] ref PropVariant value);
	}
}
