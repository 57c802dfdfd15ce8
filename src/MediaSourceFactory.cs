using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls the encoder runtime's factory (AMFFactory, which has no reference counting) by vtable
	/// slot. Each method returns the AMF_RESULT.
	/// </summary>
	internal class MediaSourceFactory
	{
		private IntPtr nativePointer;

		internal MediaSourceFactory(IntPtr pointer)
		{
			this.nativePointer = pointer;
		}

		/// <summary>CreateContext: a device context, which MediaSourceHandle closes.</summary>
		internal int CreateService(out IntPtr context)
		{
			return ((CreateContextProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot0, typeof(CreateContextProc))).Invoke(this.nativePointer, out context);
		}

		/// <summary>CreateComponent: the component of the given id on the context.</summary>
		internal int OpenComponent(IntPtr context, string componentId, out IntPtr component)
		{
			return ((CreateComponentProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot1, typeof(CreateComponentProc))).Invoke(this.nativePointer, context, componentId, out component);
		}

		private delegate int CreateContextProc([In] IntPtr self, out IntPtr context);

		private delegate int CreateComponentProc([In] IntPtr self, [In] IntPtr context, [In] [MarshalAs(UnmanagedType.LPWStr)] string componentId, out IntPtr component);
	}
}
