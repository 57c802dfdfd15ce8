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
	}
}
