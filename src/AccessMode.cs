namespace App
{
	/// <summary>
	/// The kind of stream a pin carries, as ShellNative.GetEntryKind sorts media types. The values
	/// stay inside the program.
	/// </summary>
	internal enum AccessMode
	{
		Other = 0,
		Video = 1,
		Audio = 2,
	}
}
