using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// oleaut32 declaration that shows the property pages of objects in a modal frame.
	/// </summary>
	internal static class ShellNotifier
	{
		[DllImport("oleaut32.dll", CharSet = CharSet.Unicode)]
		internal static extern int OleCreatePropertyFrame(IntPtr owner, uint x, uint y, string caption, uint objectCount, ref IntPtr objects, uint pageCount, IntPtr pageIds, uint locale, uint reserved, IntPtr reserved2);
	}
}
