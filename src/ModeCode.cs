namespace App
{
	/// <summary>
	/// The encoder profile of a profile, stored as an unsigned number and handed to the encoder.
	/// The values are inferred from the order the options dialog sets them in.
	/// </summary>
	internal enum ModeCode
	{
		None = 0,
		First = 1,
		Second = 2,
		Third = 3,
		Fourth = 4,
		// The same five values as the options dialog's revision list names them.
		Inactive = None,
		Rev_18_20 = First,
		Rev_22 = Second,
		Rev_24 = Third,
		Rev_25 = Fourth,
	}

	/// <summary>
	/// The encoder preset of a profile, stored as an unsigned number and handed to the encoder
	/// as is. The code names no value.
	/// </summary>
	internal enum PresetCode
	{
		// The options dialog's three option rows, one bit each (values inferred); the third bit
		// is set when its option is off.
		OptionA = 1,
		OptionB = 2,
		NoOptionC = 4,
	}

	/// <summary>
	/// The encoder level of a profile, stored as an unsigned number. A file without a level
	/// loads 0, which is not Default. The values are inferred.
	/// </summary>
	internal enum LevelKind
	{
		MinRate = 1,
		MaxRate = 2,
		FullMaxRate = 3,
		Default = 4,
	}
}
