using System;

namespace App
{
	/// <summary>
	/// The interface ids of the program's own capture and source filters: the frame reader, the
	/// seeking interface of the source filters and the capture filter's settings interface
	/// (usn, which NativeComWrapper calls). The code does not give their values, so they are
	/// empty here: those queries find no interface.
	/// </summary>
	internal static class FrameReaderIds
	{
		internal static readonly Guid Reader = Guid.Empty;
		internal static readonly Guid SeekingId = Guid.Empty;
		internal static readonly Guid usn = Guid.Empty;
	}
}
