using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// The packed attribute helpers of mfapi.h (MFGetAttributeRatio, MFSetAttributeSize and the
	/// like), which are inline functions there: two UINT32 values travel as one UINT64, the first
	/// in the high half. The aperture is an MFVideoArea blob. Each returns the HRESULT.
	/// </summary>
	internal static class MediaAttributeHelper
	{
		/// <summary>
		/// Reads a ratio. On failure the outputs keep the values they had.
		/// </summary>
		internal static int GetRatio(IntPtr attributes, Guid key, ref uint numerator, ref uint denominator)
		{
			ulong packed;
			int hr = new PropertyBag(attributes).GetUInt64(key, out packed);
			if (hr >= 0)
			{
				numerator = (uint)(packed >> 32);
				denominator = (uint)packed;
			}
			return hr;
		}

		internal static int SetRatio(IntPtr attributes, Guid key, uint numerator, uint denominator)
		{
			return new PropertyBag(attributes).SetUInt64(key, ((ulong)numerator << 32) | denominator);
		}

		/// <summary>
		/// Reads a size; packed like a ratio. On failure the outputs keep the values they had.
		/// </summary>
		internal static int GetSize(IntPtr attributes, Guid key, ref uint width, ref uint height)
		{
			return GetRatio(attributes, key, ref width, ref height);
		}

		internal static int SetSize(IntPtr attributes, Guid key, uint width, uint height)
		{
			return SetRatio(attributes, key, width, height);
		}

		/// <summary>
		/// Reads the minimum display aperture (MFVideoArea) into the given structure. On failure
		/// the structure is zero.
		/// </summary>
		internal static int GetAperture<T>(IntPtr mediaType, out T area)
		{
			int size = Marshal.SizeOf(typeof(T));
			IntPtr buffer = Marshal.AllocCoTaskMem(size);
			try
			{
				uint written;
				int hr = new PropertyBag(mediaType).GetBlob(GuidKeys.MinimumDisplayAperture, buffer, (uint)size, out written);
				area = hr >= 0 ? (T)Marshal.PtrToStructure(buffer, typeof(T)) : default(T);
				return hr;
			}
			finally
			{
				Marshal.FreeCoTaskMem(buffer);
			}
		}

		/// <summary>Writes the minimum display aperture (MFVideoArea).</summary>
		internal static int SetAperture<T>(IntPtr mediaType, T area)
		{
			int size = Marshal.SizeOf(typeof(T));
			IntPtr buffer = Marshal.AllocCoTaskMem(size);
			try
			{
				Marshal.StructureToPtr(area, buffer, false);
				return new PropertyBag(mediaType).SetBlob(GuidKeys.MinimumDisplayAperture, buffer, (uint)size);
			}
			finally
			{
				Marshal.FreeCoTaskMem(buffer);
			}
		}
	}
}
