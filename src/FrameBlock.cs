using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// The output format block that CreateAudioSettings writes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct FrameBlock
	{
		internal PixelFormat Format;
	}
}
