using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static App.Tests.TestHelpers;

namespace App.Tests
{
	/// <summary>
	/// The main window's jobs, driven through its own handlers. The settings folder is a
	/// temporary one (XDG_CONFIG_HOME), so the user's profile is not touched; modal dialogs are
	/// handled from a timer while they are up.
	/// </summary>
	public class MainForm3Tests : IDisposable
	{
		private readonly TempConfigHome home = new TempConfigHome();
		private readonly string data;
		private MainForm3 form;

		/// <summary>
		/// Mono's file dialog notes the chosen file in the home folder's recently-used list;
		/// Dispose puts the list back as it was.
		/// </summary>
		private readonly string recent = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".recently-used");
		private readonly byte[] recentBefore;

		/// <summary>
		/// The output extension (the hidden token of the container format's extension).
		/// </summary>
		private static readonly string Extension = CaptureUtil.GetFormatLabel(PixelFormat.Default);

		public MainForm3Tests()
		{
			this.data = Directory.CreateDirectory(Path.Combine(this.home.Folder, "data")).FullName;
			this.recentBefore = File.Exists(this.recent) ? File.ReadAllBytes(this.recent) : null;
			MainForm3.ArchiveConfig.ArchiveFolder = "";
			MainForm3.ArchiveConfig.Destination = "";
			MainForm3.ArchiveConfig.OtherFolder = "";
			MainForm3.ArchiveConfig.SortOrder = MainForm3.OutputFormat.NameAscending;
		}

		public void Dispose()
		{
			if (this.form != null)
			{
				this.form.Dispose();
			}
			this.home.Dispose();
			if (this.recentBefore == null)
			{
				File.Delete(this.recent);
			}
			else
			{
				File.WriteAllBytes(this.recent, this.recentBefore);
			}
		}

		private T Get<T>(string name)
		{
			return TestHelpers.Get<T>(this.form, name);
		}

		private object Call(string name, params object[] args)
		{
			return TestHelpers.Call(this.form, name, args);
		}

		private DataGridView Grid
		{
			get { return this.Get<DataGridView>("fileGrid"); }
		}

		private System.Collections.Generic.List<MainForm3.CounterEntry> Groups
		{
			get { return this.Get<System.Collections.Generic.List<MainForm3.CounterEntry>>("fileGroups"); }
		}

		/// <summary>
		/// Opens the window and waits for its start-up workers to end, registration among them.
		/// </summary>
		private MainForm3 Open()
		{
			this.form = new MainForm3();
			TestHelpers.Open(this.form);
			return this.form;
		}

		/// <summary>
		/// Runs act on the next form other than the main window that is shown (a message box or
		/// a file dialog).
		/// </summary>
		private void WhenOtherShown(Action<Form> act)
		{
			WhenShown(act, this.form);
		}

		private static void Click(Form dialog, string text)
		{
			dialog.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
		}

		private string[] MakeFiles(params string[] names)
		{
			return names.Select(n => { string p = Path.Combine(this.data, n); File.WriteAllText(p, n); return p; }).ToArray();
		}

		private void Drop(params string[] paths)
		{
			TestHelpers.Drop(this.form, paths);
		}

		[Fact]
		public void WindowOpensWithItsGridAndMenusAndReopensWithTheSavedBoundsAndLanguage()
		{
			this.Open();
			Assert.Equal(16, this.Grid.Columns.Count);
			Assert.True(this.Grid.Visible);
			Assert.Equal(6, this.Get<ContextMenuStrip>("footerContextMenu").Items.Count);
			this.form.Bounds = new Rectangle(40, 30, 800, 500);
			DeviceProfile.LookupTemplate = "lang";
			this.form.Close();
			DeviceProfile.LookupTemplate = "";
			this.Open();
			Assert.Equal(new Rectangle(40, 30, 800, 500), this.form.Bounds);
			Assert.Equal("lang", DeviceProfile.LookupTemplate);
		}

