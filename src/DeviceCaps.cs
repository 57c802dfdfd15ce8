namespace App
{
	/// <summary>
	/// What a device entry reports about capture: its capability flags, its access flags and its
	/// capability mask. The options dialog allows capture only with capability bit 1 and either
	/// access bit 1 or one of the two low mask bits.
	/// </summary>
	internal struct DeviceCaps
	{
		internal CapabilityFlags Flags;
		internal AccessFlags2 Access;
		internal CapabilityMask Mask;
	}
}
