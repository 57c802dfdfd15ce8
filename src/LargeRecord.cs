using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// The settings record handed to the encoder filter with its parameter blocks: the header and
	/// the flag word. Its size is sent in the header.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct LargeRecord
	{
		internal RecordHeader Identifier;
		internal BlockInfo Flags;
	}
}
