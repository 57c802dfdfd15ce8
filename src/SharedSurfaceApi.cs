using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// dxva2 declaration that creates the Direct3D 9 device manager through which decoders and
	/// encoders share one device.
	/// </summary>
	internal static class SharedSurfaceApi
	{
		/// <summary>DXVA2CreateDirect3DDeviceManager9: returns the reset token and the manager.</summary>
		[DllImport("dxva2.dll", EntryPoint = "DXVA2CreateDirect3DDeviceManager9")]
		internal static extern int CreateDeviceManager(out uint resetToken, out IntPtr deviceManager);
	}
}
