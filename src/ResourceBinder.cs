using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls the Direct3D 9 device manager (IDirect3DDeviceManager9) by vtable slot. It does not
	/// own the pointer; the caller releases it.
	/// </summary>
	internal class ResourceBinder
	{
		private IntPtr nativePointer;

		internal ResourceBinder(IntPtr pointer)
		{
			this.nativePointer = pointer;
		}

		/// <summary>
		/// Hands the device to the manager. The token must be the one the manager was created with.
		/// </summary>
		internal int ResetDevice(IntPtr device, uint resetToken)
		{
			return ((ResetDeviceProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot3, typeof(ResetDeviceProc))).Invoke(this.nativePointer, device, resetToken);
		}

		private delegate int ResetDeviceProc([In] IntPtr self, [In] IntPtr device, [In] uint resetToken);
	}
}
