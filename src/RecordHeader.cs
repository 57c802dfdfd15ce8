using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// The head of a settings record for the encoder filter: its tag and its size in bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct RecordHeader
	{
		internal ResourceId Tag;
		internal uint Size;
	}
}
