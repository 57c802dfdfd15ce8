using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// The exported class-object function of a COM server DLL (DllGetClassObject), called through
	/// its address so the DLL's classes work without being registered.
	/// </summary>
	internal delegate int CreateInstanceDelegate([In, MarshalAs(UnmanagedType.LPStruct)] Guid classId, [In, MarshalAs(UnmanagedType.LPStruct)] Guid interfaceId, out IntPtr classObject);
}
