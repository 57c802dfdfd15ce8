namespace App
{
	/// <summary>
	/// The picture edits of a profile: the config edits, the runtime (window) edits and the
	/// device overrides.
	/// </summary>
	internal struct ConfigSnapshot
	{
		internal AppConfig Config;
		internal RuntimeState Runtime;
		internal DeviceOverrides Overrides;
	}
}
