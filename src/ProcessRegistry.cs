using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls the running object table (IRunningObjectTable) by vtable slot.
	/// </summary>
	internal class ProcessRegistry
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ProcessRegistry(IntPtr pointer)
		{
			comPointer = pointer;
		}

		internal void Release()
		{
			if (comPointer != IntPtr.Zero)
			{
				Marshal.Release(comPointer);
				comPointer = IntPtr.Zero;
			}
		}

		internal int Register(uint flags, IntPtr item, IntPtr name, out int cookie)
		{
			RegisterCall call = (RegisterCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(RegisterCall));
			return call(comPointer, flags, item, name, out cookie);
		}

		internal int Revoke(int cookie)
		{
			RevokeCall call = (RevokeCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot4, typeof(RevokeCall));
			return call(comPointer, cookie);
		}

		private delegate int RegisterCall([In] IntPtr self, [In] uint flags, [In] IntPtr item, [In] IntPtr name, out int cookie);

		private delegate int RevokeCall([In] IntPtr self, [In] int cookie);
	}
}
