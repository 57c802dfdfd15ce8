using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A Direct3D 9 adapter identifier (D3DADAPTER_IDENTIFIER9) in its native layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	internal struct OutputDesc
	{
		/// <summary>
		/// Fixed ANSI buffers: the sizes must match the native arrays, or every later field shifts.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		internal string Driver;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		internal string Description;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		internal string DeviceName;
		/// <summary>
		/// A 64-bit LARGE_INTEGER; long keeps its size and 8-byte alignment.
		/// </summary>
		internal long DriverVersion;
		internal uint VendorId;
		internal uint DeviceId;
		internal uint SubSystemId;
		internal uint Revision;
		internal Guid DeviceIdentifier;
		internal uint WhqlLevel;
	}

	/// <summary>
	/// Direct3D 9 presentation parameters (D3DPRESENT_PARAMETERS) in their native layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct DuplicationDesc
	{
		internal uint BackBufferWidth;
		internal uint BackBufferHeight;
		internal ResultCode BackBufferFormat;
		internal uint BackBufferCount;
		internal int MultiSampleType;
		internal uint MultiSampleQuality;
		internal DuplicationMode SwapEffect;
		internal IntPtr DeviceWindow;
		/// <summary>
		/// Native BOOL fields are four bytes each.
		/// </summary>
		[MarshalAs(UnmanagedType.Bool)]
		internal bool Windowed;
		[MarshalAs(UnmanagedType.Bool)]
		internal bool EnableAutoDepthStencil;
		internal ResultCode AutoDepthStencilFormat;
		internal uint Flags;
		internal uint FullScreenRefreshRate;
		internal uint PresentationInterval;
	}
}
