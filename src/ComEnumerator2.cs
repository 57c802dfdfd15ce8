using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a COM enumerator by vtable slot: a moniker enumerator (IEnumMoniker) here, and
	/// through ComCollection and ItemEnumerator the filter and pin enumerators, which share the
	/// IEnum layout (Next, Skip, Reset, Clone).
	/// </summary>
	internal class ComEnumerator2
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ComEnumerator2(IntPtr pointer)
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
		/// Room is made for one item only, so count must be 1. Returns 0 when an item was fetched; the
		/// caller owns its reference.
		/// </summary>
		internal int Next(uint count, out IntPtr item, out uint fetched)
		{
			NextCall call = (NextCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(NextCall));
			return call(comPointer, count, out item, out fetched);
		}

		internal int Reset()
		{
			ResetCall call = (ResetCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot5, typeof(ResetCall));
			return call(comPointer);
		}

		private delegate int NextCall([In] IntPtr self, [In] uint count, out IntPtr item, out uint fetched);

		private delegate int ResetCall([In] IntPtr self);
	}
}
