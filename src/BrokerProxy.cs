using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls the DMO wrapper filter (IDMOWrapperFilter) by vtable slot.
	/// </summary>
	internal class BrokerProxy
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal BrokerProxy(IntPtr pointer)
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

		internal int Init(Guid classId, Guid category)
		{
			InitCall call = (InitCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(InitCall));
			return call(comPointer, classId, category);
		}

		private delegate int InitCall([In] IntPtr self, [In, MarshalAs(UnmanagedType.LPStruct)] Guid classId, [In, MarshalAs(UnmanagedType.LPStruct)] Guid category);
	}
}
