namespace App
{
	/// <summary>
	/// The tag of a settings record handed to the encoder filter. Cdop is the FourCC "CDOP"
	/// (inferred from the name).
	/// </summary>
	internal enum ResourceId : uint
	{
		Cdop = 0x504F4443,
	}

	/// <summary>
	/// The flag word of the encoder's settings record, picked by the profile's surround setting.
	/// The values are inferred.
	/// </summary>
	internal enum BlockInfo : ushort
	{
		Stereo = 0,
		Surround = 1,
	}

	/// <summary>
	/// The kind of an encoder parameter block. The values are inferred from the order the
	/// profile's quality setting (0 to 2) picks them in.
	/// </summary>
	internal enum EntryInfo : ushort
	{
		Auto = 0,
		Raw = 1,
		Planar = 2,
	}
}
