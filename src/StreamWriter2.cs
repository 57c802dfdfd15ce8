using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls an object's stream persistence (IPersistStream) by vtable slot.
	/// </summary>
	internal class StreamWriter2
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal StreamWriter2(IntPtr pointer)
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

		internal int Load(IntPtr stream)
		{
			LoadCall call = (LoadCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot5, typeof(LoadCall));
			return call(comPointer, stream);
		}

		internal int Save(IntPtr stream, bool clearDirty)
		{
			SaveCall call = (SaveCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot6, typeof(SaveCall));
			return call(comPointer, stream, clearDirty);
		}

		private delegate int LoadCall([In] IntPtr self, [In] IntPtr stream);

		private delegate int SaveCall([In] IntPtr self, [In] IntPtr stream, [In, MarshalAs(UnmanagedType.Bool)] bool clearDirty);
	}
}
