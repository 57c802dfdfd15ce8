using System;

namespace App
{
	/// <summary>
	/// Media subtypes with the values of the Windows SDK. Subtype1 to Subtype12 are the DirectShow
	/// RGB subtypes that ShellNative.GuidToName names, in the order of the SDK's uuids.h (the
	/// order is inferred; Subtype11 and Subtype12 carry the same captions as A2R10G10B10 and
	/// A2B10G10R10 in FourCcToText). An Alt member is the Media Foundation subtype of the same
	/// format, built from its D3DFORMAT value.
	/// </summary>
	internal static class MediaTypeIds
	{
		/// <summary>MEDIASUBTYPE_RGB1.</summary>
		internal static readonly Guid Subtype1 = new Guid("e436eb78-524f-11ce-9f53-0020af0ba770");

		/// <summary>MEDIASUBTYPE_RGB4.</summary>
		internal static readonly Guid Subtype2 = new Guid("e436eb79-524f-11ce-9f53-0020af0ba770");

		/// <summary>MEDIASUBTYPE_RGB8.</summary>
		internal static readonly Guid Subtype3 = new Guid("e436eb7a-524f-11ce-9f53-0020af0ba770");

		/// <summary>MFVideoFormat_RGB8 (D3DFMT_P8).</summary>
		internal static readonly Guid Subtype3Alt = new Guid("00000029-0000-0010-8000-00aa00389b71");

		/// <summary>MEDIASUBTYPE_RGB565.</summary>
		internal static readonly Guid Subtype4 = new Guid("e436eb7b-524f-11ce-9f53-0020af0ba770");

		/// <summary>MFVideoFormat_RGB565 (D3DFMT_R5G6B5).</summary>
		internal static readonly Guid Subtype4Alt = new Guid("00000017-0000-0010-8000-00aa00389b71");

		/// <summary>MEDIASUBTYPE_RGB555.</summary>
		internal static readonly Guid Subtype5 = new Guid("e436eb7c-524f-11ce-9f53-0020af0ba770");

		/// <summary>MFVideoFormat_RGB555 (D3DFMT_X1R5G5B5).</summary>
		internal static readonly Guid Subtype5Alt = new Guid("00000018-0000-0010-8000-00aa00389b71");

		/// <summary>MEDIASUBTYPE_RGB24.</summary>
		internal static readonly Guid Subtype6 = new Guid("e436eb7d-524f-11ce-9f53-0020af0ba770");

		/// <summary>MFVideoFormat_RGB24 (D3DFMT_R8G8B8).</summary>
		internal static readonly Guid Subtype6Alt = new Guid("00000014-0000-0010-8000-00aa00389b71");

		/// <summary>MEDIASUBTYPE_RGB32.</summary>
		internal static readonly Guid Subtype7 = new Guid("e436eb7e-524f-11ce-9f53-0020af0ba770");

		/// <summary>MFVideoFormat_RGB32 (D3DFMT_X8R8G8B8).</summary>
		internal static readonly Guid Subtype7Alt = new Guid("00000016-0000-0010-8000-00aa00389b71");

		/// <summary>MEDIASUBTYPE_ARGB1555.</summary>
		internal static readonly Guid Subtype8 = new Guid("297c55af-e209-4cb3-b757-c76d6b9c88a8");

		/// <summary>MEDIASUBTYPE_ARGB4444.</summary>
		internal static readonly Guid Subtype9 = new Guid("6e6415e6-5c24-425f-93cd-80102b3d1cca");

		/// <summary>MEDIASUBTYPE_ARGB32.</summary>
		internal static readonly Guid Subtype10 = new Guid("773c9ac0-3274-11d0-b724-00aa006c1a01");

		/// <summary>MEDIASUBTYPE_A2R10G10B10.</summary>
		internal static readonly Guid Subtype11 = new Guid("2f8bb76d-b644-4550-acf3-d30caa65d5c5");

		/// <summary>MEDIASUBTYPE_A2B10G10R10.</summary>
		internal static readonly Guid Subtype12 = new Guid("576f7893-bdf6-48c4-875f-ae7b81834567");

		/// <summary>
		/// MEDIASUBTYPE_DOLBY_AC3, which Media Foundation uses as MFAudioFormat_Dolby_AC3.
		/// Inferred: CaptureForm compares an audio subtype with it beside a Media Foundation one.
		/// </summary>
		internal static readonly Guid DolbyAc3 = new Guid("e06d802c-db46-11cf-b4d1-00805f6cbbea");
	}
}
