using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Loads the AMD encoder runtime (amfrt64.dll or amfrt32.dll, after the process size) and
	/// calls its two exports. The results are AMF_RESULT values.
	/// </summary>
	internal class DeviceEnumerator2
	{
		private IntPtr library;

		/// <summary>Loads the runtime; false when it is not installed.</summary>
		internal bool Load()
		{
			this.library = HandleCleanup.LoadLibrary(IntPtr.Size == 8 ? "amfrt64.dll" : "amfrt32.dll");
			return this.library != IntPtr.Zero;
		}

		/// <summary>AMFQueryVersion: the runtime's version.</summary>
		internal int GetAdapter(out ulong version)
		{
			QueryVersionProc query = (QueryVersionProc)Marshal.GetDelegateForFunctionPointer(HandleCleanup.GetProcAddress(this.library, "AMFQueryVersion"), typeof(QueryVersionProc));
			return query(out version);
		}

		/// <summary>AMFInit: the runtime's factory for the given version. The runtime owns it.</summary>
		internal int CreateDevice(ulong version, out IntPtr factory)
		{
			InitProc init = (InitProc)Marshal.GetDelegateForFunctionPointer(HandleCleanup.GetProcAddress(this.library, "AMFInit"), typeof(InitProc));
			return init(version, out factory);
		}

		/// <summary>Frees the runtime if Load loaded it.</summary>
		internal void Unload()
		{
			if (this.library != IntPtr.Zero)
			{
				HandleCleanup.FreeLibrary(this.library);
				this.library = IntPtr.Zero;
			}
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int QueryVersionProc(out ulong version);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int InitProc(ulong version, out IntPtr factory);
	}
}
