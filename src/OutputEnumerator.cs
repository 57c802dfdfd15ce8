using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls the Direct3D 9Ex object (IDirect3D9Ex) by vtable slot: the adapter count, each
	/// adapter's identifier and LUID, and device creation. It does not own the pointer.
	/// </summary>
	internal class OutputEnumerator
	{
		private IntPtr nativePointer;

		internal OutputEnumerator(IntPtr pointer)
		{
			this.nativePointer = pointer;
		}

		/// <summary>GetAdapterCount.</summary>
		internal uint GetAdapterCount()
		{
			return ((CountProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot4, typeof(CountProc))).Invoke(this.nativePointer);
		}

		/// <summary>GetAdapterIdentifier: the driver and device description of one adapter.</summary>
		internal int GetDesc(uint adapter, uint flags, out OutputDesc desc)
		{
			return ((DescProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot5, typeof(DescProc))).Invoke(this.nativePointer, adapter, flags, out desc);
		}

		/// <summary>CreateDeviceEx. The out device is zero on failure.</summary>
		internal int CreateDeviceEx(uint adapter, EnumFlags deviceType, IntPtr focusWindow, SurfaceFlags behaviour, ref DuplicationDesc presentParameters, IntPtr fullscreenMode, out IntPtr device)
		{
			return ((CreateProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot20, typeof(CreateProc))).Invoke(this.nativePointer, adapter, deviceType, focusWindow, behaviour, ref presentParameters, fullscreenMode, out device);
		}

		/// <summary>GetAdapterLUID.</summary>
		internal int GetAdapterLuid(uint adapter, ref AdapterId luid)
		{
			return ((LuidProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot21, typeof(LuidProc))).Invoke(this.nativePointer, adapter, ref luid);
		}

		private delegate uint CountProc([In] IntPtr self);

		private delegate int DescProc([In] IntPtr self, [In] uint adapter, [In] uint flags, out OutputDesc desc);

		private delegate int CreateProc([In] IntPtr self, [In] uint adapter, [In] EnumFlags deviceType, [In] IntPtr focusWindow, [In] SurfaceFlags behaviour, ref DuplicationDesc presentParameters, [In] IntPtr fullscreenMode, out IntPtr device);

		private delegate int LuidProc([In] IntPtr self, [In] uint adapter, ref AdapterId luid);
	}

	/// <summary>Direct3D 9 device types (D3DDEVTYPE).</summary>
	internal enum EnumFlags
	{
		Hal = 1,
	}

	/// <summary>Direct3D 9 device creation flags (D3DCREATE_*).</summary>
	[Flags]
	internal enum SurfaceFlags
	{
		SoftwareVertexProcessing = 0x20,
	}

	/// <summary>Direct3D 9 swap effects (D3DSWAPEFFECT).</summary>
	internal enum DuplicationMode
	{
		Discard = 1,
	}
}
