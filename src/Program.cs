using System;
using System.Windows.Forms;

namespace App
{
	internal static class Program
	{
		/// <summary>
		/// The program's start.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm3());
		}
	}
}
