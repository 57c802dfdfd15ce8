using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace App
{
	/// <summary>
	/// Reads the program's settings document, which sits in the user's roaming AppData under a
	/// name made from Application.ProductName.
	/// </summary>
	internal static class SettingsStore
	{
		/// <summary>
		/// Loads the settings document whose file name ends with the given name. The main window
		/// checks that the file exists before it calls this; a missing or bad file throws.
		/// External entities and DTDs named in the file are not fetched.
		/// </summary>
		internal static XmlDocument Load(string name)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName + ByteText.Decode(new byte[] {126, 62, 62, 35, 44, 40, 32, 95, 59, 94, 32, 13}) + name));
			return doc;
		}
	}
}
