using System;

namespace App
{
	/// <summary>
	/// Codec API property ids (codecapi.h) that the encoder probes test with ICodecAPI.
	/// </summary>
	internal static class AttributeKeys
	{
		/// <summary>CODECAPI_AVEncCommonRateControlMode, inferred: it is probed with the rate control modes 0 to 6.</summary>
		internal static readonly Guid EncoderProperty01 = new Guid("1c0608e9-370c-4710-8a58-cb6181c42423");

		/// <summary>CODECAPI_AVEncVideoEncodeQP, inferred: it is written as a UINT64 quantizer value.</summary>
		internal static readonly Guid EncoderProperty04 = new Guid("2cb5696b-23fb-4ce1-a0f9-ef5b90fd55ca");

		/// <summary>CODECAPI_AVEncVideoEncodeFrameTypeQP, inferred: it takes three quantizers packed in one UINT64.</summary>
		internal static readonly Guid EncoderProperty09 = new Guid("aa70b610-e03f-450c-ad07-07314e639ce7");

		// The code only asks whether the encoder supports each of the following properties, and
		// nothing in it tells which codec API property each one is, so their ids are not known
		// here (Guid.Empty, which no encoder supports).
		internal static readonly Guid EncoderProperty02 = Guid.Empty;
		internal static readonly Guid EncoderProperty03 = Guid.Empty;
		internal static readonly Guid EncoderProperty05 = Guid.Empty;
		internal static readonly Guid EncoderProperty06 = Guid.Empty;
		internal static readonly Guid EncoderProperty07 = Guid.Empty;
		internal static readonly Guid EncoderProperty08 = Guid.Empty;
		internal static readonly Guid EncoderProperty10 = Guid.Empty;
		internal static readonly Guid EncoderProperty11 = Guid.Empty;
		internal static readonly Guid EncoderProperty12 = Guid.Empty;
		internal static readonly Guid EncoderProperty13 = Guid.Empty;
		internal static readonly Guid EncoderProperty14 = Guid.Empty;
		internal static readonly Guid EncoderProperty15 = Guid.Empty;
		internal static readonly Guid EncoderProperty16 = Guid.Empty;
		internal static readonly Guid EncoderProperty17 = Guid.Empty;
		internal static readonly Guid EncoderProperty18 = Guid.Empty;
		internal static readonly Guid EncoderProperty19 = Guid.Empty;
		internal static readonly Guid EncoderProperty20 = Guid.Empty;
		internal static readonly Guid FormatProperty01 = Guid.Empty;
		internal static readonly Guid FormatProperty02 = Guid.Empty;
		internal static readonly Guid FormatProperty03 = Guid.Empty;
		internal static readonly Guid FormatProperty04 = Guid.Empty;
		internal static readonly Guid FormatProperty05 = Guid.Empty;
		internal static readonly Guid FormatProperty06 = Guid.Empty;
		internal static readonly Guid FormatProperty07 = Guid.Empty;
		internal static readonly Guid FormatProperty08 = Guid.Empty;
		internal static readonly Guid FormatProperty09 = Guid.Empty;
		internal static readonly Guid FormatProperty10 = Guid.Empty;
		internal static readonly Guid FormatProperty11 = Guid.Empty;
		internal static readonly Guid FormatProperty12 = Guid.Empty;
		internal static readonly Guid FormatProperty13 = Guid.Empty;
		internal static readonly Guid FormatProperty14 = Guid.Empty;
		internal static readonly Guid FormatProperty15 = Guid.Empty;
		internal static readonly Guid FormatProperty16 = Guid.Empty;
		internal static readonly Guid FormatProperty17 = Guid.Empty;
		internal static readonly Guid FormatProperty18 = Guid.Empty;
		internal static readonly Guid FormatProperty19 = Guid.Empty;
		internal static readonly Guid FormatProperty20 = Guid.Empty;
		internal static readonly Guid FormatProperty21 = Guid.Empty;
		internal static readonly Guid FormatProperty22 = Guid.Empty;
		internal static readonly Guid FormatProperty23 = Guid.Empty;
		internal static readonly Guid FormatProperty24 = Guid.Empty;
		internal static readonly Guid FormatProperty25 = Guid.Empty;
		internal static readonly Guid FormatProperty26 = Guid.Empty;
		internal static readonly Guid FormatProperty27 = Guid.Empty;
		internal static readonly Guid FormatProperty28 = Guid.Empty;
		internal static readonly Guid FormatProperty29 = Guid.Empty;
		internal static readonly Guid FormatProperty30 = Guid.Empty;
		internal static readonly Guid FormatProperty31 = Guid.Empty;
		internal static readonly Guid FormatProperty32 = Guid.Empty;
		internal static readonly Guid FormatProperty33 = Guid.Empty;
		internal static readonly Guid FormatProperty34 = Guid.Empty;
		internal static readonly Guid FormatProperty35 = Guid.Empty;
		internal static readonly Guid FormatProperty36 = Guid.Empty;
		internal static readonly Guid FormatProperty37 = Guid.Empty;
		internal static readonly Guid FormatProperty38 = Guid.Empty;
		internal static readonly Guid FormatProperty39 = Guid.Empty;
		internal static readonly Guid FormatProperty40 = Guid.Empty;
		internal static readonly Guid FormatProperty41 = Guid.Empty;
		internal static readonly Guid FormatProperty42 = Guid.Empty;
		internal static readonly Guid FormatProperty43 = Guid.Empty;
		internal static readonly Guid FormatProperty44 = Guid.Empty;
		internal static readonly Guid FormatProperty45 = Guid.Empty;
		internal static readonly Guid FormatProperty46 = Guid.Empty;
		internal static readonly Guid FormatProperty47 = Guid.Empty;
		internal static readonly Guid FormatProperty48 = Guid.Empty;
		internal static readonly Guid FormatProperty49 = Guid.Empty;

		/// <summary>
		/// CODECAPI_AVEncMPVDefaultBPictureCount, inferred: set to 2 and checked before the first
		/// hardware encoder probe, whose result the caller keeps as B-frame support.
		/// </summary>
		internal static readonly Guid DefaultBPictureCount = new Guid("8d390aac-dc5c-4200-b57f-814d04babab2");

		/// <summary>
		/// Set to the size the caller passes to the sized probe; the code does not show which
		/// property it is, so its id is not known here.
		/// </summary>
		internal static readonly Guid cmd = Guid.Empty;
	}
}
