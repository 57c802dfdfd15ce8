namespace App
{
	/// <summary>
	/// The captions of the channel, sample-rate and bitrate rows of the options dialog's target
	/// list.
	/// </summary>
	internal class StatusStrings
	{
		internal string Channels;
		internal string SampleRate;
		internal string Bitrate;
	}
}
