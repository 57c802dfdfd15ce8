namespace App
{
	/// <summary>
	/// Converts the profile's colour values for the capture filter's struct call (CropSpec and
	/// ColorRange), which takes them as floats.
	/// </summary>
	internal static class ColorConverter
	{
		/// <summary>
		/// The value as the struct call takes it. The code gives no scale, so it is the same
		/// number.
		/// </summary>
		internal static float ToFilterValue(float value)
		{
			return value;
		}
	}
}
