using System;

namespace App
{
	/// <summary>
	/// Messages sent to a transform with IMFTransform::ProcessMessage (MFT_MESSAGE_TYPE). Only the
	/// encoder probes use them: they send NotifyBeginStreaming and NotifyStartOfStream to start,
	/// then NotifyEndStreaming, CommandDrain and CommandFlush.
	/// </summary>
	internal enum TransformMessage
	{
		/// <summary>MFT_MESSAGE_COMMAND_FLUSH (inferred).</summary>
		CommandFlush = 0,
		/// <summary>MFT_MESSAGE_COMMAND_DRAIN (inferred).</summary>
		CommandDrain = 1,
		/// <summary>MFT_MESSAGE_NOTIFY_BEGIN_STREAMING (inferred).</summary>
		NotifyBeginStreaming = 0x10000000,
		/// <summary>MFT_MESSAGE_NOTIFY_END_STREAMING (inferred).</summary>
		NotifyEndStreaming = 0x10000001,
		/// <summary>MFT_MESSAGE_NOTIFY_START_OF_STREAM (inferred).</summary>
		NotifyStartOfStream = 0x10000003,
		/// <summary>MFT_MESSAGE_SET_D3D_MANAGER.</summary>
		SetD3DManager = 2,
	}

	/// <summary>Variant types (VARTYPE) of the values passed to ICodecAPI.</summary>
	internal enum PropertyType : ushort
	{
		/// <summary>VT_UI4.</summary>
		UInt32 = 19,
		/// <summary>VT_UI8.</summary>
		UInt64 = 21,
	}

	/// <summary>
	/// What a transform says it can do with Direct3D, read from its attributes (MF_SA_D3D_AWARE
	/// and MF_SA_D3D11_AWARE). Zero means neither.
	/// </summary>
	[Flags]
	internal enum Capabilities : uint
	{
		None = 0,
		Direct3D9 = 0x1,
		Direct3D11 = 0x2,
	}

	/// <summary>
	/// One bit for each format property of the encoder (AttributeKeys.FormatProperty01 to 49)
	/// that the encoder supports.
	/// </summary>
	[Flags]
	internal enum ExtendedFeatureFlags : ulong
	{
		None = 0,
		Format01 = 1UL << 0,
		Format02 = 1UL << 1,
		Format03 = 1UL << 2,
		Format04 = 1UL << 3,
		Format05 = 1UL << 4,
		Format06 = 1UL << 5,
		Format07 = 1UL << 6,
		Format08 = 1UL << 7,
		Format09 = 1UL << 8,
		Format10 = 1UL << 9,
		Format11 = 1UL << 10,
		Format12 = 1UL << 11,
		Format13 = 1UL << 12,
		Format14 = 1UL << 13,
		Format15 = 1UL << 14,
		Format16 = 1UL << 15,
		Format17 = 1UL << 16,
		Format18 = 1UL << 17,
		Format19 = 1UL << 18,
		Format20 = 1UL << 19,
		Format21 = 1UL << 20,
		Format22 = 1UL << 21,
		Format23 = 1UL << 22,
		Format24 = 1UL << 23,
		Format25 = 1UL << 24,
		Format26 = 1UL << 25,
		Format27 = 1UL << 26,
		Format28 = 1UL << 27,
		Format29 = 1UL << 28,
		Format30 = 1UL << 29,
		Format31 = 1UL << 30,
		Format32 = 1UL << 31,
		Format33 = 1UL << 32,
		Format34 = 1UL << 33,
		Format35 = 1UL << 34,
		Format36 = 1UL << 35,
		Format37 = 1UL << 36,
		Format38 = 1UL << 37,
		Format39 = 1UL << 38,
		Format40 = 1UL << 39,
		Format41 = 1UL << 40,
		Format42 = 1UL << 41,
		Format43 = 1UL << 42,
		Format44 = 1UL << 43,
		Format45 = 1UL << 44,
		Format46 = 1UL << 45,
		Format47 = 1UL << 46,
		Format48 = 1UL << 47,
		Format49 = 1UL << 48,
	}
}
