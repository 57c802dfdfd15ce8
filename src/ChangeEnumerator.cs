using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a media type enumerator (IEnumMediaTypes) by vtable slot.
	/// </summary>
	internal class ChangeEnumerator
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ChangeEnumerator(IntPtr pointer)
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

		/// <summary>
		/// Room is made for one item only, so count must be 1. The enumerator hands out each media
		/// type in task memory; it is copied into the record and that memory freed here, while the
		/// record's format block and interface go to the caller (ShellNative.ReleaseItemHandles).
		/// The record is null when nothing was fetched.
		/// </summary>
		internal int Next(uint count, out ChangeRecord mediaType, out uint fetched)
		{
			IntPtr item = IntPtr.Zero;
			NextCall call = (NextCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(NextCall));
			int hr = call(comPointer, count, out item, out fetched);
			mediaType = null;
			if (item != IntPtr.Zero)
			{
				mediaType = (ChangeRecord)Marshal.PtrToStructure(item, typeof(ChangeRecord));
				Marshal.FreeCoTaskMem(item);
			}
			return hr;
		}

		private delegate int NextCall([In] IntPtr self, [In] uint count, out IntPtr item, out uint fetched);
	}
}
