namespace App
{
	/// <summary>
	/// The texts of the three kind codes in the options dialog.
	/// </summary>
	internal class NoteStrings
	{
		internal string First;
		internal string Second;
		internal string Third;
	}
}
