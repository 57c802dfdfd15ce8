namespace App
{
	/// <summary>
	/// The channel layout of a device override: the index of the options dialog's channel list,
	/// which offers two entries. The code names no value.
	/// </summary>
	internal enum ChannelLayout
	{
	}
}
