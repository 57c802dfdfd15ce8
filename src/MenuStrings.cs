namespace App
{
	/// <summary>
	/// The texts of the four channel settings besides on and off in the options dialog's slot row.
	/// </summary>
	internal class MenuStrings
	{
		internal string Menu1;
		internal string Menu2;
		internal string Menu3;
		internal string Menu4;
	}
}
