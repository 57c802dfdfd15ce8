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

		[DllImport("user32.dll", EntryPoint = "FindWindowW", CharSet = CharSet.Unicode)]
		internal static extern IntPtr FindWindow(string className, string windowName);

		/// <summary>
		/// Sends a WM_COPYDATA message; the block is passed by pointer and must stay valid until
		/// the call returns.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SendMessageW")]
		internal static extern IntPtr SendMessage(IntPtr window, int message, IntPtr wParam, NativeMessage lParam);

		[DllImport("user32.dll", EntryPoint = "PostMessageW")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool PostMessage(IntPtr window, int message, IntPtr wParam, IntPtr lParam);
	}
}
