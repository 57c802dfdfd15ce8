namespace App
{
	/// <summary>
	/// The texts of the three usage values (0, 1 and 2) in the options dialog.
	/// </summary>
	internal class HeaderStrings
	{
		internal string Low;
		internal string Medium;
		internal string High;
	}
}
