using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a node of the capture topology (IMFTopologyNode) by vtable slot: the object the node
	/// holds, and the attributes (IMFAttributes, slots 3 to 32) it carries. It does not own the
	/// pointer. Each method returns the HRESULT.
	/// </summary>
	internal class CaptureGraph
	{
		private IntPtr nativePointer;

		internal CaptureGraph(IntPtr pointer)
		{
			this.nativePointer = pointer;
		}

		internal IntPtr Handle
		{
			get
			{
				return this.nativePointer;
			}
		}

		/// <summary>SetUINT32, the node's IMFAttributes method, through PropertyBag.</summary>
		internal int SetUInt32(Guid key, uint value)
		{
			return new PropertyBag(this.nativePointer).SetUInt32(key, value);
		}

		/// <summary>GetObject: the transform the node holds, which the caller releases.</summary>
		internal int GetTransform(out IntPtr transform)
		{
			return ((GetObjectProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot34, typeof(GetObjectProc))).Invoke(this.nativePointer, out transform);
		}

		private delegate int GetObjectProc([In] IntPtr self, out IntPtr result);
	}
}
