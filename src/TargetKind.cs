namespace App
{
	/// <summary>
	/// The audio target of a profile, stored as an unsigned number. The options dialog tells
	/// 1 to 7, 16 to 18 and 256 to 258 apart; the names given those values are inferred.
	/// </summary>
	internal enum TargetKind
	{
		None = 0,
		Default = None,
		Format1 = 1,
		Format2 = 2,
		Format3 = 3,
		Format4 = 4,
		Format5 = 5,
		Format6 = 6,
		Format7 = 7,
		Input1 = 16,
		Input2 = 17,
		Input3 = 18,
		CustomFirst = 256,
		CustomSecond = 257,
		CustomThird = 258,
		// Standard is the default audio target; Legacy is no longer kept and loads as Standard.
		Standard = Format1,
		Legacy = 8,
		// Names the code uses without tying them to a stored value (values inferred).
		Aac = 19,
		Alac = 20,
		Flac = 21,
		Mp3 = 22,
		StereoDevice = 23,
		StereoDeviceAlt = 24,
		Surround = 25,
		WMA_80 = 31,
	}

	/// <summary>
	/// The audio channel layout of a profile, stored as an unsigned number.
	/// </summary>
	internal enum AudioChannelKind
	{
		Auto = 0,
		Mono = 1,
		Stereo = 2,
	}

	/// <summary>
	/// The audio sample rate of a profile in hertz, 0 for automatic, stored as an unsigned number.
	/// </summary>
	internal enum SampleRateKind
	{
		Auto = 0,
		Rate24000 = 24000,
		Rate32000 = 32000,
		Rate44100 = 44100,
		Rate48000 = 48000,
	}

	/// <summary>
	/// The audio quality of a profile, stored as an unsigned number.
	/// </summary>
	internal enum QualityLevel
	{
		Low = 0,
		Medium = 1,
		High = 2,
	}

	/// <summary>
	/// The audio mode of a profile, stored as an unsigned number. The options dialog's two sets of
	/// names stand for the same three values.
	/// </summary>
	internal enum ModeKind
	{
		Default = 0,
		First = 1,
		Second = 2,
		Primary = Default,
		Secondary = First,
		Tertiary = Second,
	}

	/// <summary>
	/// The audio encoding of a profile, stored as an unsigned number.
	/// </summary>
	internal enum EncodingKind
	{
		Default = 0,
		First = 1,
		Second = 2,
	}

	/// <summary>
	/// Which options of a profile's audio target are locked, one bit each, stored as an unsigned
	/// number. The bits follow the options dialog, which tests 2 to 128 against its seventh to
	/// first option check.
	/// </summary>
	[System.Flags]
	internal enum LockState
	{
		None = 0,
		Option7 = 2,
		Option6 = 4,
		Option5 = 8,
		Option4 = 16,
		Option3 = 32,
		Partial = Option3,
		Option2 = 64,
		Option1 = 128,
	}
}
