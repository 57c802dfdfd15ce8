namespace App
{
	/// <summary>
	/// The output format of a profile's frames, stored as an unsigned number and handed to the
	/// encoder. The options dialog gives 7 the automatic choice and 256 to 258 a file path each.
	/// </summary>
	internal enum PixelFormat
	{
		Default = 0,
		Automatic = 7,
		CustomFirst = 256,
		CustomSecond = 257,
		CustomThird = 258,
		// Names the code uses without tying them to a stored value (values inferred).
		Mp4 = 1,
		Mkv = 2,
		Container = 3,
		Segmented = 4,
		Stream = 5,
		StreamCompat = 6,
		Native = 16,
		Legacy = 17,
		Gray = 18,
		Packed = 19,
		PackedHigh = 20,
		Planar = 21,
		PlanarHigh = 22,
		PlanarWide = 23,
		Intermediate = 24,
	}
}
