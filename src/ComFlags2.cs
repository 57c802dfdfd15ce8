namespace App
{
	/// <summary>
	/// Class object registration flags (REGCLS), with the values of the Windows SDK.
	/// </summary>
	internal enum ComFlags2 : uint
	{
		MultiSeparate = 2,
	}
}
