using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A pin's description (PIN_INFO) in its native layout. Filter is the owning filter with a
	/// reference the caller must release.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct ItemFields
	{
		internal IntPtr Filter;
		internal AccessFlags4 Direction;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		internal string Name;
	}
}
