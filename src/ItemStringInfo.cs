using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A filter's description (FILTER_INFO) in its native layout. Graph is the graph the filter
	/// belongs to, or zero; when set it holds a reference the caller must release.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct ItemStringInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		internal string Name;
		internal IntPtr Graph;
	}
}
