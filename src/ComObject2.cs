using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a filter graph's control (IMediaControl) by vtable slot. Slots 3 to 6 are
	/// IDispatch's. It does not own the pointer.
	/// </summary>
	internal class ComObject2
	{
		/// <summary>IID_IMediaControl.</summary>
		internal static readonly Guid InterfaceId = new Guid("56a868b1-0ad4-11ce-b03a-0020af0ba770");

		private IntPtr comPointer = IntPtr.Zero;

		internal ComObject2(IntPtr pointer)
		{
			comPointer = pointer;
		}

		/// <summary>Stop.</summary>
		internal int Stop()
		{
			NoArgCall call = (NoArgCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot9, typeof(NoArgCall));
			return call(comPointer);
		}

		private delegate int NoArgCall([In] IntPtr self);
	}
}
