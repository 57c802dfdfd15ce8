using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a class object (IClassFactory) by vtable slot.
	/// </summary>
	internal class ClassObjectWrapper
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ClassObjectWrapper(IntPtr pointer)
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

		internal int CreateInstance(IntPtr outer, Guid interfaceId, out IntPtr result)
		{
			CreateInstanceCall call = (CreateInstanceCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(CreateInstanceCall));
			return call(comPointer, outer, interfaceId, out result);
		}

		private delegate int CreateInstanceCall([In] IntPtr self, [In] IntPtr outer, [In, MarshalAs(UnmanagedType.LPStruct)] Guid interfaceId, out IntPtr result);
	}
}
