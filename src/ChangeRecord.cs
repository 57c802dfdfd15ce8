using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A DirectShow media type (AM_MEDIA_TYPE) in its native layout. FormatPtr is task memory
	/// of FormatSize bytes and Unknown an optional interface; both belong to the record and are
	/// freed with it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal class ChangeRecord
	{
		internal Guid MajorType;
		internal Guid SubType;
		[MarshalAs(UnmanagedType.Bool)]
		internal bool FixedSizeSamples;
		[MarshalAs(UnmanagedType.Bool)]
		internal bool TemporalCompression;
		internal int SampleSize;
		internal Guid FormatType;
		internal IntPtr Unknown;
		internal int FormatSize;
		internal IntPtr FormatPtr;
	}
}
