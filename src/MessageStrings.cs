namespace App
{
	/// <summary>
	/// Three texts the options dialog takes from the language document; nothing reads them.
	/// </summary>
	internal static class MessageStrings
	{
		internal static string Message1;
		internal static string Message2;
		internal static string Message3;
	}
}
