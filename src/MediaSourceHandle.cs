using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Holds one reference to an encoder runtime context (AMFContext) and closes it by vtable slot.
	/// </summary>
	internal class MediaSourceHandle
	{
		private IntPtr nativePointer;

		internal MediaSourceHandle(IntPtr pointer)
		{
			this.nativePointer = pointer;
		}

		/// <summary>Terminate, then Release.</summary>
		internal void Close()
		{
			if (this.nativePointer != IntPtr.Zero)
			{
				((CallProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot13, typeof(CallProc))).Invoke(this.nativePointer);
				((CallProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot1, typeof(CallProc))).Invoke(this.nativePointer);
				this.nativePointer = IntPtr.Zero;
			}
		}

		private delegate int CallProc([In] IntPtr self);
	}
}
