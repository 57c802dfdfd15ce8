using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A fixed-point offset as Media Foundation lays it out (MFOffset): the fraction, then the
	/// whole value.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct RegionOffset
	{
		internal ushort Fraction;
		internal short Value;
	}
}
