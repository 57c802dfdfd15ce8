namespace App
{
	/// <summary>
	/// Holds the item the options dialog adds to its menu button after the profile entries.
	/// Nothing in the code gives it a value.
	/// </summary>
	internal static class OptionsMenuExtra
	{
		internal static object Item;
	}
}
