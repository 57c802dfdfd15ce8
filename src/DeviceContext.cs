namespace App
{
	/// <summary>
	/// One entry of the device profile: an adapter (empty for the entry that carries the
	/// encoders that need no adapter), what its encoders can do for the primary (H.264) and the
	/// secondary style, and a job slot for each style.
	/// </summary>
	internal class DeviceContext
	{
		internal OutputQuery Adapter;
		/// <summary>
		/// The folder of the vendor module loaded for this adapter, or null.
		/// </summary>
		internal string InstallDirectory;
		internal EncoderCaps PrimaryCaps;
		internal EncoderCaps SecondaryCaps;
		internal EncoderSlot PrimarySlot;
		internal EncoderSlot SecondarySlot;
		internal EncoderSlot xbu;
		/// <summary>
		/// What the device reports about capture; the options dialog reads it.
		/// </summary>
		internal DeviceCaps Caps;

		/// <summary>
		/// A copy of this entry, so that callers can change it without changing the profile.
		/// </summary>
		internal DeviceContext Copy()
		{
			return (DeviceContext)this.MemberwiseClone();
		}

		/// <summary>
		/// What the vendor probes found out about this device, and whether GPU use is off for it.
		/// </summary>
		internal DeviceOptions Options;
	}

	/// <summary>
	/// What one encoder style of a device can do.
	/// </summary>
	internal struct EncoderCaps
	{
		internal ExtendedPropertyFlags Mask;
		internal PropertyFlags Features;
	}

	/// <summary>
	/// The job slot of one encoder style of a device: whether it is off, the capability it was
	/// flagged with and how many jobs run on it now.
	/// </summary>
	internal struct EncoderSlot
	{
		internal bool Disabled;
		internal uint Capability;
		internal int ActiveCount;
	}
}
