using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Media Foundation platform functions (mfplat.dll). Each returns the HRESULT.
	/// </summary>
	internal static class FactoryProvider
	{
		/// <summary>MFCreateMediaType: an empty media type, which the caller releases.</summary>
		[DllImport("mfplat.dll", EntryPoint = "MFCreateMediaType")]
		internal static extern int CreateMediaType(out IntPtr mediaType);

		/// <summary>MFAverageTimePerFrameToFrameRate: a frame duration (100 ns units) as a rate.</summary>
		[DllImport("mfplat.dll", EntryPoint = "MFAverageTimePerFrameToFrameRate")]
		internal static extern int FrameRateFromDuration(ulong averageTimePerFrame, out uint numerator, out uint denominator);

		/// <summary>MFStartup.</summary>
		[DllImport("mfplat.dll", EntryPoint = "MFStartup")]
		internal static extern int Startup(uint version, uint flags);

		/// <summary>MFShutdown.</summary>
		[DllImport("mfplat.dll", EntryPoint = "MFShutdown")]
		internal static extern int Shutdown();

		/// <summary>MFTEnumEx: an array of activation objects that the caller frees with CoTaskMemFree.</summary>
		[DllImport("mfplat.dll", EntryPoint = "MFTEnumEx")]
		internal static extern int EnumTransforms(Guid category, uint flags, IntPtr inputType, IntPtr outputType, out IntPtr activates, out uint count);
	}
}
