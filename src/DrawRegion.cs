using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A video area as Media Foundation lays it out (MFVideoArea): the x and y offsets, then the
	/// size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct DrawRegion
	{
		internal RegionOffset Start;
		internal RegionOffset End;
		internal Extent Mode;
	}
}
