namespace App
{
	/// <summary>
	/// The device override of a profile: whether it is on, its render flags and its name.
	/// </summary>
	internal struct DeviceOverrides
	{
		internal bool Enabled;
		internal RenderFlags Flags;
		internal string Name;
		/// <summary>
		/// The channel layout chosen in the options dialog.
		/// </summary>
		internal ChannelLayout Layout;
	}
}
