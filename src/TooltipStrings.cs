namespace App
{
	/// <summary>
	/// The texts of the four modes of the options dialog's mode row.
	/// </summary>
	internal class TooltipStrings
	{
		internal string First;
		internal string Second;
		internal string Third;
		internal string Fourth;
	}
}
