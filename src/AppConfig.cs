namespace App
{
	/// <summary>
	/// The config-level picture edits of a profile: resize, crop, deinterlace, trim, rotation,
	/// colour, balance and tint, with the filter settings and their offsets. FirstRunStamp is
	/// program-wide: the sum of year, month and day of the first run.
	/// </summary>
	internal struct AppConfig
	{
		internal static int FirstRunStamp;

		internal bool Enabled;
		internal string ProfileName;
		internal int Mode;
		internal ResizeSettings Resize;
		internal CropSettings Crop;
		internal DeinterlaceSettings Deinterlace;
		internal TrimSettings Trim;
		internal int Rotation;
		internal ColorSettings Color;
		internal GainSettings Balance;
		internal GainSettings Tint;
		internal FallbackSettings Filter;
		internal TuningOffsets Offsets;
	}

	internal struct ResizeSettings
	{
		internal bool Enabled;
		internal uint Width;
		internal uint Height;
		internal bool KeepAspect;
	}

	internal struct CropSettings
	{
		internal bool Enabled;
		internal uint Left;
		internal uint Top;
		internal uint Right;
		internal uint Bottom;
	}

	internal struct DeinterlaceSettings
	{
		internal bool Enabled;
		internal bool Auto;
		internal bool DoubleRate;
	}

	/// <summary>
	/// Start is a position; Duration and Precise are kept only on the config side.
	/// </summary>
	internal struct TrimSettings
	{
		internal bool Enabled;
		internal long Start;
		internal int Duration;
		internal bool Precise;
	}

	internal struct ColorSettings
	{
		internal bool Enabled;
		internal float Brightness;
		internal float Contrast;
		internal float Saturation;
		internal float Hue;
	}

	/// <summary>
	/// Per-channel gains and offsets, used for both the balance and the tint edit.
	/// </summary>
	internal struct GainSettings
	{
		internal bool Enabled;
		internal float RedGain;
		internal float GreenGain;
		internal float BlueGain;
		internal float RedOffset;
		internal float GreenOffset;
		internal float BlueOffset;
	}
}
