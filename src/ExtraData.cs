namespace App
{
	/// <summary>
	/// Extra program options kept with a profile. The native helper is never used by a 32-bit
	/// process.
	/// </summary>
	internal struct ExtraData
	{
		internal bool UseNativeHelper;
	}
}
