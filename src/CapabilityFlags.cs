namespace App
{
	/// <summary>
	/// The capability flags of a device entry. The code tests bit 1 only and names no bit.
	/// </summary>
	[System.Flags]
	internal enum CapabilityFlags : uint
	{
	}

	/// <summary>
	/// The access flags of a device entry. The code tests bit 1 only and names no bit.
	/// </summary>
	[System.Flags]
	internal enum AccessFlags2 : uint
	{
	}

	/// <summary>
	/// The capability mask of a device entry. The code tests the two low bits only and names no
	/// bit.
	/// </summary>
	[System.Flags]
	internal enum CapabilityMask
	{
	}
}
