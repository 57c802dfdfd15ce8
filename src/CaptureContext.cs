namespace App
{
	/// <summary>
	/// The video side of a profile: the encoder and the adapter it runs on, and the rate,
	/// quantizer, frame and audio-level settings handed to it. SettingsFile saves and loads it;
	/// ResetDefaults gives its defaults.
	/// </summary>
	internal struct CaptureContext
	{
		internal OutputQuery Adapter;
		/// <summary>
		/// A per-row value that applying a preset keeps. Nothing else in the code reads it.
		/// </summary>
		internal int tne;
		internal SourceKind Encoder;
		internal EditorStyle Style;
		internal bool LowLatency;
		internal uint FrameRate;
		internal AudioChannels Channels;
		internal ChannelMode RateMode;
		internal uint Bitrate;
		internal uint AverageBitrate;
		internal uint PeakBitrate;
		internal uint BufferSize;
		internal int Quality;
		internal QuantizerSet Qp;
		internal QuantizerSet MinQp;
		internal QuantizerSet MaxQp;
		internal uint Usage;
		internal uint KeyFrameInterval;
		internal uint GopLength;
		internal int ThreadCount;
		internal KindCode Kind;
		internal uint FrameWidth;
		internal uint FrameHeight;
		internal ushort AspectX;
		internal ushort AspectY;
		internal bool AutoDetect;
		internal int DeviceIndex;
		internal int DisplayIndex;
		internal bool AllowFallback;
		internal ModeCode Profile;
		internal PresetCode Preset;
		internal LevelKind Level;
		internal int TargetLevel;
		internal bool Normalize;
		internal int PeakLevel;
		internal bool ShowOverlay;
		internal bool ShowCursor;
		internal ShadeMode Shade;
		internal int Opacity;
		internal int LowThreshold;
		internal int HighThreshold;
		internal int Delay;
		internal int Margin;
		/// <summary>
		/// The encoder's extra steps (0 for none) and its surround flag, handed to the encoder
		/// filter's parameter blocks. Settings files do not keep them.
		/// </summary>
		internal int ExtraSteps;
		internal bool IsSurround;
	}
}
