using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Holds one reference to an encoder runtime component (AMFComponent) and calls it by vtable
	/// slot.
	/// </summary>
	internal class ActivationHandle
	{
		private IntPtr nativePointer;

		internal ActivationHandle(IntPtr pointer)
		{
			this.nativePointer = pointer;
		}

		/// <summary>GetCaps: the component's capabilities, which ConfigurationHandle releases.</summary>
		internal int GetConfiguration(out IntPtr caps)
		{
			return ((GetCapsProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot26, typeof(GetCapsProc))).Invoke(this.nativePointer, out caps);
		}

		/// <summary>Release: gives the reference back and returns the remaining count.</summary>
		internal int Release()
		{
			return ((ReleaseProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot1, typeof(ReleaseProc))).Invoke(this.nativePointer);
		}

		private delegate int GetCapsProc([In] IntPtr self, out IntPtr caps);

		private delegate int ReleaseProc([In] IntPtr self);
	}
}
