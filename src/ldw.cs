namespace App
{
	/// <summary>
	/// Holds the item the options dialog adds to its menu button after the profile entries.
	/// Nothing in the code gives it a value.
	/// </summary>
	internal static class ldw
	{
		internal static object k;
	}
}
