using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Holds one reference to an encoder component's capabilities (AMFCaps) and reads them by
	/// vtable slot.
	/// </summary>
	internal class ConfigurationHandle
	{
		private IntPtr nativePointer;

		internal ConfigurationHandle(IntPtr pointer)
		{
			this.nativePointer = pointer;
		}

		/// <summary>GetProperty under the capability's name. Returns the AMF_RESULT.</summary>
		internal int GetValue(PropertyScope scope, out PropertyValueBox value)
		{
			return ((GetPropertyProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot4, typeof(GetPropertyProc))).Invoke(this.nativePointer, PropertyName(scope), out value);
		}

		/// <summary>Release: gives the reference back and returns the remaining count.</summary>
		internal int Release()
		{
			return ((ReleaseProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot1, typeof(ReleaseProc))).Invoke(this.nativePointer);
		}

		/// <summary>The runtime's name of the capability (SDK header value).</summary>
		private static string PropertyName(PropertyScope scope)
		{
			return scope == PropertyScope.EncoderSupport ? "BFrames" : "";
		}

		private delegate int GetPropertyProc([In] IntPtr self, [In] [MarshalAs(UnmanagedType.LPWStr)] string name, out PropertyValueBox value);

		private delegate int ReleaseProc([In] IntPtr self);
	}
}
