namespace App
{
	/// <summary>
	/// The driver tier the settings dialog works with, from the version of the graphics driver
	/// that the adapter loads. The values are inferred from the order of the names: xfn, the tier
	/// of a new enough driver, is 0 and is the one the dialog tests as 0; xfo, the tier of an older
	/// or absent driver, takes the legacy load and save paths.
	/// </summary>
	internal enum CaptureMode
	{
		xfn = 0,
		xfo = 1,
	}
}
