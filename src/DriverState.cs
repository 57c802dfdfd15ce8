using System;

namespace App
{
	/// <summary>
	/// The program's shared state for the graphics driver, kept in DeviceProfile.Entries: the
	/// member the settings dialog uses, and what the main window's hardware start probes record.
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

		/// <summary>
		/// What the hardware start probes record: whether a start was confirmed during the last
		/// probe (StartConfirmed), whether the probes are to run (ProbesEnabled) and the value the
		/// last sized or typed start reported (tbs).
		/// </summary>
		internal bool StartConfirmed;
		internal bool ProbesEnabled;
		internal uint tbs;

		/// <summary>
		/// Clears what an earlier probe recorded, before the probes run again.
		/// </summary>
		internal void ClearProbeResults()
		{
			this.StartConfirmed = false;
			this.tbs = 0;
		}
	}
}
