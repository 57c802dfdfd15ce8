namespace App
{
	/// <summary>
	/// Storage commit flags (STGC), with the values of the Windows SDK.
	/// </summary>
	internal enum ShortcutFlags : uint
	{
		Default = 0,
	}
}
