using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a compound file storage (IStorage) by vtable slot.
	/// </summary>
	internal class ShortcutWriter
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ShortcutWriter(IntPtr pointer)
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

		internal int CreateStream(string name, ShellFlags mode, uint reserved1, uint reserved2, out IntPtr stream)
		{
			CreateStreamCall call = (CreateStreamCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(CreateStreamCall));
			return call(comPointer, name, mode, reserved1, reserved2, out stream);
		}

		internal int Commit(ShortcutFlags flags)
		{
			CommitCall call = (CommitCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot9, typeof(CommitCall));
			return call(comPointer, flags);
		}

		private delegate int CreateStreamCall([In] IntPtr self, [In, MarshalAs(UnmanagedType.LPWStr)] string name, [In] ShellFlags mode, [In] uint reserved1, [In] uint reserved2, out IntPtr stream);

		private delegate int CommitCall([In] IntPtr self, [In] ShortcutFlags flags);
	}
}
