using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A DXGI adapter description (DXGI_ADAPTER_DESC) in its native layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct AdapterDesc
	{
		/// <summary>
		/// 128 UTF-16 characters inline, as in the native array; field order and sizes must stay as
		/// they are.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		internal string Description;
		internal uint VendorId;
		internal uint DeviceId;
		internal uint SubSystemId;
		internal uint Revision;
		/// <summary>
		/// UIntPtr matches SIZE_T, so the struct's size differs between 32- and 64-bit processes.
		/// </summary>
		internal UIntPtr DedicatedVideoMemory;
		internal UIntPtr DedicatedSystemMemory;
		internal UIntPtr SharedSystemMemory;
		internal AdapterId AdapterLuid;
	}
}
