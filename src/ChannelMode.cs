namespace App
{
	/// <summary>
	/// The rate-control mode of a profile, stored as an unsigned number. Variable bitrate is the
	/// one mode that writes a peak bitrate to the encoder. The values are inferred.
	/// </summary>
	internal enum ChannelMode
	{
		ConstantQuality = 1,
		VariableBitrate = 2,
		Auto = 3,
		Custom = 4,
		Disabled = 5,
		Dynamic = 6,
		Keep = 7,
		Manual = 8,
		Mono = 9,
		Regular = 10,
		Separate = 11,
	}
}
