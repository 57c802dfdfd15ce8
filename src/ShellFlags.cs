using System;

namespace App
{
	/// <summary>
	/// Storage and stream access modes (STGM), with the values of the Windows SDK.
	/// </summary>
	[Flags]
	internal enum ShellFlags : uint
	{
		Write = 0x1,
		ReadWrite = 0x2,
		ShareExclusive = 0x10,
		Create = 0x1000,
		Transacted = 0x10000,
	}
}
