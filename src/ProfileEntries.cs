using System.Collections.Generic;

namespace App
{
	/// <summary>
	/// The device list of the device profile. Entry 0 carries the encoders that need no
	/// adapter; each adapter found adds one entry after it.
	/// </summary>
	internal class ProfileEntries
	{
		internal List<DeviceContext> Devices = new List<DeviceContext>();
		/// <summary>
		/// Set when an encoder that must report capabilities reports none: GPU use is off.
		/// </summary>
		internal bool GpuDisabled;
		internal DriverState Driver = new DriverState();
	}
}
