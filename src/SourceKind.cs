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
	/// third. The other names below are the values as the options dialog and the main window
	/// name them.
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
		// The main window's start-up names for two vendors' primary kinds: Primary is the AMD
		// kind (the capture code checks vendor 0x1002 for it), Secondary the next (inferred).
		Primary = Amd,
		Secondary = Intel,
		// Names whose values the code does not tie to an encoder kind.
		Capture = 13,
		Stream = 14,
		Device = 15,
		File = 16,
	}
}
