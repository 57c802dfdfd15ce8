using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls the video processor's control (IMFVideoProcessorControl) by vtable slot. It does not
	/// own the pointer.
	/// </summary>
	internal class ProcessorControl
	{
		/// <summary>IID_IMFVideoProcessorControl.</summary>
		internal static readonly Guid InterfaceId = new Guid("a3f675d5-6119-4f7f-a100-1d8b280f0efb");

		private IntPtr comPointer = IntPtr.Zero;

		internal ProcessorControl(IntPtr pointer)
		{
			comPointer = pointer;
		}

		/// <summary>SetRotation: 0 (ROTATION_NONE) or 1 (ROTATION_NORMAL, the output type's rotation applies).</summary>
		internal int SetRotation(int rotation)
		{
			IntCall call = (IntCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot7, typeof(IntCall));
			return call(comPointer, rotation);
		}

		private delegate int IntCall([In] IntPtr self, [In] int value);
	}
}
