namespace App
{
	/// <summary>
	/// The text part of a feature or group entry. The dialog sets it to an empty string in its
	/// placeholder entries.
	/// </summary>
	internal struct EntryText
	{
		internal string vfz;
	}
}
