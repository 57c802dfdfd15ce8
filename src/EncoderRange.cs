using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// The encoder values of a parameter block: the kind, the step count and the three
	/// quantizers (I, P and B frame), each 0 when not set.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct EncoderRange
	{
		internal EntryInfo Kind;
		internal ushort Steps;
		internal ushort Horizontal;
		internal ushort Vertical;
		internal ushort Depth;
	}
}
