namespace App
{
	/// <summary>
	/// The devices of a profile: the primary and secondary input and the output device, whether
	/// the default device is used, how devices are chosen and whether the picture is mirrored.
	/// </summary>
	internal struct FileDetails
	{
		internal DeviceEntry PrimaryDevice;
		internal bool UseDefault;
		internal SourceMode Mode;
		internal bool Mirror;
		internal DeviceEntry SecondaryDevice;
		internal DeviceEntry OutputDevice;
		/// <summary>
		/// Set when the source is cut to a part; the queue shows such rows half-checked.
		/// </summary>
		internal bool IsTrimmed;
	}
}
