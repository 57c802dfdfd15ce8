using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Four colour-adjustment values handed to the capture filter by reference. An unset value
	/// is int.MaxValue as the callers write it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct CropSpec
	{
		internal float Brightness;
		internal float Contrast;
		internal float Saturation;
		internal float Hue;
	}

	/// <summary>
	/// Three colour-range values handed to the capture filter by reference, next to CropSpec.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct ColorRange
	{
		internal float Red;
		internal float Green;
		internal float Blue;
	}
}
