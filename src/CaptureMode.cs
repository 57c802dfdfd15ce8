namespace App
{
	/// <summary>
	/// The driver tier the settings dialog works with, from the version of the graphics driver
	/// that the adapter loads. The values are inferred from the order of the names: RecentDriver,
	/// the tier of a new enough driver, is 0 and is the one the dialog tests as 0; OlderDriver, the
	/// tier of an older or absent driver, takes the legacy load and save paths.
	/// </summary>
	internal enum CaptureMode
	{
		RecentDriver = 0,
		OlderDriver = 1,
	}
}
