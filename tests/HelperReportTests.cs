using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// What a job's helper (CaptureForm) reports to the main window (MainForm3). The stand-in
	/// delivers no window messages, so each block the helper sends goes here to the main
	/// window's own handler, as a WM_COPYDATA message that points at it, as SendMessage hands it
	/// over on Windows. The settings folder is a temporary one.
	/// </summary>
	public class HelperReportTests : IDisposable
	{
		private readonly TempConfigHome home = new TempConfigHome();
		private readonly MainForm3 main = new MainForm3();
		private readonly Helper helper = new Helper();

		public void Dispose()
		{
			this.helper.Dispose();
			this.main.Dispose();
			this.home.Dispose();
		}

		/// <summary>
		/// The helper of the second row captures its one chapter and muxes it: the tool's
		/// progress, the file written and, at the end, the row's output reach that row, which
		/// becomes Ready with them.
		/// </summary>
		[Fact]
		public void AJobRunByTheHelperPutsItsRowInReadyWithItsOutputAndProgress()
		{
			string data = Directory.CreateDirectory(Path.Combine(this.home.Folder, "data")).FullName;
			TestHelpers.Open(this.main);
			TestHelpers.Drop(this.main, File(data, "a.src"), File(data, "b.src"));
			List<MainForm3.CounterEntry> rows = TestHelpers.Get<List<MainForm3.CounterEntry>>(this.main, "fileGroups");
			DataGridView grid = TestHelpers.Get<DataGridView>(this.main, "fileGrid");
			rows[1].State = MainForm3.ItemState.Running;
			this.helper.Main = this.main;
			Set("jobRow", 1);
			Set("rowTitle", "title");
			Set("rowDescription", "description");
			this.helper.Session.Settings.Format = PixelFormat.Container;
			this.helper.Session.Settings.Prefix = "/bin/true";
			this.helper.Session.Titles.Add(new TitleInfo());
			this.helper.Session.Titles[0].Chapters.Add(new ChapterInfo());
			string output = Path.Combine(data, "b.out");
			this.helper.jobs.Add(new MuxJob { InputPath = File(data, "b.h264"), OutputPath = output });
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			typeof(CaptureForm).GetMethod("ProcessNextChapter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.helper, null);
			TestHelpers.Pump(() => this.helper.IsDisposed);
			Assert.Equal(MainForm3.ItemState.Ready, rows[1].State);
			Assert.Equal(output, rows[1].OutputPath);
			Assert.Equal(output, rows[1].WrittenPath);
			Assert.Contains(100, this.helper.Progress);
			Assert.Equal("title", grid[TestHelpers.Get<DataGridViewColumn>(this.main, "columnDuration").Index, 1].Value);
			Assert.Equal("description", grid[TestHelpers.Get<DataGridViewColumn>(this.main, "columnResolution").Index, 1].Value);
		}

		private void Set(string field, object value)
		{
			typeof(CaptureForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.helper, value);
		}

		private static string File(string folder, string name)
		{
			string path = Path.Combine(folder, name);
			System.IO.File.WriteAllBytes(path, new byte[1000]);
			return path;
		}

		/// <summary>
		/// The helper whose reports go to the main window's handler; after each, the progress
		/// cell of the helper's row is noted.
		/// </summary>
		private sealed class Helper : CaptureForm
		{
			internal MainForm3 Main;
			internal readonly List<object> Progress = new List<object>();

			internal override void SendToMainWindow(NativeMessage data)
			{
				TestHelpers.CopyData(this.Main, this.Handle, data);
				DataGridView grid = TestHelpers.Get<DataGridView>(this.Main, "fileGrid");
				this.Progress.Add(grid[TestHelpers.Get<DataGridViewColumn>(this.Main, "progressGridModel").Index, 1].Value);
			}
		}
	}
}
