using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a moniker (IMoniker) by vtable slot. Slots 3 to 7 are IPersist's and IPersistStream's.
	/// </summary>
	internal class ComItem
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ComItem(IntPtr pointer)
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

		internal int BindToObject(IntPtr bindContext, IntPtr left, Guid interfaceId, out IntPtr result)
		{
			BindToObjectCall call = (BindToObjectCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot8, typeof(BindToObjectCall));
			return call(comPointer, bindContext, left, interfaceId, out result);
		}

		internal int BindToStorage(IntPtr bindContext, IntPtr left, Guid interfaceId, out IntPtr result)
		{
			BindToStorageCall call = (BindToStorageCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot9, typeof(BindToStorageCall));
			return call(comPointer, bindContext, left, interfaceId, out result);
		}

		private delegate int BindToObjectCall([In] IntPtr self, [In] IntPtr bindContext, [In] IntPtr left, [In, MarshalAs(UnmanagedType.LPStruct)] Guid interfaceId, out IntPtr result);

		private delegate int BindToStorageCall([In] IntPtr self, [In] IntPtr bindContext, [In] IntPtr left, [In, MarshalAs(UnmanagedType.LPStruct)] Guid interfaceId, out IntPtr result);
	}
}
