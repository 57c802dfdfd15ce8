using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls an object's property page list (ISpecifyPropertyPages) by vtable slot.
	/// </summary>
	internal class BlobReader
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal BlobReader(IntPtr pointer)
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
		/// The page array is task memory that the caller frees.
		/// </summary>
		internal int GetPages(out BufferInfo pages)
		{
			GetPagesCall call = (GetPagesCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(GetPagesCall));
			return call(comPointer, out pages);
		}

		private delegate int GetPagesCall([In] IntPtr self, out BufferInfo pages);
	}
}
