using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A graphics adapter's locally unique identifier (LUID), as Direct3D 9Ex and DXGI report it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct AdapterId
	{
		internal uint LowPart;
		internal int HighPart;
	}
}
