using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a Media Foundation transform (IMFTransform) by vtable slot. It does not own the
	/// pointer. Each method returns the HRESULT.
	/// </summary>
	internal class FrameSink
	{
		private IntPtr nativePointer;

		internal FrameSink(IntPtr pointer)
		{
			this.nativePointer = pointer;
		}

		/// <summary>GetAttributes: the transform's own attribute store, which the caller releases.</summary>
		internal int GetAttributes(out IntPtr attributes)
		{
			return ((GetPointerProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot8, typeof(GetPointerProc))).Invoke(this.nativePointer, out attributes);
		}

		/// <summary>SetInputType.</summary>
		internal int SetInputType(uint streamId, IntPtr mediaType, uint flags)
		{
			return ((SetTypeProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot15, typeof(SetTypeProc))).Invoke(this.nativePointer, streamId, mediaType, flags);
		}

		/// <summary>SetOutputType.</summary>
		internal int SetOutputType(uint streamId, IntPtr mediaType, uint flags)
		{
			return ((SetTypeProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot16, typeof(SetTypeProc))).Invoke(this.nativePointer, streamId, mediaType, flags);
		}

		/// <summary>GetOutputCurrentType: the stream's output type, which the caller releases.</summary>
		internal int GetOutputCurrentType(uint streamId, out IntPtr mediaType)
		{
			return ((GetTypeProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot18, typeof(GetTypeProc))).Invoke(this.nativePointer, streamId, out mediaType);
		}

		/// <summary>ProcessMessage.</summary>
		internal int ProcessMessage(TransformMessage message, IntPtr parameter)
		{
			return ((MessageProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot23, typeof(MessageProc))).Invoke(this.nativePointer, message, parameter);
		}

		/// <summary>GetInputCurrentType: the stream's input type, which the caller releases.</summary>
		internal int GetInputCurrentType(uint streamId, out IntPtr mediaType)
		{
			return ((GetTypeProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot17, typeof(GetTypeProc))).Invoke(this.nativePointer, streamId, out mediaType);
		}

		private delegate int GetPointerProc([In] IntPtr self, out IntPtr result);

		private delegate int SetTypeProc([In] IntPtr self, [In] uint streamId, [In] IntPtr mediaType, [In] uint flags);

		private delegate int GetTypeProc([In] IntPtr self, [In] uint streamId, out IntPtr mediaType);

		private delegate int MessageProc([In] IntPtr self, [In] TransformMessage message, [In] IntPtr parameter);
	}
}
