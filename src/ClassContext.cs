namespace App
{
	/// <summary>
	/// Filter merits (the MERIT_* values of the Windows SDK), used as the lowest merit a filter
	/// mapper search accepts.
	/// </summary>
	internal enum ClassContext : uint
	{
		/// <summary>
		/// MERIT_DO_NOT_USE, the merit capture device filters are registered with, so a search from
		/// here includes them. Inferred from the name and from OptionsForm's device search.
		/// </summary>
		CaptureDevices = 0x200000,
	}
}
