using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A counted array of GUIDs (CAUUID) in its native layout. Elements is task memory that the
	/// receiver frees.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct BufferInfo
	{
		internal uint Count;
		internal IntPtr Elements;
	}
}
