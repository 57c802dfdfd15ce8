namespace App
{
	/// <summary>
	/// How a profile's devices are chosen. Files store it, but it always loads as Automatic.
	/// </summary>
	internal enum SourceMode
	{
		Automatic = 0,
	}
}
