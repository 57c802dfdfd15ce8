using System;

namespace App
{
	/// <summary>
	/// Class ids, categories, format types and property sets of DirectShow that ShellNative uses,
	/// with the values of the Windows SDK.
	/// </summary>
	internal static class CategoryGuids
	{
		/// <summary>CLSID_SystemDeviceEnum.</summary>
		internal static readonly Guid SystemDeviceEnum = new Guid("62be5d10-60eb-11d0-bd3b-00a0c911ce86");

		/// <summary>CLSID_LegacyAmFilterCategory, the category of the registered DirectShow filters.</summary>
		internal static readonly Guid FilterCategory = new Guid("083863f1-70de-11d0-bd40-00a0c911ce86");

		/// <summary>CLSID_FilterGraph.</summary>
		internal static readonly Guid FilterGraph = new Guid("e436ebb3-524f-11ce-9f53-0020af0ba770");

		/// <summary>CLSID_FilterMapper2.</summary>
		internal static readonly Guid FilterMapper = new Guid("cda42200-bd88-11d0-bd4e-00a0c911ce86");

		/// <summary>CLSID_AsyncReader, the file source filter.</summary>
		internal static readonly Guid FileSourceFilter = new Guid("e436ebb5-524f-11ce-9f53-0020af0ba770");

		/// <summary>CLSID_DMOWrapperFilter.</summary>
		internal static readonly Guid DmoWrapperFilter = new Guid("94297043-bd82-4dfd-b0de-8177739c6d20");

		/// <summary>
		/// DMOCATEGORY_VIDEO_EFFECT, the category given to the DMO wrapper. Inferred: the code does
		/// not say which DMO category; the classes it hosts process video.
		/// </summary>
		internal static readonly Guid DmoCategory = new Guid("d990ee14-776c-4723-be46-3da2f56f10b9");

		/// <summary>AMPROPSETID_Pin, whose property 0 is the pin category.</summary>
		internal static readonly Guid PinPropertySet = new Guid("9b00f101-1567-11d1-b3f1-00aa003761c5");

		/// <summary>FORMAT_VideoInfo.</summary>
		internal static readonly Guid VideoFormat1 = new Guid("05589f80-c356-11ce-bf01-00aa0055595a");

		/// <summary>FORMAT_VideoInfo2.</summary>
		internal static readonly Guid VideoFormat2 = new Guid("f72a76a0-eb0a-11d0-ace4-0000c0cc16ba");

		/// <summary>FORMAT_MPEGVideo.</summary>
		internal static readonly Guid VideoFormat3 = new Guid("05589f82-c356-11ce-bf01-00aa0055595a");

		/// <summary>FORMAT_MPEG2Video.</summary>
		internal static readonly Guid VideoFormat4 = new Guid("e06d80e3-db46-11cf-b4d1-00805f6cbbea");

		/// <summary>FORMAT_WaveFormatEx.</summary>
		internal static readonly Guid AudioFormat = new Guid("05589f81-c356-11ce-bf01-00aa0055595a");
	}
}
