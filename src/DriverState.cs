using System;

namespace App
{
	/// <summary>
	/// The program's shared state for the graphics driver, kept in DeviceProfile.Entries. Only the
	/// member the settings dialog uses is here.
	/// </summary>
	internal class DriverState
	{
		/// <summary>
		/// Stops reporting device changes to a handle that a window registered. The settings
		/// dialog registers none (see SettingsForm.WatchDeviceEvents), so there is nothing to stop.
		/// </summary>
		internal void tdd(IntPtr handle)
		{
		}
	}
}
