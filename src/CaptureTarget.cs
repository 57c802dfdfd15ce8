namespace App
{
	/// <summary>
	/// The audio side of a profile: the target and its channel, rate, quality, mode and
	/// encoding settings, which of them are locked, and the names of the encoder, input, output,
	/// quality and mode chosen.
	/// </summary>
	internal struct CaptureTarget
	{
		/// <summary>
		/// A per-row value that applying a preset keeps. Nothing else in the code reads it.
		/// </summary>
		internal int wxf;
		internal LockState Lock;
		internal TargetKind Kind;
		internal AudioChannelKind Channels;
		internal SampleRateKind SampleRate;
		internal uint Bitrate;
		internal QualityLevel Quality;
		internal ModeKind Mode;
		internal EncodingKind Encoding;
		internal string EncoderName;
		internal string InputName;
		internal string OutputName;
		internal string QualityName;
		internal string ModeName;
	}
}
