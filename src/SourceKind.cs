namespace App
{
	/// <summary>
	/// Which encoder a profile uses. The value is stored in settings files as an unsigned number,
	/// and 0 is not a usable encoder. The numbering is inferred from the options dialog, which
	/// binds 3, 7 and 9 to the first profile entry (the software encoders), 10 and 11 to the
	/// combined entry (the automatic kinds) and the rest to one adapter. Each hardware vendor and
	/// the automatic and software kinds come in a primary and a secondary (Alt) variant.
	/// The other names below are the values as the capture, options and main forms name them.
	/// </summary>
	internal enum SourceKind
	{
		Default = 0,
		Amd = 1,
		Intel = 2,
		Software = 3,
		Nvidia = 4,
		AmdAlt = 5,
		IntelAlt = 6,
		SoftwareAlt = 7,
		NvidiaAlt = 8,
		SoftwareLegacy = 9,
		SystemPrimary = 10,
		SystemSecondary = 11,
		// The options dialog lists each adapter kind, the software kinds and the combined kinds
		// under these names; the pairing follows its primary/secondary grouping.
		PrimaryA = Amd,
		PrimaryB = Intel,
		PrimaryC = Nvidia,
		SecondaryA = AmdAlt,
		SecondaryB = IntelAlt,
		SecondaryC = NvidiaAlt,
		TypedA = Software,
		TypedB = SoftwareAlt,
		TypedWide = SoftwareLegacy,
		CombinedA = SystemPrimary,
		CombinedB = SystemSecondary,
		Other = NvidiaAlt,
		// The capture session's names: the AMD pair, two other vendor pairs and the software kinds.
		Primary = Amd,
		PrimaryAlt = AmdAlt,
		Secondary = Intel,
		SecondaryAlt = IntelAlt,
		Tertiary = Nvidia,
		@_ = NvidiaAlt,
		Fallback = Software,
		FallbackAlt = SoftwareAlt,
		FallbackExtra = SoftwareLegacy,
		// The two automatic kinds as the main window's slot bookkeeping names them.
		LiveInput = SystemPrimary,
		LiveStream = SystemSecondary,
		// Names whose values the code does not tie to an encoder kind.
		Basic = 12,
		Capture = 13,
		Stream = 14,
		Device = 15,
		File = 16,
		Screen = 17,
		Region = 18,
		Window = 19,
		Desktop = 20,
		Area = 21,
		DesktopRgb = 22,
		WindowRgb = 23,
		AreaRgb = 24,
		DeviceRgb = 25,
		Custom = 26,
		Standard = 27,
		StandardHigh = 28,
		StandardMain = 29,
		StandardBase = 30,
		Advanced = 31,
		AdvancedMain = 32,
		AdvancedHigh = 33,
		AdvancedPro = 34,
		AdvancedExtra = 35,
		StandardExtra = 36,
		Simple = 37,
		H26x_Y = 38,
		H265_Y = 39,
		H26x_x265 = 40,
		H265_x265 = 41,
		H264_NVENC = 42,
		H265_NVENC = 43,
		VP8 = 44,
		WMV2 = 45,
		MPEG2 = 46,
		X264 = 47,
		X264_10 = 48,
	}
}
