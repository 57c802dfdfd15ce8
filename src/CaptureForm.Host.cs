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

		/// <summary>The main window's row of the job this helper runs, which every report names.</summary>
		private int jobRow;

		/// <summary>
		/// What the row shows as its title and description, the output and primary device names of
		/// the job's profile, and whether that profile cuts the source to a part.
		/// </summary>
		private string rowTitle = "";
		private string rowDescription = "";
		private bool rowTrimmed;

		/// <summary>
		/// Runs this form as the helper of one queued job (the program started with the row and
		/// the main window's handle, MainForm3.RunJob): its window gets the title the main window
		/// looks for, announces itself with message 36890 (its window, its process id) and waits
		/// for the job. When the main window cannot be reached, there is nobody to run the job
		/// for, and the helper ends.
		/// </summary>
		internal void RunAsHelper(int row, IntPtr window)
		{
			this.mainWindow = window;
			this.jobRow = row;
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
		/// The main window's commands: the job (WM_COPYDATA, code 0, MainForm3.SendJob) and the
		/// action codes (36896: start, cancel, terminate).
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 74 && this.mainWindow != IntPtr.Zero)
			{
				NativeMessage data = (NativeMessage)Marshal.PtrToStructure(m.LParam, typeof(NativeMessage));
				if (data.DataId == IntPtr.Zero)
				{
					this.StartHostedJob(data.ReadCountedText().Split('\n'));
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
		/// one per line. The profile goes into the session and its devices into the row's reports,
		/// the output path into the mux job, and each source becomes a title of its own, captured
		/// in turn into that one output; the first is the session's source. The first title's
		/// graph is built and the chapters are walked. A profile that does not load or a graph
		/// that cannot be built is reported as a failed start (36891), and the helper ends.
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
			this.rowTitle = details.OutputDevice.Name;
			this.rowDescription = details.PrimaryDevice.Name;
			this.rowTrimmed = details.IsTrimmed;
			this.jobs.Add(new MuxJob());
			this.jobs[0].OutputPath = lines[1];
			for (int i = 2; i < lines.Length; i++)
			{
				TitleInfo title = new TitleInfo();
				title.Chapters.Add(new ChapterInfo());
				this.Session.Titles.Add(title);
			}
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

		// Reports the main window reads that CaptureForm's code has no moment or data for:
		// 36864 (a log line): CaptureForm's log lines go to DiagnosticLog, in its own process.
		// 36865 and 36866 (the row's status and detail texts): CaptureForm has no such texts.
		// 36881 (times, speed and sizes): the mux workers hand on only the percent, sent as 36886.
		// 36883 (a new title, description or check): these do not change while the job runs.
		// 36885 (a new output path): CaptureForm keeps the output path it is sent.
		// 36880 with an outcome other than Step0, and 36896: no outcome of CaptureForm's code names one.

		/// <summary>
		/// Reports a mux job's progress (36886): a NativeDetails packet with the row and the percent.
		/// </summary>
		private void ReportProgress(int percent)
		{
			NativeDefinitions.NativeDetails header = new NativeDefinitions.NativeDetails();
			header.Index = this.jobRow;
			header.Percent = percent;
			NativeMessage.Send(36886, header, new byte[0], this.SendToMainWindow);
		}

		/// <summary>
		/// Reports the file written for the row (36882): a NativeSize header and the UTF-16 path.
		/// </summary>
		private void ReportWrittenFile(string path)
		{
			byte[] text = Encoding.Unicode.GetBytes(path);
			NativeDefinitions.NativeSize header = new NativeDefinitions.NativeSize();
			header.RowIndex = this.jobRow;
			header.NameLength = text.Length;
			NativeMessage.Send(36882, header, text, this.SendToMainWindow);
		}

		/// <summary>
		/// Reports the row's success and output (36880): a NativeSettings header with Step0, then
		/// the UTF-16 title, description, extra text (none) and output path, back to back. The row
		/// is checked when its profile cuts the source to a part.
		/// </summary>
		private void ReportOutput(string outputPath)
		{
			byte[] title = Encoding.Unicode.GetBytes(this.rowTitle);
			byte[] description = Encoding.Unicode.GetBytes(this.rowDescription);
			byte[] output = Encoding.Unicode.GetBytes(outputPath);
			NativeDefinitions.NativeSettings header = new NativeDefinitions.NativeSettings();
			header.RowIndex = this.jobRow;
			header.Step = NativeDefinitions.StepKind.Step0;
			header.IsChecked = this.rowTrimmed;
			header.TitleLength = title.Length;
			header.DescriptionLength = description.Length;
			header.OutputPathLength = output.Length;
			byte[] text = new byte[title.Length + description.Length + output.Length];
			title.CopyTo(text, 0);
			description.CopyTo(text, title.Length);
			output.CopyTo(text, title.Length + description.Length);
			NativeMessage.Send(36880, header, text, this.SendToMainWindow);
		}

		/// <summary>
		/// Hands a WM_COPYDATA block to the main window, with this window as its sender; it returns
		/// once the main window has read the block.
		/// </summary>
		internal virtual void SendToMainWindow(NativeMessage data)
		{
			TimeSource.SendMessage(this.mainWindow, 74, this.Handle, data);
		}
	}
}
