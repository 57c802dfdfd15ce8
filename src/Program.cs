using System;
using System.Windows.Forms;

namespace App
{
	internal static class Program
	{
		/// <summary>
		/// The program's start. Started by the main window with a row and the main window's handle
		/// (MainForm3.ablz), it is the helper that runs that row's job; otherwise the main window.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			int row;
			long window;
			if (args.Length == 2 && int.TryParse(args[0], out row) && long.TryParse(args[1], out window))
			{
				new CaptureForm().RunAsHelper(row, new IntPtr(window));
				return;
			}
			Application.Run(new MainForm3());
		}
	}
}
