namespace App
{
	/// <summary>
	/// What the capture learns about the picture and how chapters are written: the display mode,
	/// the frame rate and interlace mode the source reports, whether each chapter goes to its own
	/// file and gets its extras written, and the seek setting handed to the source filters.
	/// </summary>
	internal class DisplayInfo
	{
		internal CaptureForm.DisplayMode Mode;
		/// <summary>The source's frame rate (the code's name for it), for example 29.97.</summary>
		internal decimal AspectRatio;
		internal ChangeKind InterlaceMode;
		internal bool SeparateFiles;
		internal bool WriteExtras;
		internal long SeekSetting;
	}
}
