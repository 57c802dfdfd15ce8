using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// The same parameter block as RawBlock, as a 64-bit process lays it out.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	internal struct RawBlockWide
	{
		internal EncoderRange Primary;
		internal ushort Count;
		internal IntPtr Handle;
	}
}
