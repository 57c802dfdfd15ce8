using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Entry points of the Direct3D runtimes that create the graphics objects the program probes:
	/// the Direct3D 9Ex object, a Direct3D 11 device and the DXGI factory.
	/// </summary>
	internal static class NativeMethods
	{
		/// <summary>Direct3DCreate9Ex; the SDK version is 32.</summary>
		[DllImport("d3d9.dll", EntryPoint = "Direct3DCreate9Ex")]
		internal static extern int CreateFactory(uint sdkVersion, out IntPtr direct3D);

		/// <summary>D3D11CreateDevice.</summary>
		[DllImport("d3d11.dll", EntryPoint = "D3D11CreateDevice")]
		internal static extern int CreateDevice(IntPtr adapter, ProcessFlags driverType, IntPtr software, CreateFlags flags, [In] ColorValue[] featureLevels, uint featureLevelCount, uint sdkVersion, out IntPtr device, out ColorValue featureLevel, out IntPtr immediateContext);

		/// <summary>CreateDXGIFactory1.</summary>
		[DllImport("dxgi.dll", EntryPoint = "CreateDXGIFactory1")]
		internal static extern int CreateDxgiFactory1([MarshalAs(UnmanagedType.LPStruct)] Guid interfaceId, out IntPtr factory);
	}

	/// <summary>Direct3D driver types (D3D_DRIVER_TYPE).</summary>
	internal enum ProcessFlags
	{
		Unknown = 0,
		Hardware = 1,
	}

	/// <summary>Device creation flags (D3D11_CREATE_DEVICE_FLAG).</summary>
	[Flags]
	internal enum CreateFlags : uint
	{
		None = 0,
		VideoSupport = 0x800,
	}

	/// <summary>Direct3D feature levels (D3D_FEATURE_LEVEL).</summary>
	internal enum ColorValue
	{
		Level9_1 = 0x9100,
		Level10_0 = 0xa000,
		Level10_1 = 0xa100,
		Level11_0 = 0xb000,
		Level11_1 = 0xb100,
	}
}
