namespace App
{
	/// <summary>
	/// The channel setting of a profile, stored as an unsigned number. CreateDeviceSettings maps
	/// it to the on/off switch and depth of the encoder's native settings.
	/// </summary>
	internal enum AudioChannels
	{
		// 0 means no channel setting is written.
		Basic = 1,
		Depth2 = 2,
		Depth4 = 3,
		Depth8 = 4,
		Depth16 = 5,
		// The names the options dialog uses in its own list (values inferred).
		Cbc = 6,
		Cfr = 7,
		Invalid = 8,
		Halflan = 9,
		Qqhd = 10,
		Hd72001280 = 11,
		Hd108019201440 = 12,
		// The options dialog's name for 0, no channel setting.
		None = 0,
	}

	/// <summary>
	/// Whether the channel setting is on in the encoder's native settings.
	/// </summary>
	internal enum ChannelSwitch : int
	{
		Off = 0,
		On = 1,
	}

	/// <summary>
	/// The channel depth in the encoder's native settings. The values are inferred from the names.
	/// </summary>
	internal enum DepthLevel : int
	{
		None = 0,
		Two = 2,
		Four = 4,
		Eight = 8,
		Sixteen = 16,
	}
}
