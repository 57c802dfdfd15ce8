namespace App
{
	/// <summary>
	/// Stand-in for the hidden-string decoder under its second name. Both members hand on to
	/// ByteText, which returns the opaque token for the bytes as given.
	/// </summary>
	internal static class StringDecoder
	{
		internal static string Decode(byte[] bytes)
		{
			return ByteText.Decode(bytes);
		}

		internal static string lot(byte[] bytes)
		{
			return ByteText.Decode(bytes);
		}
	}
}
