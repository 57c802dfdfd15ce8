using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a stream (IStream) by vtable slot. Slots 3 and 4 are ISequentialStream's.
	/// </summary>
	internal class StreamHandle
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal StreamHandle(IntPtr pointer)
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
		/// read, when not zero, points to a ULONG that receives the count read.
		/// </summary>
		internal int Read(byte[] buffer, uint count, IntPtr read)
		{
			ReadCall call = (ReadCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(ReadCall));
			return call(comPointer, buffer, count, read);
		}

		internal int Write(byte[] buffer, uint count, IntPtr written)
		{
			WriteCall call = (WriteCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot4, typeof(WriteCall));
			return call(comPointer, buffer, count, written);
		}

		/// <summary>
		/// newPosition, when not zero, points to 8 bytes that receive the new position.
		/// </summary>
		internal int Seek(long offset, StreamSeekOrigin origin, IntPtr newPosition)
		{
			SeekCall call = (SeekCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot5, typeof(SeekCall));
			return call(comPointer, offset, origin, newPosition);
		}

		private delegate int ReadCall([In] IntPtr self, [Out] byte[] buffer, [In] uint count, [In] IntPtr read);

		private delegate int WriteCall([In] IntPtr self, [In] byte[] buffer, [In] uint count, [In] IntPtr written);

		private delegate int SeekCall([In] IntPtr self, [In] long offset, [In] StreamSeekOrigin origin, [In] IntPtr newPosition);
	}
}
