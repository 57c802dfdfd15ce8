using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace App
{
	internal class VersionReader
	{
		/// <summary>
		/// Resolves the registered server file for the class id and reads its product version. On
		/// an empty path or any exception, all three parts stay 0.
		/// </summary>
		internal static void GetProductVersion(Guid classId, out int major, out int minor, out int build)
		{
			string text = "";
			FileVersionInfo fileVersionInfo = null;
			major = 0;
			minor = 0;
			build = 0;
			try
			{
				text = ComInterop.GetServerPath(classId);
				if (text != "")
				{
					fileVersionInfo = FileVersionInfo.GetVersionInfo(text);
					major = fileVersionInfo.ProductMajorPart;
					minor = fileVersionInfo.ProductMinorPart;
					build = fileVersionInfo.ProductBuildPart;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same as above for a file path. Any failure, including a missing file, leaves 0.0.0.
		/// </summary>
		internal static void GetProductVersion(string path, out int major, out int minor, out int build)
		{
			FileVersionInfo versionInfo = null;
			major = 0;
			minor = 0;
			build = 0;
			try
			{
				versionInfo = FileVersionInfo.GetVersionInfo(path);
				major = versionInfo.ProductMajorPart;
				minor = versionInfo.ProductMinorPart;
				build = versionInfo.ProductBuildPart;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same as the class-id overload but reads the file version, which can differ from the
		/// product version of the same file.
		/// </summary>
		internal static void GetFileVersion(Guid classId, out int major, out int minor, out int build)
		{
			string text = "";
			FileVersionInfo fileVersionInfo = null;
			major = 0;
			minor = 0;
			build = 0;
			try
			{
				text = ComInterop.GetServerPath(classId);
				if (text != "")
				{
					fileVersionInfo = FileVersionInfo.GetVersionInfo(text);
					major = fileVersionInfo.FileMajorPart;
					minor = fileVersionInfo.FileMinorPart;
					build = fileVersionInfo.FileBuildPart;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// File-version counterpart of the path overload. Any failure leaves 0.0.0.
		/// </summary>
		internal static void GetFileVersion(string path, out int major, out int minor, out int build)
		{
			FileVersionInfo versionInfo = null;
			major = 0;
			minor = 0;
			build = 0;
			try
			{
				versionInfo = FileVersionInfo.GetVersionInfo(path);
				major = versionInfo.FileMajorPart;
				minor = versionInfo.FileMinorPart;
				build = versionInfo.FileBuildPart;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Creates a video device on the queried output, then returns the full paths of those named
		/// modules that are loaded in the process. Any failed setup step returns an empty list.
		/// Names that are not loaded are skipped, so the result can be shorter than the input.
		/// </summary>
		internal static List<string> ReadStrings(OutputQuery query, List<string> moduleNames)
		{
			IntPtr intPtr = IntPtr.Zero;
			IntPtr ptr = IntPtr.Zero;
			IntPtr module = IntPtr.Zero;
			IntPtr intPtr2 = IntPtr.Zero;
			IntPtr ptr2 = IntPtr.Zero;
			IntPtr intPtr3 = IntPtr.Zero;
			IntPtr intPtr4 = IntPtr.Zero;
			// Feature levels are tried in this order, highest first.
			ColorValue[] array = new ColorValue[4]
			{
				ColorValue.Level11_1,
				ColorValue.Level11_0,
				ColorValue.Level10_1,
				ColorValue.Level10_0
			};
			ColorValue colorValue = ColorValue.Level9_1;
			StringBuilder stringBuilder = new StringBuilder(5120);
			uint num = 0u;
			List<string> result = new List<string>();
			try
			{
				// Kind 9 binds the duplicator's device to a device manager instead of creating a
				// new device on an adapter.
				if (query.Kind == 9)
				{
					if (OutputLocator.TryGetDuplicator(query, out intPtr) != 0)
					{
						return result;
					}
					if (SharedSurfaceApi.CreateDeviceManager(out num, out ptr) != 0)
					{
						return result;
					}
					ResourceBinder resourceBinder = new ResourceBinder(ptr);
					// The reset token from the device manager must be passed back here, or the
					// reset is refused.
					if (resourceBinder.ResetDevice(intPtr, num) != 0)
					{
						return result;
					}
				}
				else
				{
					if (OutputLocator.FindAdapter(query.Adapter, out ptr2) != 0)
					{
						return result;
					}
					// When an explicit adapter is given, Direct3D 11 requires the unknown driver
					// type. The video-support flag makes creation fail on devices without video
					// support.
					if (NativeMethods.CreateDevice(ptr2, ProcessFlags.Unknown, IntPtr.Zero, CreateFlags.VideoSupport, array, (uint)array.Length, 7u, out intPtr3, out colorValue, out intPtr4) != 0)
					{
						return result;
					}
					if (ComInterop.QueryInterface(intPtr3, GuidTable.DeviceInterfaceId, out intPtr2) != 0)
					{
						return result;
					}
				}
				// This runs only after a device exists, so modules loaded by device creation are
				// already in the process when they are looked up.
				for (int i = 0; i < moduleNames.Count; i++)
				{
					module = HandleCleanup.GetModuleHandle(moduleNames[i]);
					if (module != IntPtr.Zero)
					{
						// The buffer is cleared only after a non-empty result, so it is empty
						// again before the next lookup.
						HandleCleanup.GetModuleFileName(module, stringBuilder, 5120);
						if (stringBuilder.Length > 0)
						{
							result.Add(stringBuilder.ToString());
							stringBuilder.Clear();
						}
					}
				}
				return result;
			}
			finally
			{
				// Every step that succeeded is released here, including on early returns. A zero
				// pointer means that step was never reached.
				if (ptr != IntPtr.Zero)
				{
					Marshal.Release(ptr);
				}
				if (intPtr != IntPtr.Zero)
				{
					Marshal.Release(intPtr);
				}
				if (intPtr2 != IntPtr.Zero)
				{
					Marshal.Release(intPtr2);
				}
				if (intPtr4 != IntPtr.Zero)
				{
					Marshal.Release(intPtr4);
				}
				if (intPtr3 != IntPtr.Zero)
				{
					Marshal.Release(intPtr3);
				}
				if (ptr2 != IntPtr.Zero)
				{
					Marshal.Release(ptr2);
				}
			}
		}
	}
}
