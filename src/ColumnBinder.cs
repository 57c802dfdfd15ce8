using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a file source filter (IFileSourceFilter) by vtable slot.
	/// </summary>
	internal class ColumnBinder
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ColumnBinder(IntPtr pointer)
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

		internal int Load(string fileName, IntPtr mediaType)
		{
			LoadCall call = (LoadCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(LoadCall));
			return call(comPointer, fileName, mediaType);
		}

		private delegate int LoadCall([In] IntPtr self, [In, MarshalAs(UnmanagedType.LPWStr)] string fileName, [In] IntPtr mediaType);
	}
}
