namespace App
{
	/// <summary>
	/// The texts of the three levels in the options dialog's level row.
	/// </summary>
	internal class TitleStrings
	{
		internal string Low;
		internal string Medium;
		internal string High;
	}
}