		[Fact]
		public void DroppedFilesGetOneRowEachWithTheOutputBesideTheSource()
		{
			this.Open();
			string[] files = this.MakeFiles("b.src", "a.src");
			this.Drop(files);
			Assert.Equal(2, this.Grid.RowCount);
			Assert.Equal(2, this.Groups.Count);
			Assert.Equal("a.src", this.Grid[this.Get<DataGridViewColumn>("columnSource").Index, 0].Value);
			Assert.Equal(Path.Combine(this.data, "a" + Extension), this.Groups[0].OutputPath);
			Assert.Equal(MainForm3.ItemState.Pending, this.Groups[1].State);
		}

		[Fact]
		public void FileDialogAddsTheChosenFile()
		{
			this.Open();
			string file = this.MakeFiles("c.src")[0];
			OpenFileDialog chooser = this.Get<OpenFileDialog>("fileChooser");
			chooser.FileName = file;
			this.WhenOtherShown(dialog => dialog.AcceptButton.PerformClick());
			this.Call("OnMenuItemClick", this.Get<ToolStripMenuItem>("footerFirstItem"), EventArgs.Empty);
			Assert.Equal(1, this.Grid.RowCount);
			Assert.Equal(file, this.Groups[0].Files[0].SourcePath);
		}

		/// <summary>
		/// The runner starts the program's own executable as the job's helper; under the test
		/// runner that is the test host, which ends at once on these arguments, so the row then
		/// goes on to Finishing. Only one job starts per scan.
		/// </summary>
		[Fact]
		public void StartingTheQueueHandsTheFirstJobToItsRunner()
		{
			this.Open();
			this.Drop(this.MakeFiles("a.src", "b.src"));
			ActionButton2 start = this.Get<ActionButton2>("summaryLabel");
			start.PerformClick();
			this.Get<System.Windows.Forms.Timer>("refreshTimer").Stop();
			Assert.Equal(MainForm3.RunMode.Active, this.Get<MainForm3.RunMode>("runMode"));
			Assert.Equal(this.Get<string>("encodedText07"), start.Text);
			this.Call("OnSampleTimerTick", null, EventArgs.Empty);
			Assert.Equal(MainForm3.ItemState.Starting, this.Groups[0].State);
			Assert.Equal(MainForm3.ItemState.Queued, this.Groups[1].State);
			Pump(() => this.Groups[0].State != MainForm3.ItemState.Starting);
			Assert.Equal(MainForm3.ItemState.Finishing, this.Groups[0].State);
		}

		[Fact]
		public void WatchedFolderChosenInTheSettingsDialogQueuesItsFilesUnderTheDestination()
		{
			this.Open();
			string folder = Directory.CreateDirectory(Path.Combine(this.data, "watch")).FullName;
			// The folder is searched with a hidden pattern token; under the stand-in it matches
			// only a file of that very name.
			string name = ByteText.Decode(new byte[] { 94, 9, 36, 91, 33 });
			File.WriteAllText(Path.Combine(folder, name), "w");
			WhenShown<SettingsDialog>(dialog =>
			{
				dialog.Controls.OfType<TextBox>().First().Text = folder;
				dialog.Controls.OfType<NumericUpDown>().First().Value = 3;
				dialog.Controls.OfType<CheckBox>().First().Checked = true;
				Click(dialog, "OK");
			});
			ToolStripMenuItem watch = this.Get<ToolStripMenuItem>("reportItem");
			this.Call("OnMenuItemClick", watch, EventArgs.Empty);
			MainForm3.ExportSettings settings = this.Get<MainForm3.ExportSettings>("currentWorker");
			System.Windows.Forms.Timer timer = this.Get<System.Windows.Forms.Timer>("statusTimer");
			Assert.True(watch.Checked);
			Assert.Equal(folder + Path.DirectorySeparatorChar, settings.WatchFolder);
			Assert.True(settings.IncludeSubfolders);
			Assert.Equal(3000, timer.Interval);
			Assert.True(timer.Enabled);
			timer.Stop();
			this.Call("OnWatchTimerTick", null, EventArgs.Empty);
			this.Get<System.Windows.Forms.Timer>("refreshTimer").Stop();
			Assert.Equal(Path.Combine(settings.Destination, name + Extension), Assert.Single(this.Groups).OutputPath);
			Assert.StartsWith(settings.WatchFolder, settings.Destination);
			// New files of the watched folder start a run when none is going.
			Assert.Equal(MainForm3.RunMode.Active, this.Get<MainForm3.RunMode>("runMode"));
		}

