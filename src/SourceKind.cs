namespace App
{
	/// <summary>
	/// Which encoder a profile uses. The value is stored in settings files as an unsigned number,
	/// and 0 is not a usable encoder. The numbering is inferred from the options dialog, which
	/// binds 3, 7 and 9 to the first profile entry (the software encoders), 10 and 11 to the
	/// combined entry (the automatic kinds) and the rest to one adapter. Each hardware vendor and
	/// the automatic and software kinds come in a primary and a secondary (Alt) variant.
	/// The options dialog relies on this order: the kinds up to Nvidia and SystemPrimary are the
	/// H.264 family, the Alt kinds and SystemSecondary the second family and SoftwareLegacy the
	/// third. The other names below are the values as the capture and options forms name them.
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
		// The options dialog's names for the three adapter kinds of each style and for the three
		// software kinds. Which vendor or software kind each stands for is inferred from the
		// order the dialog lists them in.
		PrimaryA = Amd,
		PrimaryB = Intel,
		PrimaryC = Nvidia,
		SecondaryA = AmdAlt,
		SecondaryB = IntelAlt,
		SecondaryC = NvidiaAlt,
		VP8 = Software,
		MPEG2 = SoftwareAlt,
		WMV2 = SoftwareLegacy,
		// The one adapter kind the options dialog names beside 1, 2, 4, 5 and 6.
		Other = NvidiaAlt,
		// The capture session's names: the AMD pair (it checks vendor 0x1002 for them), the two
		// other vendor pairs (which is which is inferred) and the software kinds.
		Primary = Amd,
		PrimaryAlt = AmdAlt,
		Secondary = Intel,
		SecondaryAlt = IntelAlt,
		Tertiary = Nvidia,
		@_ = NvidiaAlt,
		Fallback = Software,
		FallbackAlt = SoftwareAlt,
		FallbackExtra = SoftwareLegacy,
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
	}
}
