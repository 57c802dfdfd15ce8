using System;
using System.Runtime.InteropServices;
using System.Text;

namespace App
{
	/// <summary>
	/// kernel32 declarations for loading modules and looking up their exports and paths.
	/// </summary>
	internal static class HandleCleanup
	{
		[DllImport("kernel32.dll", EntryPoint = "LoadLibraryW", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern IntPtr LoadLibrary(string fileName);

		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		internal static extern IntPtr GetProcAddress(IntPtr module, string procName);

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool FreeLibrary(IntPtr module);

		[DllImport("kernel32.dll", EntryPoint = "GetModuleHandleW", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern IntPtr GetModuleHandle(string moduleName);

		[DllImport("kernel32.dll", EntryPoint = "GetModuleFileNameW", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern uint GetModuleFileName(IntPtr module, StringBuilder fileName, int size);

		/// <summary>
		/// CloseHandle. The name is the code's; that it is CloseHandle is inferred from the class's
		/// role and from its caller, which releases a device handle with it.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool CloseHandle(IntPtr handle);

		/// <summary>
		/// SetThreadExecutionState: tells the system the thread needs it (or the display) now,
		/// which resets the idle timers. Returns the previous state, 0 on failure.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "SetThreadExecutionState")]
		internal static extern ExecutionState SetThreadExecutionState(ExecutionState flags);
	}
}
