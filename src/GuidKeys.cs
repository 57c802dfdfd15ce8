using System;

namespace App
{
	/// <summary>
	/// Media Foundation attribute keys (mfapi.h, mftransform.h, codecapi.h). Where the key's name
	/// alone does not say which SDK attribute it is, the comment tells what the value was inferred
	/// from.
	/// </summary>
	internal static class GuidKeys
	{
		/// <summary>MF_MT_MAJOR_TYPE.</summary>
		internal static readonly Guid MajorType = new Guid("48eba18e-f8c9-4687-bf11-0a74c9f96a8f");

		/// <summary>MF_MT_SUBTYPE.</summary>
		internal static readonly Guid Subtype = new Guid("f7e34c9a-42e8-4714-b74b-cb29d72c35e5");

		/// <summary>MF_MT_FRAME_SIZE (width and height packed in a UINT64).</summary>
		internal static readonly Guid FrameSize = new Guid("1652c33d-d6b2-4012-b834-72030849a37d");

		/// <summary>MF_MT_FRAME_RATE (numerator and denominator packed in a UINT64).</summary>
		internal static readonly Guid FrameRate = new Guid("c459a2e8-3d2c-4e44-b132-fee5156c7bb0");

		/// <summary>MF_MT_PIXEL_ASPECT_RATIO.</summary>
		internal static readonly Guid PixelAspectRatio = new Guid("c6376a1e-8d0a-4027-be45-6d9a0ad39bb6");

		/// <summary>MF_MT_AVG_BITRATE.</summary>
		internal static readonly Guid AverageBitrate = new Guid("20332624-fb0d-4d9e-bd0d-cbf6786c102e");

		/// <summary>MF_MT_INTERLACE_MODE.</summary>
		internal static readonly Guid InterlaceMode = new Guid("e2724bb8-e676-4806-b4b2-a8d6efb44ccd");

		/// <summary>MF_MT_MPEG2_PROFILE (the H.264 and HEVC profile).</summary>
		internal static readonly Guid Profile = new Guid("ad76a80b-2d5c-4e0b-b375-64e520137036");

		/// <summary>MF_MT_SAMPLE_SIZE.</summary>
		internal static readonly Guid SampleSize = new Guid("dad3ab78-1990-408b-bce2-eba673dacc10");

		/// <summary>MF_MT_FIXED_SIZE_SAMPLES.</summary>
		internal static readonly Guid FixedSizeSamples = new Guid("b8ebefaf-b718-4e04-b0a9-116775e3321b");

		/// <summary>MF_MT_ALL_SAMPLES_INDEPENDENT.</summary>
		internal static readonly Guid AllSamplesIndependent = new Guid("c9173739-5e56-461c-b713-46fb995cb95f");

		/// <summary>MF_MT_DEFAULT_STRIDE.</summary>
		internal static readonly Guid DefaultStride = new Guid("644b4e48-1e02-4516-b0eb-c01ca9d49ac6");

		/// <summary>MF_MT_VIDEO_ROTATION.</summary>
		internal static readonly Guid VideoRotation = new Guid("c380465d-2271-428c-9b83-ecea3b4a85c1");

		/// <summary>
		/// MF_MT_MAX_KEYFRAME_SPACING, inferred: a per-stream count written to the video output
		/// type, zero when off and doubled for interlaced input.
		/// </summary>
		internal static readonly Guid ChannelSetting = new Guid("c16eb52b-73a1-476f-8d62-839d6a020652");

		/// <summary>
		/// CODECAPI_AVEncCommonQuality, inferred: the quality value (0 to 100, -1 for none) written
		/// to the encoder's output type next to the average bit rate.
		/// </summary>
		internal static readonly Guid QualityLevel = new Guid("fcbf57a3-7ea5-4b0c-9644-69b40c39c391");

		/// <summary>
		/// Set to 0 on the uncompressed input of the encoder probes. Inferred as
		/// MF_MT_VIDEO_NOMINAL_RANGE (0 = unknown); the code shows only the value.
		/// </summary>
		internal static readonly Guid VideoNominalRange = new Guid("c21b8ee5-b956-4071-8daf-325edf5cab11");

		/// <summary>MF_MT_AUDIO_SAMPLES_PER_SECOND.</summary>
		internal static readonly Guid SamplesPerSecond = new Guid("5faeeae7-0290-4c31-9e8a-c534f68d9dba");

		/// <summary>MF_MT_AUDIO_NUM_CHANNELS.</summary>
		internal static readonly Guid ChannelCount = new Guid("37e48bf5-645e-4c5b-89de-ada9e29b696a");

		/// <summary>MF_MT_AUDIO_CHANNEL_MASK.</summary>
		internal static readonly Guid ChannelMask = new Guid("55fb5765-644a-4caf-8479-938983bb1588");

		/// <summary>MF_MT_AUDIO_AVG_BYTES_PER_SECOND.</summary>
		internal static readonly Guid AverageBytesPerSecond = new Guid("1aab75c8-cfef-451c-ab95-ac034b8e1731");

		/// <summary>MF_MT_AUDIO_BITS_PER_SAMPLE.</summary>
		internal static readonly Guid BitsPerSample = new Guid("f2deb57f-40fa-4764-aa33-ed4f2d1ff669");

		/// <summary>MF_MT_AAC_PAYLOAD_TYPE (1 = ADTS).</summary>
		internal static readonly Guid PayloadType = new Guid("bfbabe79-7434-4d1c-94f0-72a3b9e17188");

		/// <summary>MF_LOW_LATENCY.</summary>
		internal static readonly Guid LowLatency = new Guid("9c27891a-ed7a-40e1-88e8-b22727a024ee");

		/// <summary>MFT_CATEGORY_VIDEO_ENCODER.</summary>
		internal static readonly Guid EncoderCategory = new Guid("f79eac7d-e545-4387-bdee-d647d7bde42a");

		/// <summary>MF_MT_MINIMUM_DISPLAY_APERTURE (an MFVideoArea blob).</summary>
		internal static readonly Guid MinimumDisplayAperture = new Guid("d7388766-18fe-48c6-a177-ee894867c8c4");

		/// <summary>MF_TRANSFORM_ASYNC_UNLOCK.</summary>
		internal static readonly Guid AsyncUnlock = new Guid("e5666d6b-3422-4eb6-a421-da7db1f8e207");

		/// <summary>MF_SA_D3D_AWARE.</summary>
		internal static readonly Guid Direct3DAware = new Guid("eaa35c29-775e-488e-9b61-b3283e49583b");

		/// <summary>MF_SA_D3D11_AWARE.</summary>
		internal static readonly Guid Direct3D11Aware = new Guid("206b4fc8-fcf9-4c51-afe3-9764369e33a0");

		/// <summary>MFT_FRIENDLY_NAME_Attribute.</summary>
		internal static readonly Guid FriendlyName = new Guid("314ffbae-5b41-4c95-9c19-4e7d586face3");
	}
}
