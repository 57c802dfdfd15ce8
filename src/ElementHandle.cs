using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A rectangle as native code lays it out (RECT): left, top, right and bottom edges, or four
	/// margins, in that order.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct ElementHandle
	{
		internal int Left;
		internal int Top;
		internal int Right;
		internal int Bottom;
	}
}
