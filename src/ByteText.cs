using System.Text;

namespace App
{
	/// <summary>
	/// Stand-in for the program's hidden-string decoder. It decodes nothing: each call returns an
	/// opaque token made from the bytes as given, the letter s followed by the bytes in lower-case
	/// hex. The token is the same for the same bytes and is a valid XML name and XPath step.
	/// </summary>
	internal static class ByteText
	{
		internal static string Decode(byte[] bytes)
		{
			StringBuilder token = new StringBuilder(1 + bytes.Length * 2);
			token.Append('s');
			foreach (byte value in bytes)
			{
				token.Append(value.ToString("x2"));
			}
			return token.ToString();
		}

		/// <summary>
		/// The second form of the same stand-in; it gives the same token as Decode.
		/// </summary>
		internal static string lot(byte[] bytes)
		{
			return Decode(bytes);
		}
	}
}
