using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// The output size block that CreateExtraSettings writes; 0 by 0 when resize is off.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct StatusBlock
	{
		internal uint Width;
		internal uint Height;
	}
}
