using System;

namespace App
{
	/// <summary>
	/// Class and format ids the program creates or sets by id.
	/// </summary>
	internal static class EncoderGuidSet
	{
		/// <summary>
		/// MFVideoFormat_NV12, the same id as SubtypeIds.Nv12 under the name CaptureForm uses.
		/// </summary>
		internal static readonly Guid Nv12 = SubtypeIds.Nv12;

		/// <summary>
		/// CLSID_FilterMapper2, the same id as CategoryGuids.FilterMapper under the name
		/// OptionsForm uses: it creates it for IFilterMapper2 and enumerates the matching filters
		/// through it.
		/// </summary>
		internal static readonly Guid DeviceEnumeratorClsid = CategoryGuids.FilterMapper;

		// The class ids of the program's own components, under which SettingsFile writes its
		// settings blocks and whose version it reads. The code does not give their values, so
		// they are empty here: those writes and reads find no component.
		internal static readonly Guid DeviceSettingsId = Guid.Empty;
		internal static readonly Guid ExtraSettingsId = Guid.Empty;
		internal static readonly Guid WindowSettingsId = Guid.Empty;
		internal static readonly Guid AudioSettingsId = Guid.Empty;

		// The output codecs the capture filter can be set to; each picks one of its render flags.
		// The code does not give their values, so they are empty here and every codec takes the
		// first (default) flag.
		internal static readonly Guid ttg = Guid.Empty;
		internal static readonly Guid tth = Guid.Empty;
		internal static readonly Guid tti = Guid.Empty;
		internal static readonly Guid ttk = Guid.Empty;
		internal static readonly Guid ttm = Guid.Empty;
		internal static readonly Guid ttq = Guid.Empty;
		internal static readonly Guid ttr = Guid.Empty;

		// The encoder classes the main window probes: four H.264 and four H.265 encoders and two
		// others, and the encoders it probes per vendor (AMD and Intel: one for H.264 and one for
		// H.265, as their start probes set the output subtype; NVIDIA: two whose format the code
		// does not show; no adapter: tsb and tsc). The code does not give their class ids, so they
		// are empty here: creating them finds no component.
		internal static readonly Guid H264EncoderA = Guid.Empty;
		internal static readonly Guid H264EncoderB = Guid.Empty;
		internal static readonly Guid H264EncoderC = Guid.Empty;
		internal static readonly Guid H264EncoderD = Guid.Empty;
		internal static readonly Guid H265EncoderA = Guid.Empty;
		internal static readonly Guid H265EncoderB = Guid.Empty;
		internal static readonly Guid H265EncoderC = Guid.Empty;
		internal static readonly Guid H265EncoderD = Guid.Empty;
		internal static readonly Guid OtherEncoderA = Guid.Empty;
		internal static readonly Guid OtherEncoderB = Guid.Empty;
		internal static readonly Guid AmdH264Encoder = Guid.Empty;
		internal static readonly Guid AmdH265Encoder = Guid.Empty;
		internal static readonly Guid tsb = Guid.Empty;
		internal static readonly Guid tsc = Guid.Empty;
		internal static readonly Guid IntelH264Encoder = Guid.Empty;
		internal static readonly Guid IntelH265Encoder = Guid.Empty;
		internal static readonly Guid NvidiaEncoderA = Guid.Empty;
		internal static readonly Guid NvidiaEncoderB = Guid.Empty;
	}
}
