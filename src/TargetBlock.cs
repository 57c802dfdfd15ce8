using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// The audio settings block that CreateWindowSettings writes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct TargetBlock
	{
		internal TargetKind Kind;
		internal AudioChannelKind Channels;
		internal SampleRateKind SampleRate;
		internal uint Bitrate;
	}
}
