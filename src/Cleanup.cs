using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// ole32 declarations for creating COM objects, registering class objects, memory streams,
	/// compound files and the running object table.
	/// </summary>
	internal static class Cleanup
	{
		[DllImport("ole32.dll")]
		internal static extern int CoCreateInstance([In, MarshalAs(UnmanagedType.LPStruct)] Guid classId, IntPtr outer, ClassContext2 context, [In, MarshalAs(UnmanagedType.LPStruct)] Guid interfaceId, out IntPtr result);

		[DllImport("ole32.dll")]
		internal static extern int CoGetClassObject([In, MarshalAs(UnmanagedType.LPStruct)] Guid classId, ClassContext2 context, IntPtr serverInfo, [In, MarshalAs(UnmanagedType.LPStruct)] Guid interfaceId, out IntPtr classObject);

		[DllImport("ole32.dll")]
		internal static extern int CoRegisterClassObject([In, MarshalAs(UnmanagedType.LPStruct)] Guid classId, IntPtr unknown, ClassContext2 context, ComFlags2 flags, out uint cookie);

		[DllImport("ole32.dll")]
		internal static extern int CoRevokeClassObject(uint cookie);

		[DllImport("ole32.dll")]
		internal static extern int CreateStreamOnHGlobal(IntPtr global, [MarshalAs(UnmanagedType.Bool)] bool deleteOnRelease, out IntPtr stream);

		[DllImport("ole32.dll", CharSet = CharSet.Unicode)]
		internal static extern int StgCreateDocfile(string name, ShellFlags mode, uint reserved, out IntPtr storage);

		[DllImport("ole32.dll")]
		internal static extern int GetRunningObjectTable(uint reserved, out IntPtr table);

		[DllImport("ole32.dll", CharSet = CharSet.Unicode)]
		internal static extern int CreateItemMoniker(string delimiter, string item, out IntPtr moniker);
	}
}
