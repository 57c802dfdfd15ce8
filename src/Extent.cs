using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A width and height as native code lays them out (SIZE).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct Extent
	{
		internal int Width;
		internal int Height;
	}
}
