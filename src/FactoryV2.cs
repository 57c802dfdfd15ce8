using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls the DXGI factory (IDXGIFactory1) by vtable slot. It does not own the pointer.
	/// </summary>
	internal class FactoryV2
	{
		private IntPtr nativePointer;

		internal FactoryV2(IntPtr pointer)
		{
			this.nativePointer = pointer;
		}

		/// <summary>
		/// EnumAdapters1: the adapter at the index, which the caller releases. Past the last
		/// adapter the result is DXGI_ERROR_NOT_FOUND.
		/// </summary>
		internal int EnumAdapters(uint index, out IntPtr adapter)
		{
			return ((EnumProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot12, typeof(EnumProc))).Invoke(this.nativePointer, index, out adapter);
		}

		private delegate int EnumProc([In] IntPtr self, [In] uint index, out IntPtr adapter);
	}

	/// <summary>
	/// Calls a DXGI adapter (IDXGIAdapter) by vtable slot. It does not own the pointer.
	/// </summary>
	internal class AdapterReader
	{
		private IntPtr nativePointer;

		internal AdapterReader(IntPtr pointer)
		{
			this.nativePointer = pointer;
		}

		/// <summary>GetDesc.</summary>
		internal int GetDesc(out AdapterDesc desc)
		{
			return ((DescProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot8, typeof(DescProc))).Invoke(this.nativePointer, out desc);
		}

		private delegate int DescProc([In] IntPtr self, out AdapterDesc desc);
	}
}
