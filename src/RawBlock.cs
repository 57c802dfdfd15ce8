using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A parameter block for the encoder filter as a 32-bit process lays it out: the encoder
	/// values, then the number of settings records and the address of the array of pointers to
	/// them.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	internal struct RawBlock
	{
		internal EncoderRange Primary;
		internal ushort Count;
		internal IntPtr Handle;
	}
}
