namespace App
{
	/// <summary>
	/// The caller's view of the capture, which learns the negotiated frame rate, frame size and
	/// whether the source is interlaced.
	/// </summary>
	internal class HostInfo
	{
		internal CaptureContext Source;
		internal Extent FrameSize;
		internal bool Interlaced;
	}
}
