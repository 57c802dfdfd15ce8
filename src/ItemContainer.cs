using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a DirectShow filter (IBaseFilter) by vtable slot. Slot 3 is IPersist's, 4 to 9 IMediaFilter's.
	/// </summary>
	internal class ItemContainer
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ItemContainer(IntPtr pointer)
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

		internal int EnumPins(out IntPtr enumerator)
		{
			EnumPinsCall call = (EnumPinsCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot10, typeof(EnumPinsCall));
			return call(comPointer, out enumerator);
		}

		/// <summary>
		/// The graph in the info, when set, holds a reference the caller releases.
		/// </summary>
		internal int QueryFilterInfo(out ItemStringInfo info)
		{
			QueryFilterInfoCall call = (QueryFilterInfoCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot12, typeof(QueryFilterInfoCall));
			return call(comPointer, out info);
		}

		private delegate int EnumPinsCall([In] IntPtr self, out IntPtr enumerator);

		private delegate int QueryFilterInfoCall([In] IntPtr self, out ItemStringInfo info);
	}
}
