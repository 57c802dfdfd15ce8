namespace App
{
	/// <summary>
	/// One audio track of a title: its delay against the video in 100-nanosecond ticks.
	/// </summary>
	internal struct TrackInfo
	{
		internal long Delay;
	}
}
