using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Finds a graphics adapter again by its LUID: its DXGI adapter and description, or a
	/// Direct3D 9Ex device created on it.
	/// </summary>
	internal static class OutputLocator
	{
		/// <summary>DXGI_ERROR_NOT_FOUND, the answer when no adapter has the LUID.</summary>
		private const int NotFound = unchecked((int)0x887A0002);

		/// <summary>
		/// Returns the DXGI adapter whose LUID matches, which the caller releases. On failure the
		/// result is the HRESULT and the adapter is zero.
		/// </summary>
		internal static int FindAdapter(AdapterId luid, out IntPtr adapter)
		{
			AdapterDesc desc;
			return FindAdapter(luid, out adapter, out desc);
		}

		/// <summary>
		/// Reads the DXGI description of the adapter whose LUID matches. False when there is none.
		/// </summary>
		internal static bool TryFindAdapterDesc(AdapterId luid, out AdapterDesc desc)
		{
			IntPtr adapter;
			if (FindAdapter(luid, out adapter, out desc) != 0)
			{
				return false;
			}
			Marshal.Release(adapter);
			return true;
		}

		/// <summary>
		/// Creates a Direct3D 9Ex device on the adapter whose LUID matches the query, windowed on
		/// the desktop window. The caller releases the device. On failure the result is the
		/// HRESULT and the device is zero.
		/// </summary>
		internal static int TryGetDuplicator(OutputQuery query, out IntPtr device)
		{
			IntPtr direct3D = IntPtr.Zero;
			device = IntPtr.Zero;
			try
			{
				int result = NativeMethods.CreateFactory(32u, out direct3D);
				if (result != 0)
				{
					return result;
				}
				OutputEnumerator enumerator = new OutputEnumerator(direct3D);
				uint count = enumerator.GetAdapterCount();
				for (uint adapter = 0; adapter < count; adapter++)
				{
					AdapterId luid = default(AdapterId);
					if (enumerator.GetAdapterLuid(adapter, ref luid) != 0 || luid.LowPart != query.Adapter.LowPart || luid.HighPart != query.Adapter.HighPart)
					{
						continue;
					}
					DuplicationDesc parameters = default(DuplicationDesc);
					parameters.BackBufferFormat = ResultCode.Unknown;
					parameters.SwapEffect = DuplicationMode.Discard;
					parameters.DeviceWindow = TimeSource.GetDesktopWindow();
					parameters.Windowed = true;
					return enumerator.CreateDeviceEx(adapter, EnumFlags.Hal, IntPtr.Zero, SurfaceFlags.SoftwareVertexProcessing, ref parameters, IntPtr.Zero, out device);
				}
				return NotFound;
			}
			finally
			{
				if (direct3D != IntPtr.Zero)
				{
					Marshal.Release(direct3D);
				}
			}
		}

		private static int FindAdapter(AdapterId luid, out IntPtr adapter, out AdapterDesc desc)
		{
			IntPtr factory = IntPtr.Zero;
			adapter = IntPtr.Zero;
			desc = default(AdapterDesc);
			try
			{
				int result = NativeMethods.CreateDxgiFactory1(GuidTable.FactoryInterfaceId, out factory);
				if (result != 0)
				{
					return result;
				}
				FactoryV2 enumerator = new FactoryV2(factory);
				IntPtr candidate;
				for (uint index = 0; enumerator.EnumAdapters(index, out candidate) == 0; index++)
				{
					if (new AdapterReader(candidate).GetDesc(out desc) == 0 && desc.AdapterLuid.LowPart == luid.LowPart && desc.AdapterLuid.HighPart == luid.HighPart)
					{
						adapter = candidate;
						return 0;
					}
					Marshal.Release(candidate);
				}
				desc = default(AdapterDesc);
				return NotFound;
			}
			finally
			{
				if (factory != IntPtr.Zero)
				{
					Marshal.Release(factory);
				}
			}
		}
	}
}
