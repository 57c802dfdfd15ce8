namespace App
{
	/// <summary>
	/// One entry of the settings dialog's list of device feature groups.
	/// </summary>
	internal struct EntryGroup
	{
		internal EntryText vhb;
	}
}