		[Fact]
		public void AWatchedFolderWithItsStructureKeptPutsEachFileUnderItsSubfolderInTheDestination()
		{
			this.Open();
			string folder = Directory.CreateDirectory(Path.Combine(this.data, "watch")).FullName;
			string name = ByteText.Decode(new byte[] { 94, 9, 36, 91, 33 });
			File.WriteAllText(Path.Combine(folder, name), "w");
			File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "sub")).FullName, name), "w");
			MainForm3.ArchiveConfig.Destination = Path.Combine(this.data, "out");
			WhenShown<SettingsDialog>(dialog =>
			{
				dialog.Controls.OfType<TextBox>().First().Text = folder;
				dialog.Controls.OfType<CheckBox>().ToList().ForEach(check => check.Checked = true);
				Click(dialog, "OK");
			});
			this.Call("OnMenuItemClick", this.Get<ToolStripMenuItem>("reportItem"), EventArgs.Empty);
			this.Get<System.Windows.Forms.Timer>("statusTimer").Stop();
			this.Call("OnWatchTimerTick", null, EventArgs.Empty);
			this.Get<System.Windows.Forms.Timer>("refreshTimer").Stop();
			string[] outputs = this.Groups.Select(group => group.OutputPath).OrderBy(path => path.Length).ToArray();
			Assert.Equal(new[] { Path.Combine(this.data, "out", name + Extension), Path.Combine(this.data, "out", "sub", name + Extension) }, outputs);
		}

		[Fact]
		public void CancelInTheWatchDialogChangesNothing()
		{
			this.Open();
			WhenShown<SettingsDialog>(dialog =>
			{
				dialog.Controls.OfType<TextBox>().First().Text = this.data;
				Click(dialog, "Cancel");
			});
			this.Call("OnMenuItemClick", this.Get<ToolStripMenuItem>("reportItem"), EventArgs.Empty);
			Assert.False(this.Get<ToolStripMenuItem>("reportItem").Checked);
			Assert.Equal("", this.Get<MainForm3.ExportSettings>("currentWorker").WatchFolder);
			Assert.False(this.Get<System.Windows.Forms.Timer>("statusTimer").Enabled);
		}

		/// <summary>
		/// Clicks a button of the window and then an item of the menu it shows.
		/// </summary>
		private void ChooseFromButton(string button, string item)
		{
			ToolStripMenuItem chosen = this.Get<ToolStripMenuItem>(item);
			this.Get<ActionButton>(button).PerformClick();
			Assert.True(chosen.Owner.Visible);
			chosen.PerformClick();
		}

		[Fact]
		public void EachMenuButtonShowsItsMenu()
		{
			this.Open();
			this.Drop(this.MakeFiles("a.src"));
			string[,] pairs = { { "removeButton", "outputContextMenu" }, { "tertiaryFilterModel", "queueContextMenu" }, { "deleteButton", "editContextMenu" }, { "scanButton", "listContextMenu" }, { "clearButton", "gridMenu" } };
			for (int i = 0; i < pairs.GetLength(0); i++)
			{
				ContextMenuStrip menu = this.Get<ContextMenuStrip>(pairs[i, 1]);
				this.Get<ActionButton>(pairs[i, 0]).PerformClick();
				Assert.True(menu.Visible, pairs[i, 0]);
				menu.Close();
			}
		}

		[Fact]
		public void ActionMenuRemovesTheSelectedRowsAndClearsTheRest()
		{
			this.Open();
			this.Drop(this.MakeFiles("a.src", "b.src", "c.src"));
			this.Grid.ClearSelection();
			this.Grid.Rows[1].Selected = true;
			this.ChooseFromButton("removeButton", "flipItem");
			Assert.Equal(new[] { "a.src", "c.src" }, this.Groups.Select(g => Path.GetFileName(g.Files[0].SourcePath)).ToArray());
			Assert.Equal("c.src", this.Grid[0, 1].Value);
			this.ChooseFromButton("removeButton", "thumbnailItem");
			Assert.Empty(this.Groups);
			Assert.Equal(0, this.Grid.RowCount);
		}

		[Fact]
		public void RowMenuMovesTheSelectedOutputsToTheChosenFolder()
		{
			this.Open();
			this.Drop(this.MakeFiles("a.src", "b.src"));
			string target = Directory.CreateDirectory(Path.Combine(this.data, "out")).FullName;
			this.Get<FolderBrowserDialog>("folderDialog").SelectedPath = target;
			this.WhenOtherShown(dialog => dialog.AcceptButton.PerformClick());
			this.Call("OnRowMenuItemClicked", this.Get<ToolStripMenuItem>("optionsThirdItem"), EventArgs.Empty);
			Assert.Equal(Path.Combine(target, "a" + Extension), this.Groups[0].OutputPath);
			Assert.Equal(Path.Combine(target, "b" + Extension), this.Groups[1].OutputPath);
			Assert.Equal(target + Path.DirectorySeparatorChar, this.Grid[this.Get<DataGridViewColumn>("columnTarget").Index, 1].Value);
		}

		/// <summary>
		/// The file a helper wrote is reported in packet 36882; the row menu deletes it.
		/// </summary>
		[Fact]
		public void RowMenuDeletesTheOutputTheHelperReported()
		{
			this.Open();
			this.Drop(this.MakeFiles("a.src"));
			string written = this.MakeFiles("a.out")[0];
			byte[] text = System.Text.Encoding.Unicode.GetBytes(written);
			NativeDefinitions.NativeSize header = new NativeDefinitions.NativeSize();
			header.RowIndex = 0;
			header.NameLength = text.Length;
			NativeMessage.Send(36882, header, text, packet => this.Call("ParseOutputMessage", packet));
			this.Grid.Rows[0].Selected = true;
			this.Call("OnRowMenuItemClicked", this.Get<ToolStripMenuItem>("outputFourthItem"), EventArgs.Empty);
			Assert.False(File.Exists(written));
		}

		/// <summary>
		/// Opening the folder of an output whose folder is missing reports the error in a
		/// message box.
		/// </summary>
		[Fact]
		public void RowMenuReportsAMissingOutputFolder()
		{
			this.Open();
			this.Drop(this.MakeFiles("a.src"));
			this.Groups[0].OutputPath = Path.Combine(this.data, "missing", "a");
			bool shown = false;
			this.WhenOtherShown(box => { shown = true; box.Close(); });
			this.Call("OnRowMenuItemClicked", this.Get<ToolStripMenuItem>("viewFifthItem"), EventArgs.Empty);
			Assert.True(shown);
		}

		/// <summary>
		/// The presets are the files of the presets folder that match its pattern. Under the
		/// hidden-string stand-in a profile never loads, so applying one takes the error path:
		/// a message, and the rows keep their profile.
		/// </summary>
		[Fact]
		public void PresetsAreListedFromTheirFolderAndAFailedLoadLeavesTheRows()
		{
			this.Open();
			string presets = ProfilePrefix();
			File.WriteAllText(Path.Combine(presets, ByteText.lot(new byte[] { 0x5e, 9, 0x24, 0x5f, 0x5b, 0x29, 0x5c, 0x5d, 10 })), "");
			this.Drop(this.MakeFiles("a.src"));
			this.Call("OnPresetMenuOpening", null, new CancelEventArgs());
			ContextMenuStrip list = this.Get<ContextMenuStrip>("batchContextMenu");
			Assert.Single(list.Items);
			Assert.True(this.Get<ToolStripMenuItem>("batchStartItem").Enabled);
			this.Call("OnGridMenuOpening", null, new CancelEventArgs());
			MainForm3.CounterEntry before = this.Groups[0];
			CaptureContext context = before.Context;
			bool shown = false;
			this.WhenOtherShown(box => { shown = true; box.Close(); });
			list.Items[0].PerformClick();
			Assert.True(shown);
			Assert.Equal(context.Encoder, this.Groups[0].Context.Encoder);
			Assert.Equal(Path.Combine(this.data, "a" + Extension), this.Groups[0].OutputPath);
		}

		[Fact]
		public void PathOptionsAreStoredOnOkAndShownAgainAndCancelKeepsThem()
		{
			this.Open();
			WhenShown<PathOptionsDialog>(dialog =>
			{
				dialog.SortOrderCombo.SelectedIndex = 3;
				dialog.ArchiveFolderBox.Text = " /moved ";
				dialog.DestinationBox.Text = "out";
				dialog.OtherFolderBox.Text = "/other";
				dialog.AcceptButton.PerformClick();
			});
			this.ChooseFromButton("tertiaryFilterModel", "statusDetailItem");
			Assert.Equal(MainForm3.OutputFormat.CreatedDescending, MainForm3.ArchiveConfig.SortOrder);
			Assert.Equal("/moved", MainForm3.ArchiveConfig.ArchiveFolder);
			Assert.Equal("out", MainForm3.ArchiveConfig.Destination);
			Assert.Equal("/other", MainForm3.ArchiveConfig.OtherFolder);
			string[] shown = null;
			WhenShown<PathOptionsDialog>(dialog =>
			{
				shown = new[] { dialog.SortOrderCombo.SelectedIndex.ToString(), dialog.ArchiveFolderBox.Text, dialog.DestinationBox.Text, dialog.OtherFolderBox.Text };
				dialog.DestinationBox.Text = "changed";
				dialog.CancelButton.PerformClick();
			});
			this.ChooseFromButton("tertiaryFilterModel", "statusDetailItem");
			Assert.Equal(new[] { "3", "/moved", "out", "/other" }, shown);
			Assert.Equal("out", MainForm3.ArchiveConfig.Destination);
		}

		[Fact]
		public void ProcessingOptionsAreStoredOnOk()
		{
			this.Open();
			WhenShown<OptionsForm>(dialog =>
			{
				TestHelpers.Get<ComboBox>(dialog, "TypeCombo").SelectedIndex = 1;
				TestHelpers.Get<Button>(dialog, "confirmButton").PerformClick();
			});
			this.Call("OnProcessingOptionsClick", null, EventArgs.Empty);
			Assert.Equal(TargetKind.Format1, MainForm3.ArchiveConfig.Target.Kind);
		}

		/// <summary>
		/// A relative output folder from the path options is taken inside each file's folder.
		/// </summary>
		[Fact]
		public void RelativeOutputFolderResolvesBesideTheSource()
		{
			this.Open();
			MainForm3.ArchiveConfig.Destination = "out";
			this.Drop(this.MakeFiles("a.src"));
			Assert.Equal(Path.Combine(this.data, "out", "a" + Extension), this.Groups[0].OutputPath);
		}

		[Fact]
		public void JobSlotChoiceLimitsHowManyJobsRunAtOnce()
		{
			this.Open();
			this.Drop(this.MakeFiles("a.src", "b.src"));
			this.Groups[0].State = MainForm3.ItemState.Running;
			this.Groups[1].State = MainForm3.ItemState.Paused;
			this.Drop(this.MakeFiles("c.src"));
			this.Groups[2].State = MainForm3.ItemState.Queued;
			this.Call("ProcessQueue");
			Assert.Equal(MainForm3.ItemState.Queued, this.Groups[2].State);
			ToolStripMenuItem three = this.Get<ToolStripMenuItem>("exportThirdItem");
			this.Call("OnRefreshRateChanged", three, EventArgs.Empty);
			Assert.Equal(3, this.Get<int>("dividerPosition"));
			Assert.Equal(new[] { false, false, true }, new[] { "exportFirstItem", "exportSecondItem", "exportThirdItem" }.Select(n => this.Get<ToolStripMenuItem>(n).Checked).ToArray());
			// A job still starting further down the list keeps an earlier queued one waiting.
			this.Groups[0].State = MainForm3.ItemState.Queued;
			this.Groups[1].State = MainForm3.ItemState.Starting;
			this.Call("ProcessQueue");
			Assert.Equal(MainForm3.ItemState.Queued, this.Groups[0].State);
			this.Groups[1].State = MainForm3.ItemState.Paused;
			this.Groups[0].State = MainForm3.ItemState.Paused;
			this.Call("ProcessQueue");
			Assert.Equal(MainForm3.ItemState.Starting, this.Groups[2].State);
			Pump(() => this.Groups[2].State != MainForm3.ItemState.Starting);
		}

		/// <summary>
		/// A row whose worker fails (code 5) early is stopped and kept for one automatic retry;
		/// a second failure, or a first one after real progress, marks it failed (-3).
		/// </summary>
		[Fact]
		public void AWorkerFailureKeepsTheRowForOneRetryUnlessItHadProgressed()
		{
			this.Open();
			this.Drop(this.MakeFiles("a.src", "b.src"));
			this.form.GetType().GetField("runMode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.form, MainForm3.RunMode.Active);
			int progress = this.Get<DataGridViewColumn>("progressGridModel").Index;
			this.Grid[progress, 0].Value = 5;
			this.Grid[progress, 1].Value = 50;
			this.Call("WndProc", Message.Create(this.form.Handle, 36896, (IntPtr)0, (IntPtr)5));
			this.Call("WndProc", Message.Create(this.form.Handle, 36896, (IntPtr)1, (IntPtr)5));
			Assert.Equal(MainForm3.ItemState.Stopped, this.Groups[0].State);
			Assert.Equal(1, this.Groups[0].RetryCount);
			Assert.Equal(5, this.Grid[progress, 0].Value);
			Assert.Equal(-3, this.Grid[progress, 1].Value);
			this.Call("WndProc", Message.Create(this.form.Handle, 36896, (IntPtr)0, (IntPtr)5));
			Assert.Equal(-3, this.Grid[progress, 0].Value);
		}

		[Fact]
		public void PriorityAndSampleIntervalChoicesAreSingleChoices()
		{
			this.Open();
			Assert.Equal(System.Diagnostics.ProcessPriorityClass.Normal, this.Call("GetSelectedPriority"));
			this.Call("OnProcessPriorityChanged", this.Get<ToolStripMenuItem>("SortBySizeItem"), EventArgs.Empty);
			Assert.Equal(System.Diagnostics.ProcessPriorityClass.High, this.Call("GetSelectedPriority"));
			Assert.False(this.Get<ToolStripMenuItem>("exportCompactMenu").Checked);
			ToolStripMenuItem first = this.Get<ToolStripMenuItem>("archiveOpenItem");
			this.Call("OnSampleIntervalChanged", first, EventArgs.Empty);
			Assert.Equal(new[] { first }, this.Get<ContextMenuStrip>("archiveContextMenu").Items.OfType<ToolStripMenuItem>().Where(i => i.Checked).ToArray());
		}

		/// <summary>
		/// The end-of-run choices are exclusive; with "exit" chosen, the end of a run closes the
		/// window without the completion message.
		/// </summary>
		[Fact]
		public void ExitChosenForTheEndOfARunClosesTheWindow()
		{
			this.Open();
			ToolStripMenuItem exit = this.Get<ToolStripMenuItem>("viewFirstItem");
			ToolStripMenuItem sleep = this.Get<ToolStripMenuItem>("viewSecondItem");
			this.Call("OnToggleOptionClicked", sleep, EventArgs.Empty);
			this.Call("OnToggleOptionClicked", exit, EventArgs.Empty);
			Assert.True(exit.Checked);
			Assert.False(sleep.Checked);
			this.Call("FinishScan", true);
			Assert.True(this.form.IsDisposed);
		}

		/// <summary>
		/// The sample button adds the sample file, as the add menu's sample item does, and
		/// starts the run with it.
		/// </summary>
		[Fact]
		public void SampleButtonAddsTheSampleAndStartsTheRun()
		{
			this.Open();
			this.Get<Button>("actionButton").PerformClick();
			this.Get<System.Windows.Forms.Timer>("refreshTimer").Stop();
			Assert.Equal(Path.Combine(Application.StartupPath, ByteText.Decode(new byte[] { 9, 59, 13, 36, 10, 42, 92, 34, 60, 124, 63, 63, 41, 37, 126, 93, 59, 93 })), Assert.Single(this.Groups).Files[0].SourcePath);
			Assert.Equal(MainForm3.RunMode.Active, this.Get<MainForm3.RunMode>("runMode"));
		}

		[Fact]
		public void StatusItemsShowAndHideTheirStatusFields()
		{
			this.Open();
			this.Get<ToolStripMenuItem>("historyClearItem").PerformClick();
			this.Get<ToolStripMenuItem>("ShowSystemItem").PerformClick();
			Assert.False(this.Get<ToolStripStatusLabel>("statusLabelRight").Available);
			Assert.False(this.Get<ToolStripStatusLabel>("statusLabelCenter").Available);
			this.Get<ToolStripMenuItem>("historyClearItem").PerformClick();
			Assert.True(this.Get<ToolStripStatusLabel>("statusLabelRight").Available);
			Assert.False(this.Get<ToolStripStatusLabel>("statusLabelCenter").Available);
		}

		/// <summary>
		/// A helper's message 36868 hides the window and shows the tray icon; a click on the icon
		/// brings the window back as it was and hides the icon. Mono runs the Load handler again
		/// when the taskbar setting re-creates the window, which puts it at the saved place; that
		/// place is moved away here, so only the restore from progressInfo brings the window back.
		/// </summary>
		[Fact]
		public void WindowHiddenByAHelperComesBackFromTheTrayIcon()
		{
			this.Open();
			Rectangle bounds = this.form.Bounds;
			Size minimum = this.form.MinimumSize;
			DeviceProfile.Origin = Point.Empty;
			DeviceProfile.Extent = new Size(300, 200);
			NotifyIcon tray = this.Get<NotifyIcon>("trayIcon");
			this.Call("WndProc", Message.Create(this.form.Handle, 36868, IntPtr.Zero, IntPtr.Zero));
			Assert.True(tray.Visible);
			Assert.Equal(FormBorderStyle.None, this.form.FormBorderStyle);
			this.Call("HandleTrayMouseDown", tray, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			Assert.False(tray.Visible);
			Assert.Equal(bounds, this.form.Bounds);
			Assert.Equal(minimum, this.form.MinimumSize);
			Assert.Equal(FormBorderStyle.Sizable, this.form.FormBorderStyle);
			Assert.True(this.form.ShowInTaskbar);
			Assert.Equal(1.0, this.form.Opacity);
		}

		/// <summary>
		/// A right click on a column header opens the window menu, elsewhere on the grid the row
		/// menu; the status bar opens the feedback menu and the window menu's help link the
		/// links menu.
		/// </summary>
		[Fact]
		public void HeaderStatusBarAndHelpLinkOpenTheirMenus()
		{
			this.Open();
			Rectangle header = this.Grid.GetCellDisplayRectangle(0, -1, false);
			this.Call("ChooseGridMenu", this.Grid, new MouseEventArgs(MouseButtons.Right, 1, header.X + 2, header.Y + 2, 0));
			Assert.Same(this.Get<ContextMenuStrip>("gridContextMenu"), this.Grid.ContextMenuStrip);
			this.Call("ChooseGridMenu", this.Grid, new MouseEventArgs(MouseButtons.Right, 1, header.X + 2, this.Grid.Height - 30, 0));
			Assert.Same(this.Get<ContextMenuStrip>("editContextMenu"), this.Grid.ContextMenuStrip);
			Assert.Same(this.Get<ContextMenuStrip>("helpContextMenu"), this.Get<StatusStrip>("statusBar").ContextMenuStrip);
			Assert.Same(this.Get<ContextMenuStrip>("shortcutContextMenu"), this.Get<ToolStripMenuItem>("exportItem").DropDown);
		}

		[Fact]
		public void DroppedPackageRunsTheInitAgainOnlyWhenConfirmed()
		{
			this.Open();
			BackgroundWorker init = this.Get<BackgroundWorker>("batchWorker");
			int runs = 0;
			init.DoWork += delegate { Interlocked.Increment(ref runs); };
			string[] listed = null;
			WhenShown<PathPromptDialog>(dialog =>
			{
				listed = dialog.Controls.OfType<ListBox>().First().Items.Cast<string>().ToArray();
				dialog.CancelButton.PerformClick();
			});
			this.Call("ProcessDroppedPaths", new object[] { new[] { "/x/p1", "/x/p2" } });
			Assert.Equal(new[] { "/x/p1", "/x/p2" }, listed);
			WhenShown<PathPromptDialog>(dialog => dialog.AcceptButton.PerformClick());
			this.Call("ProcessDroppedPaths", new object[] { new[] { "/x/p1" } });
			// A run started on Cancel would have made this count 2, or the second start throw.
			Pump(() => runs > 0 && !init.IsBusy);
			Assert.Equal(1, runs);
			Assert.True(this.Get<bool>("cancelRequested"));
		}
	}
}
