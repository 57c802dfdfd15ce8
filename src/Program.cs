using System;
using System.Windows.Forms;

namespace App
{
	internal static class Program
	{
		/// <summary>
		/// The program's start. Started by the main window with a row and the main window's handle
		/// (MainForm3.RunJob), it is the helper that runs that row's job; started as the package
		/// start or the elevated helper (RunLaunchStart), it launches their files and ends;
		/// otherwise it is the main window.
		/// </summary>
		[STAThread]
		private static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			int row;
			long window;
			if (args.Length == 2 && int.TryParse(args[0], out row) && long.TryParse(args[1], out window))
			{
				new CaptureForm().RunAsHelper(row, new IntPtr(window));
				return 0;
			}
			int exitCode;
			if (RunLaunchStart(args, MainForm3.LaunchFiles, out exitCode))
			{
				return exitCode;
			}
			Application.Run(new MainForm3());
			return 0;
		}

		/// <summary>
		/// The two starts that hand files to launch (MainForm3.LaunchFiles). The package start
		/// (MainForm3.LaunchAndClose: the package's path between its two pieces, which the process
		/// start splits at spaces) launches the package with the flag set: that branch of
		/// LaunchFiles hands a file on between the closing piece that LaunchAndClose also ends the
		/// path with, where the other branch puts a switch of its own before it. The elevated
		/// helper (MainForm3.RunElevatedScript: its one hidden argument) shows the window that
		/// takes the script and ends with that window's exit code. False, with nothing done, for
		/// other arguments.
		/// </summary>
		internal static bool RunLaunchStart(string[] args, Action<string[], bool, bool> launch, out int exitCode)
		{
			exitCode = 0;
			if (args.Length == 1 && args[0] == ByteText.Decode(new byte[] { 94, 42, 13, 35, 9, 40, 9 }))
			{
				ElevatedStartForm window = new ElevatedStartForm(launch);
				Application.Run(window);
				exitCode = window.ExitCode;
				return true;
			}
			string path = MainForm3.ReadPackagePath(string.Join(" ", args));
			if (path == null)
			{
				return false;
			}
			launch(new[] { path }, true, false);
			return true;
		}
	}
}
