using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The window of the elevated helper, the program started by MainForm3.RunElevatedScript with
	/// its one hidden argument. It bears the title that RunElevatedScript looks for, takes the
	/// script that RunElevatedScript sends it (WM_COPYDATA, MainForm3.BuildScript), hands the flag
	/// and files that MainForm3.ReadScript takes out of it to LaunchFiles' direct branch, and
	/// closes. Its exit code, which RunElevatedScript returns, is 0 once the files ran, and -1,
	/// RunElevatedScript's own failure code, when it closes without a script it can read.
	/// </summary>
	internal class ElevatedStartForm : Form
	{
		private readonly Action<string[], bool, bool> launch;

		internal int ExitCode = -1;

		/// <summary>launch is MainForm3.LaunchFiles, which gets the files with elevated set.</summary>
		internal ElevatedStartForm(Action<string[], bool, bool> launch)
		{
			this.launch = launch;
			this.Text = Application.ProductName + ByteText.Decode(new byte[] { 93, 96, 10, 35, 9, 40, 9 });
			this.ShowInTaskbar = false;
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 74)
			{
				NativeMessage data = (NativeMessage)Marshal.PtrToStructure(m.LParam, typeof(NativeMessage));
				bool flag;
				string[] files = MainForm3.ReadScript(data.ReadCountedText(), out flag);
				if (files != null)
				{
					this.launch(files, flag, true);
					this.ExitCode = 0;
				}
				m.Result = (IntPtr)1;
				this.Close();
				return;
			}
			base.WndProc(ref m);
		}
	}
}
