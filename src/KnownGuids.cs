using System;

namespace App
{
	/// <summary>
	/// Major media types that decide a pin's kind, with the values of the Windows SDK.
	/// </summary>
	internal static class KnownGuids
	{
		/// <summary>MEDIATYPE_Video.</summary>
		internal static readonly Guid VideoMajor = new Guid("73646976-0000-0010-8000-00aa00389b71");

		/// <summary>MEDIATYPE_Audio.</summary>
		internal static readonly Guid AudioMajor = new Guid("73647561-0000-0010-8000-00aa00389b71");

		/// <summary>
		/// MEDIATYPE_Stream, the byte stream a file source offers. Inferred: the code treats it as
		/// the fallback role of a source pin that carries neither video nor audio.
		/// </summary>
		internal static readonly Guid OtherMajor = new Guid("e436eb83-524f-11ce-9f53-0020af0ba770");
	}
}
