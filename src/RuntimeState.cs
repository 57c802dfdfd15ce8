namespace App
{
	/// <summary>
	/// The runtime (window) picture edits of a profile. They have fewer values than the config
	/// edits: resize has no keep-aspect flag, trim no duration, deinterlace is one flag and the
	/// colour values are whole numbers.
	/// </summary>
	internal struct RuntimeState
	{
		internal ResizeSettings Resize;
		internal CropSettings Crop;
		internal TrimSettings Trim;
		internal bool Deinterlace;
		internal int Rotation;
		internal RuntimeColor Color;
	}

	internal struct RuntimeColor
	{
		internal bool Enabled;
		internal int Brightness;
		internal int Contrast;
		internal int Saturation;
		internal int Hue;
	}
}
