using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// user32 declarations for finding windows and talking to them.
	/// </summary>
	internal static class TimeSource
	{
		[DllImport("user32.dll")]
		internal static extern IntPtr GetDesktopWindow();
	}
}
