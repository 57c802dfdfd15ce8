namespace App
{
	/// <summary>
	/// Extra program options kept with a profile: whether the 64-bit native helper is used
	/// (never by a 32-bit process) and the depth the options dialog offers as a list index.
	/// </summary>
	internal struct ExtraData
	{
		internal bool UseNativeHelper;
		internal int DepthIndex;
	}
}
