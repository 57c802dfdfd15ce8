using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace App
{
	public partial class CaptureForm : Form
	{
		/// <summary>The main window, which started this helper and takes its reports.</summary>
		private IntPtr mainWindow;

		/// <summary>
		/// Runs this form as the helper of one queued job (the program started with the row and
		/// the main window's handle, MainForm3.ablz): its window gets the title the main window
		/// looks for, announces itself with message 36890 (its window, its process id) and waits
		/// for the job. When the main window cannot be reached, there is nobody to run the job
		/// for, and the helper ends.
		/// </summary>
		internal void RunAsHelper(int row, IntPtr window)
		{
			this.mainWindow = window;
			this.Text = Application.ProductName + ByteText.lot(new byte[] { 93, 10 }) + row.ToString(ByteText.lot(new byte[] { 95, 10, 37, 92, 10 }));
			this.ShowInTaskbar = false;
			if (!TimeSource.PostMessage(this.mainWindow, 36890, this.Handle, (IntPtr)Process.GetCurrentProcess().Id))
			{
				this.Dispose();
				return;
			}
			this.FormClosed += (sender, e) => Application.ExitThread();
			Application.Run();
		}

		/// <summary>
		/// The main window's commands: the job (WM_COPYDATA, code 0, MainForm3.abmc) and the
		/// action codes (36896: start, cancel, terminate).
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 74 && this.mainWindow != IntPtr.Zero)
			{
				NativeMessage data = (NativeMessage)Marshal.PtrToStructure(m.LParam, typeof(NativeMessage));
				if (data.DataId == IntPtr.Zero)
				{
					NativeDefinitions.NativeCounter header = (NativeDefinitions.NativeCounter)Marshal.PtrToStructure(data.DataPointer, typeof(NativeDefinitions.NativeCounter));
					byte[] text = new byte[header.Value];
					Marshal.Copy(data.DataPointer + Marshal.SizeOf(header), text, 0, text.Length);
					this.StartHostedJob(Encoding.Unicode.GetString(text).Split('\n'));
				}
				m.Result = (IntPtr)1;
				return;
			}
			if (m.Msg == 36896 && this.mainWindow != IntPtr.Zero)
			{
				switch ((NativeDefinitions.ErrorKind)(int)m.LParam)
				{
				case NativeDefinitions.ErrorKind.Cancel:
					this.cancelRequested = true;
					this.AbortCapture();
					break;
				case NativeDefinitions.ErrorKind.Terminate:
					this.Close();
					break;
				}
				return;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Takes the job: the profile saved under its name, the output path and the source paths,
		/// one per line. The profile goes into the session, the first title's graph is built and
		/// the chapters are walked. A profile that does not load or a graph that cannot be built
		/// is reported as a failed start (36891), and the helper ends.
		/// </summary>
		private void StartHostedJob(string[] lines)
		{
			CaptureContext context;
			CaptureTarget target;
			ConfigSnapshot snapshot;
			FileDetails details;
			FrameSettings frame;
			ExtraData extra;
			if (lines.Length < 3 || !SettingsFile.Load(lines[0], out context, out target, out snapshot, out details, out frame, out extra))
			{
				this.ReportStartFailed();
				return;
			}
			this.Session.Source = context;
			this.Session.Audio = target;
			this.Session.Edit = snapshot;
			this.Session.Settings = frame;
			this.Session.SourcePath = lines[2];
			this.Session.Titles.Add(new TitleInfo());
			this.Session.Titles[0].Chapters.Add(new ChapterInfo());
			this.chapterIndex = -1;
			if (this.BuildNextTitleGraph() < 0)
			{
				this.ReportStartFailed();
				return;
			}
			this.ProcessNextChapter();
		}

		private void ReportStartFailed()
		{
			TimeSource.PostMessage(this.mainWindow, 36891, this.Handle, (IntPtr)Process.GetCurrentProcess().Id);
			this.Close();
		}
	}
}
