using System;

namespace App
{
	/// <summary>
	/// Media Foundation major types and subtypes (mfapi.h). The format subtypes are the FOURCC or
	/// format tag in the first field of the common base GUID.
	/// </summary>
	internal static class SubtypeIds
	{
		/// <summary>MFMediaType_Video.</summary>
		internal static readonly Guid Video = new Guid("73646976-0000-0010-8000-00aa00389b71");

		/// <summary>MFMediaType_Audio.</summary>
		internal static readonly Guid Audio = new Guid("73647561-0000-0010-8000-00aa00389b71");

		/// <summary>MFVideoFormat_H264.</summary>
		internal static readonly Guid H264 = new Guid("34363248-0000-0010-8000-00aa00389b71");

		/// <summary>MFVideoFormat_HEVC.</summary>
		internal static readonly Guid Hevc = new Guid("43564548-0000-0010-8000-00aa00389b71");

		/// <summary>
		/// MFVideoFormat_AV1, inferred: the third encoder family, tried with profile 1 (main
		/// 4:2:0 8-bit) next to H.264 and HEVC.
		/// </summary>
		internal static readonly Guid AlternateVideo = new Guid("31305641-0000-0010-8000-00aa00389b71");

		/// <summary>MFVideoFormat_NV12.</summary>
		internal static readonly Guid Nv12 = new Guid("3231564e-0000-0010-8000-00aa00389b71");

		/// <summary>MFVideoFormat_YUY2.</summary>
		internal static readonly Guid Yuy2 = new Guid("32595559-0000-0010-8000-00aa00389b71");

		/// <summary>MFVideoFormat_RGB32 (D3DFMT_X8R8G8B8).</summary>
		internal static readonly Guid Rgb32 = new Guid("00000016-0000-0010-8000-00aa00389b71");

		/// <summary>
		/// MFVideoFormat_P010, inferred: the 4:2:0 output whose samples take two bytes each.
		/// </summary>
		internal static readonly Guid HighDepthFormat = new Guid("30313050-0000-0010-8000-00aa00389b71");

		/// <summary>MFAudioFormat_AAC.</summary>
		internal static readonly Guid Aac = new Guid("00001610-0000-0010-8000-00aa00389b71");

		/// <summary>MFAudioFormat_MP3.</summary>
		internal static readonly Guid Mp3 = new Guid("00000055-0000-0010-8000-00aa00389b71");

		/// <summary>MFAudioFormat_FLAC.</summary>
		internal static readonly Guid Flac = new Guid("0000f1ac-0000-0010-8000-00aa00389b71");

		/// <summary>MFAudioFormat_ALAC.</summary>
		internal static readonly Guid Alac = new Guid("00006c61-0000-0010-8000-00aa00389b71");
	}
}
