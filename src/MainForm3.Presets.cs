/*
 * Handles the form's preset and output-path actions: it loads saved presets into a context menu,
 * applies a chosen preset either to the shared ArchiveConfig or to the selected grid rows, edits
 * the output paths of rows, and can start the program again with a package path. The grid and the
 * fileGroups list are indexed together, so grid row i stands for fileGroups[i]. In run mode cge,
 * selected rows move through the states Ready, Marked and Editing while a menu or dialog is open,
 * and they are set back to Ready when the menu closes or a dialog is cancelled. The preset menu's
 * Text works as a switch: whichever opening handler ran last decides where OnPresetClicked writes
 * the preset. Actions that load or apply settings first wait on background work in the order
 * WaitForFileCopy, StartRegisterWorker, WaitForRegistration, WaitForInit.
 */
namespace App
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm3 : Form
    {
        /// <summary>
        /// Starts the program's own executable again with the package arguments built from path,
        /// then closes this form. If the start throws, the error is shown and the form stays open.
        /// The finally block runs on both paths: it releases the Process handle, which does not end
        /// the started program, and restores the cursor.
        /// </summary>
        private void LaunchAndClose(string path)
        {
            Cursor = Cursors.WaitCursor;
            Process process = null;
            try
            {
                ProcessStartInfo info = new ProcessStartInfo();
                // The working directory is the startup folder, so relative paths in the new
                // process resolve against that folder rather than against this process's current
                // directory.
                info.WorkingDirectory = Application.StartupPath;
                info.FileName = ErrorFormatter.GetExecutablePath();
                info.Arguments = PackageArguments(path);
                info.Verb = "";
                // With the shell used to start it, Process.Start can return null when no new
                // process is created, and the null check in finally covers that case.
                process = Process.Start(info);
                // Close runs only after a successful start. A failed start jumps to the catch
                // before this line, so the form is never closed without a new instance running.
                Close();
            }
            catch (Exception exception)
            {
                // Because finally still runs after this return, the cursor is reset even when the
                // start fails.
                MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally 
            {
                if (process != null)
                {
                    process.Close();
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The pieces around the package's path in the package start's arguments.
        /// </summary>
        private static readonly string PackagePrefix = ByteText.lot(new byte[] { 94, 42, 0x3f, 0x5f, 0x7d, 0x25, 40, 0x3d, 0x3b, 0x22, 0x25, 0x5d, 9, 0x29, 0x20, 0x7c, 60, 0x26, 0x3f, 0x24, 0x5d, 0x3f, 0x5c, 0x5e, 0x3b, 0x3e, 0x25, 0x5f, 0x7d, 0x29, 0x3e, 10, 0x5d, 9 });
        private static readonly string PackageClosing = ByteText.lot(new byte[] { 0x5d, 9 });

        /// <summary>
        /// The arguments of the package start: the prefix, the package's path and the closing
        /// piece, which ReadPackagePath takes the path back out of.
        /// </summary>
        private static string PackageArguments(string path)
        {
            // The pieces are joined by plain concatenation with no quoting. Any path still
            // round-trips, because ReadPackagePath removes exactly one prefix from the start and
            // one closing piece from the end.
            return PackagePrefix + path + PackageClosing;
        }

        /// <summary>
        /// The package's path in the package start's arguments (PackageArguments), or null when
        /// they are not the package start's.
        /// </summary>
        internal static string ReadPackagePath(string arguments)
        {
            // The length test comes first, so the Substring below never gets a negative length.
            // StartsWith and EndsWith compare ordinally, so the current culture cannot change the
            // match. Example: PackagePrefix + "a.pkg" + PackageClosing passes all three tests.
            // Arguments made of exactly the prefix followed by the closing piece give an empty
            // string, not null. A null arguments throws when Length is read.
            if (arguments.Length < PackagePrefix.Length + PackageClosing.Length || !arguments.StartsWith(PackagePrefix, StringComparison.Ordinal) || !arguments.EndsWith(PackageClosing, StringComparison.Ordinal))
            {
                return null;
            }
            // The path starts right after the prefix, and its length is the total minus both
            // pieces. For PackagePrefix + "a.pkg" + PackageClosing this is the five characters
            // "a.pkg".
            return arguments.Substring(PackagePrefix.Length, arguments.Length - PackagePrefix.Length - PackageClosing.Length);
        }

        /// <summary>
        /// Shows the confirmation dialog for dropped paths and then decides, from the first path
        /// alone, whether to start the batch worker. The first path is compared in lower case
        /// against three markers. paths must hold at least one element, because paths[0] is read
        /// after the dialog closes.
        /// </summary>
        private void ProcessDroppedPaths(string[] paths)
        {
            PathPromptDialog prompt = new PathPromptDialog();
            prompt.StartPosition = FormStartPosition.CenterParent;
            prompt.MinimizeBox = false;
            prompt.MaximizeBox = false;
            prompt.Paths = paths;
            bool accepted = false;
            // The dialog is modal and is shown before any branch runs, so the user answers for
            // every kind of dropped path. The branches only read Confirmed afterward.
            prompt.ShowDialog(this);
            // The markers are tested in order, and the first one found in the lowered path wins.
            // The first, second and final branches all just take the dialog's answer.
            if (paths[0].ToLower().Contains(ByteText.lot(new byte[] { 0x3b, 0x3e, 13, 0x24, 0x3a, 0x26, 0x20, 0x7c, 0x3b, 0x3e, 0x27, 0x5f, 0x7d, 0x29, 0x20, 0x20, 10 })))
            {
                accepted = prompt.Confirmed;
            }
            else if (paths[0].ToLower().Contains(ByteText.lot(new byte[] { 0x3b, 0x5e, 0x26, 0x23, 9, 0x25, 0x20, 0x20, 60, 0x60, 0x23, 0x5f, 0x3f, 0x2a, 0x5c, 0x21, 0x3a, 0x22, 0x26, 10 })))
            {
                accepted = prompt.Confirmed;
            }
            else if (paths[0].ToLower().Contains(ByteText.lot(new byte[] { 0x3b, 13, 0x23, 0x24, 0x5f, 40, 0x7e, 0x60, 60, 0x3b, 0x21, 10 })))
            {
                // accepted is not set in this branch, so the worker below does not start from
                // here. A confirmed prompt only changes the shared frame settings.
                if (prompt.Confirmed)
                {
                    // The folder is built from the user's roaming application data folder and the
                    // product name, and then a fixed sub-path is appended.
                    string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);
                    path = Path.Combine(path, ByteText.lot(new byte[] { 
                                                9, 0x22, 0x29, 0x7b, 9, 0x26, 0x7e, 0x3f, 0x3b, 0x26, 13, 0x23, 0x25, 0x22, 0x5c, 0x3d, 0x3b, 0x2a, 0x23, 0x5e, 
                                                0x25, 0x20, 0x60, 0x3b, 0x7d, 0x3b, 0x5f, 0x21, 0x5b, 0x21, 0x27, 9, 0x7e, 0x3e, 0x23, 0x24, 0x7d, 0x2c, 
                                                0x5c, 0x5e, 60, 9, 0x24, 0x5f, 0x7d, 0x2c, 0x5c, 0x5e, 10
                                             }));
                    // This writes to ArchiveConfig.Frame, which is shared configuration, so later
                    // runs and dialogs that read Frame see the Intermediate format and this
                    // prefix.
                    ArchiveConfig.Frame.Format = PixelFormat.Intermediate;
                    ArchiveConfig.Frame.Prefix = path;
                }
            }
            else
            {
                accepted = prompt.Confirmed;
            }
            if (accepted)
            {
                // Initialization must finish before the worker starts. cancelRequested is cleared
                // first, so a value left over from an earlier run is not carried into this one.
                WaitForInit();
                cancelRequested = false;
                // RunWorkerAsync throws InvalidOperationException if batchWorker is still busy
                // with an earlier run.
                batchWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Keeps deleting path recursively until it no longer exists, sleeping 50 ms after any
        /// exception, such as an IOException from a file that is still in use. There is no attempt
        /// limit, so the method returns only once the directory is gone and blocks the calling
        /// thread until then. A directory that is already missing returns at once.
        /// </summary>
        private void DeleteDirectoryWithRetry(string path)
        {
            while (Directory.Exists(path))
            {
                try
                {
                    Directory.Delete(path, true);
                }
                catch (Exception)
                {
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// Runs when the preset menu opens. It waits for the file copy, starts registration, and
        /// reloads the preset list only when the menu was left disabled. The Text set at the end is
        /// the marker that OnPresetClicked checks for, so a preset chosen after this opening goes
        /// into ArchiveConfig instead of into the selected rows.
        /// </summary>
        private void OnPresetMenuOpening(object sender, CancelEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            WaitForFileCopy();
            StartRegisterWorker();
            // A disabled menu is the cue to rescan the preset folder. LoadPresetMenu disables it
            // when no preset exists, and ShowProcessingOptions disables it after the options
            // dialog reports Loaded, so presets added since then appear on the next opening.
            if (!batchContextMenu.Enabled)
            {
                LoadPresetMenu();
                batchContextMenu.Enabled = true;
            }
            // OnGridMenuOpening writes a different text here, so whichever handler ran last
            // decides the target of the next preset click.
            batchContextMenu.Text = ByteText.lot(new byte[] { 
                    0x7c, 0x22, 13, 0x23, 0x3f, 40, 0x3f, 0x20, 0x3a, 0x22, 0x27, 0x7b, 9, 0x27, 0x7e, 60, 
                    0x3a, 0x29
                 });
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Closes the queue menu and waits for all four background steps in order before opening
        /// the options dialog, so the dialog reads ArchiveConfig only after WaitForInit has
        /// returned.
        /// </summary>
        private void OnProcessingOptionsClick(object sender, EventArgs e)
        {
            queueContextMenu.Close();
            Cursor = Cursors.WaitCursor;
            WaitForFileCopy();
            StartRegisterWorker();
            WaitForRegistration();
            WaitForInit();
            ShowProcessingOptions();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies the six ArchiveConfig parts into the dialog and copies them back only on OK, so
        /// Cancel leaves the configuration unchanged. TopMost is taken from this form so the dialog
        /// is not hidden behind a topmost main window.
        /// </summary>
        private void ShowProcessingOptions()
        {
            OptionsForm dialog = new OptionsForm();
            dialog.TopMost = base.TopMost;
            dialog.CurrentSource = ArchiveConfig.Context;
            dialog.CurrentModules = ArchiveConfig.Target;
            dialog.CurrentData = ArchiveConfig.Snapshot;
            dialog.CurrentLayout = ArchiveConfig.Details;
            dialog.CurrentOptions = ArchiveConfig.Frame;
            dialog.CurrentExtras = ArchiveConfig.Extra;
            dialog.IsLocked = false;
            dialog.ExitState = this.exitState;
            // Unlike the other dialogs in this file, ShowDialog is called here without passing
            // this as the owner.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ArchiveConfig.Context = dialog.CurrentSource;
                ArchiveConfig.Target = dialog.CurrentModules;
                ArchiveConfig.Snapshot = dialog.CurrentData;
                ArchiveConfig.Details = dialog.CurrentLayout;
                ArchiveConfig.Frame = dialog.CurrentOptions;
                ArchiveConfig.Extra = dialog.CurrentExtras;
            }
            // Loaded is checked whatever the dialog result is, so even a cancelled dialog can flag
            // the preset menu for a reload by disabling batchContextMenu.
            if (dialog.Loaded)
            {
                batchContextMenu.Enabled = false;
            }
        }

        /// <summary>
        /// Maps an encoder kind to the text that OnPresetClicked writes into the columnBitrate
        /// cell. Each listed kind has its own text, and any other kind gives an empty string.
        /// </summary>
        private string GetFormatName(SourceKind kind)
        {
            switch (kind)
            {
                case SourceKind.Amd:
                    return ByteText.lot(new byte[] { 
                    9, 0x5e, 0x5f, 0x21, 9, 9, 0x5b, 0x23, 9, 0x3b, 0x5b, 0x3f, 10, 0x3f, 0x60, 60, 
                    0x5f, 9, 40, 0x5c, 9, 9, 0x5b, 0x5e, 0x3b, 0x26, 0x3e, 0x23, 0x2c, 0x26, 0x5c, 0x5e, 
                    60, 9
                 });

                case SourceKind.AmdAlt:
                    return ByteText.lot(new byte[] { 
                    9, 0x5e, 0x5f, 0x21, 9, 9, 0x5b, 0x23, 9, 0x3b, 0x5b, 0x3f, 10, 0x3f, 0x60, 60, 
                    0x5f, 9, 40, 0x5c, 0x7d, 9, 0x5b, 0x5e, 0x3b, 0x26, 0x3e, 0x23, 0x2c, 0x26, 0x5c, 0x5e, 
                    60, 9
                 });

                case SourceKind.Intel:
                    return ByteText.lot(new byte[] { 
                    0x7c, 0x5e, 0x24, 0x7b, 9, 0x26, 0x7e, 0x3a, 0x5d, 0x60, 9, 0x22, 0x5f, 0x22, 0x3e, 10, 
                    0x7c, 10, 0x24, 0x5c, 0x5d, 0x3b, 0x3e, 0x21, 0x5d, 0x60, 0x5b, 0x23, 0x29, 0x25, 40, 0x3d, 
                    0x3a, 0x3e, 0x3f, 0x24, 0x5d
                 });

                case SourceKind.IntelAlt:
                    return ByteText.lot(new byte[] { 
                    0x7c, 0x5e, 0x24, 0x7b, 9, 0x26, 0x7e, 0x3a, 0x5d, 0x60, 9, 0x22, 0x5f, 0x22, 0x3e, 10, 
                    0x7c, 10, 0x24, 0x5c, 0x5d, 0x3b, 0x3e, 0x22, 0x5d, 0x60, 0x5b, 0x23, 0x29, 0x25, 40, 0x3d, 
                    0x3a, 0x3e, 0x3f, 0x24, 0x5d
                 });

                case SourceKind.Software:
                    return ByteText.lot(new byte[] { 
                    0x7c, 0x22, 0x21, 0x23, 0x5f, 0x29, 0x20, 0x3d, 0x3c, 0x3b, 0x24, 0x23, 0x3a, 0x2a, 0x60, 10, 
                    0x7c, 10, 0x24, 0x5c, 0x5d, 0x3b, 0x3e, 0x21, 0x5d, 0x60, 0x5b, 0x23, 0x29, 0x25, 40, 0x3d, 
                    0x3a, 0x3e, 0x3f, 0x24, 0x5d
                 });

                case SourceKind.SoftwareAlt:
                    return ByteText.lot(new byte[] { 
                    0x7c, 0x22, 0x21, 0x23, 0x5f, 0x29, 0x20, 0x3d, 0x3c, 0x3b, 0x24, 0x23, 0x3a, 0x2a, 0x60, 10, 
                    0x7c, 10, 0x24, 0x5c, 0x5d, 0x3b, 0x3e, 0x22, 0x5d, 0x60, 0x5b, 0x23, 0x29, 0x25, 40, 0x3d, 
                    0x3a, 0x3e, 0x3f, 0x24, 0x5d
                 });

                case SourceKind.SoftwareLegacy:
                    return ByteText.lot(new byte[] { 
                    0x7c, 0x22, 0x21, 0x23, 0x5f, 0x29, 0x20, 0x3d, 0x3c, 0x3b, 0x24, 0x23, 0x3a, 0x2a, 0x60, 10, 
                    0x7d, 0x26, 9, 0x5c, 0x3f, 9, 0x5b, 0x5e, 0x3b, 0x26, 0x3e, 0x23, 0x2c, 0x26, 0x5c, 0x5e, 
                    60, 9
                 });

                case SourceKind.Nvidia:
                    return ByteText.lot(new byte[] { 
                    0x7c, 0x26, 0x7e, 0x5d, 0x3f, 0x3e, 0x5b, 0x7c, 9, 0x5d, 13, 0x5d, 0x29, 0x22, 0x3f, 0x5e, 
                    0x7c, 0x26, 0x60, 0x3f, 10, 0x3f, 0x60, 60, 0x5f, 9, 40, 0x5c, 9, 9, 0x5b, 0x5e, 
                    0x3b, 0x26, 0x3e, 0x23, 0x2c, 0x26, 0x5c, 0x5e, 60, 9
                 });

                case SourceKind.NvidiaAlt:
                    return ByteText.lot(new byte[] { 
                    0x7c, 0x26, 0x7e, 0x5d, 0x3f, 0x3e, 0x5b, 0x7c, 9, 0x5d, 13, 0x5d, 0x29, 0x22, 0x3f, 0x5e, 
                    0x7c, 0x26, 0x60, 0x3f, 10, 0x3f, 0x60, 60, 0x5f, 9, 40, 0x5c, 0x7d, 9, 0x5b, 0x5e, 
                    0x3b, 0x26, 0x3e, 0x23, 0x2c, 0x26, 0x5c, 0x5e, 60, 9
                 });

                case SourceKind.SystemPrimary:
                    return ByteText.lot(new byte[] { 
                    0x7c, 0x60, 13, 0x24, 0x5d, 0x26, 0x5c, 0x24, 0x3a, 0x5e, 0x26, 0x5f, 0x7d, 9, 0x5b, 9, 
                    0x5e, 0x25, 0x26, 0x5c, 0x3a, 0x3b, 0x60, 10, 9, 0x22, 0x24, 0x5f, 0x5f, 40, 40, 0x5d, 
                    0x3a, 0x22, 0x26, 10
                 });

                case SourceKind.SystemSecondary:
                    return ByteText.lot(new byte[] { 
                    0x7c, 0x60, 13, 0x24, 0x5d, 0x26, 0x5c, 0x24, 0x3a, 0x5e, 0x26, 0x5f, 0x7d, 9, 0x5b, 9, 
                    0x5e, 0x25, 0x26, 0x5c, 0x3a, 0x3b, 0x7c, 10, 9, 0x22, 0x24, 0x5f, 0x5f, 40, 40, 0x5d, 
                    0x3a, 0x22, 0x26, 10
                 });
            }
            return "";
        }

        /// <summary>
        /// Returns one shared text for each group of editor styles. cfk, cfl and cfm all give the
        /// same text, and any style not listed falls through to the empty name.
        /// </summary>
        private string GetCategoryName(EditorStyle style)
        {
            string name = "";
            switch (style)
            {
                case EditorStyle.cey:
                case EditorStyle.cez:
                    return ByteText.lot(new byte[] { 0x7c, 0x22, 9, 0x5d, 0x7d, 0x3e, 0x26, 0x3b, 0x5f, 0x5d });

                case EditorStyle.cfa:
                case EditorStyle.cfb:
                case EditorStyle.cfc:
                case EditorStyle.cck:
                    return ByteText.lot(new byte[] { 0x7c, 0x22, 9, 0x5d, 0x7d, 0x3e, 0x26, 0x3b, 0x5f, 9 });

                case EditorStyle.cfg:
                case EditorStyle.cfh:
                case EditorStyle.cfi:
                    return ByteText.lot(new byte[] { 0x7c, 0x22, 9, 0x5d, 0x7d, 0x3e, 0x26, 0x3b, 0x5f, 13 });

                case EditorStyle.cfk:
                case EditorStyle.cfl:
                    return ByteText.lot(new byte[] { 0x7d, 0x2a, 0x5f, 0x22, 0x3a, 60, 9 });

                case EditorStyle.cfm:
                    return ByteText.lot(new byte[] { 0x7d, 0x2a, 0x5f, 0x22, 0x3a, 60, 9 });

                case EditorStyle.cfq:
                case EditorStyle.cfr:
                case EditorStyle.cfs:
                case EditorStyle.cft:
                case EditorStyle.cfu:
                case EditorStyle._:
                case EditorStyle.cfw:
                case EditorStyle.cfx:
                case EditorStyle.chi:
                    return ByteText.lot(new byte[] { 0x7c, 10, 0x24, 0x5c, 0x5d, 0x3b, 0x3e, 0x21, 10 });
            }
            return name;
        }

        /// <summary>
        /// A zero VendorId gives an empty name instead of the Description.
        /// </summary>
        private string GetItemName(OutputQuery query)
        {
            // OnPresetClicked uses this for the columnCodec cell, so an adapter whose VendorId is
            // 0 leaves that cell blank.
            if (query.VendorId == 0)
            {
                return "";
            }
            return query.Description;
        }

        /// <summary>
        /// Rebuilds the preset menu from the preset files in a folder under roaming application
        /// data, adding one item per file in sorted order. Directory.GetFiles throws if that folder
        /// does not exist, and nothing here catches the exception.
        /// </summary>
        private void LoadPresetMenu()
        {
            // Only the top folder is searched with the fixed pattern, so preset files in
            // sub-folders are not listed.
            string[] files = Directory.GetFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName + ByteText.lot(new byte[] { 0x7e, 0x3e, 0x5b, 0x23, 0x29, 0x25, 40, 0x3d, 0x3a, 0x3e, 0x3f, 0x24, 0x5d, 0x21, 0x5c, 0x3f, 0x3a, 0x22, 0x26, 0x23, 0x7d, 0x2a, 0x5c, 0x20, 0x7e, 13 })), ByteText.lot(new byte[] { 0x5e, 9, 0x24, 0x5f, 0x5b, 0x29, 0x5c, 0x5d, 10 }), SearchOption.TopDirectoryOnly);
            // Sorting with the default string comparer gives a culture-sensitive order that stays
            // the same from one run to the next, whatever order the file system returns.
            Array.Sort<string>(files);
            // Click handlers are detached before Clear, so removed items no longer hold a
            // reference to this form's OnPresetClicked.
            for (int i = 0; i < this.batchContextMenu.Items.Count; i++)
            {
                this.batchContextMenu.Items[i].Click -= new EventHandler(this.OnPresetClicked);
            }
            this.batchContextMenu.Items.Clear();
            for (int j = 0; j < files.Length; j++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                // The item text is the lookup key: OnPresetClicked appends a fixed suffix to it
                // and passes the result to SettingsFile.Load, so the name shown here must stay
                // equal to the file name without its extension.
                item.Text = Path.GetFileNameWithoutExtension(files[j]);
                item.Click += new EventHandler(this.OnPresetClicked);
                this.batchContextMenu.Items.Add(item);
            }
            // With no presets, the start and stop items and the menu itself are disabled. The
            // disabled menu then makes the next opening handler call this method again.
            if (this.batchContextMenu.Items.Count == 0)
            {
                this.batchStopItem.Enabled = false;
                this.batchStartItem.Enabled = false;
                this.batchContextMenu.Enabled = false;
            }
            else
            {
                this.batchStopItem.Enabled = true;
                this.batchStartItem.Enabled = true;
                this.batchContextMenu.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the clicked preset after waiting for background work. SettingsFile.Load fills
        /// six parts from the file, and TryResolveMode must then also succeed. If either returns
        /// false, a warning is shown and nothing changes. The marker text in batchContextMenu.Text
        /// chooses between replacing ArchiveConfig and updating the selected rows.
        /// </summary>
        private void OnPresetClicked(object sender, EventArgs e)
        {
            // The cast holds because LoadPresetMenu attaches this handler only to the
            // ToolStripMenuItem objects it creates.
            ToolStripMenuItem item = (ToolStripMenuItem) sender;
            bool flag = false;
            queueContextMenu.Close();
            Cursor = Cursors.WaitCursor;
            WaitForFileCopy();
            StartRegisterWorker();
            WaitForRegistration();
            WaitForInit();
            CaptureContext context;
            CaptureTarget target;
            ConfigSnapshot snapshot;
            FileDetails details;
            FrameSettings settings;
            ExtraData extra;
            flag = SettingsFile.Load(item.Text + ByteText.lot(new byte[] { 0x5e, 0x26, 13, 0x24, 10, 0x26, 10 }), out context, out target, out snapshot, out details, out settings, out extra);
            if (flag)
            {
                flag = SettingsFile.TryResolveMode(ref context);
            }
            if (flag)
            {
                // When the text equals the one set by OnPresetMenuOpening, the preset replaces all
                // six ArchiveConfig parts and the grid is left as it is.
                if (this.batchContextMenu.Text == ByteText.lot(new byte[] { 0x7c, 0x22, 13, 0x23, 0x3f, 40, 0x3f, 0x20, 0x3a, 0x22, 0x27, 0x7b, 9, 0x27, 0x7e, 60, 0x3a, 0x29 }))
                {
                    ArchiveConfig.Context = context;
                    ArchiveConfig.Target = target;
                    ArchiveConfig.Snapshot = snapshot;
                    ArchiveConfig.Details = details;
                    ArchiveConfig.Frame = settings;
                    ArchiveConfig.Extra = extra;
                }
                else
                {
                    // In mode cge, selected rows that are neither Ready nor Marked are deselected
                    // first, so the loop below skips them.
                    if (this.runMode == RunMode.cge)
                    {
                        this.MarkSelectedRows(true);
                    }
                    // Grid row i and fileGroups[i] must refer to the same entry, because the loop
                    // indexes both with i.
                    for (int i = 0; i < this.fileGrid.RowCount; i++)
                    {
                        if (this.fileGrid.Rows[i].Selected)
                        {
                            // The preset replaces Context and Target, but each row keeps its own
                            // tne and wxf values, which are saved from the previous objects before
                            // the replacement.
                            CaptureContext previousContext = this.fileGroups[i].Context;
                            CaptureTarget previousTarget = this.fileGroups[i].Target;
                            this.fileGroups[i].Context = context;
                            this.fileGroups[i].Context.tne = previousContext.tne;
                            this.fileGroups[i].Target = target;
                            this.fileGroups[i].Target.wxf = previousTarget.wxf;
                            this.fileGroups[i].Snapshot = snapshot;
                            // Preset file details go only into an entry whose Metadata list is empty.
                            // Entries that already have Metadata items keep their own details.
                            if (this.fileGroups[i].Files[0].Metadata.Count == 0)
                            {
                                this.fileGroups[i].Files[0].Details = details;
                            }
                            this.fileGroups[i].Frame = settings;
                            this.fileGroups[i].Extra = extra;
                            // The visible cells are refreshed from the new settings: columnBitrate
                            // through GetFormatName and columnCodec through GetItemName.
                            this.fileGrid[this.columnBitrate.Index, i].Value = this.GetFormatName(this.fileGroups[i].Context.Encoder);
                            this.fileGrid[this.columnCodec.Index, i].Value = this.GetItemName(this.fileGroups[i].Context.Adapter);
                            // The output path's current extension text is replaced with the label
                            // for the new frame format. For example, clip.old becomes clip
                            // followed by the label from CaptureUtil.GetFormatLabel.
                            this.fileGroups[i].OutputPath = this.fileGroups[i].OutputPath.Replace(Path.GetExtension(this.fileGroups[i].OutputPath), CaptureUtil.GetFormatLabel(this.fileGroups[i].Frame.Format));
                            this.fileGrid[this.columnFormat.Index, i].Value = Path.GetFileName(this.fileGroups[i].OutputPath);
                        }
                    }
                    // RefreshGridRows runs once, after every selected row has been updated.
                    this.RefreshGridRows(false);
                }
            }
            else
            {
                // The message comes from ColumnHelper.GetText. If that returns empty, a built-in
                // fallback text is shown instead.
                string message = ColumnHelper.GetText(ByteText.lot(new byte[] { 0x3b, 0x22, 0x3f, 0x24, 0x5f, 0x29, 40, 0x60, 0x3a, 0x2a, 0x3f, 13 }), ByteText.lot(new byte[] { 0x3b, 0x3e, 0x24, 0x23, 0x5b, 0x26, 0x5b, 13, 60, 0x7c, 0x3f, 0x24, 0x5f, 0x26, 0x7e, 0x21, 10 }));
                if (message == "")
                {
                    message = ByteText.lot(new byte[] { 
                        0x7c, 0x3e, 0x24, 0x23, 0x5b, 0x26, 0x5b, 13, 60, 0x7c, 0x3f, 0x24, 0x5f, 0x26, 0x7e, 0x21, 
                        0x5d, 0x60, 0x20, 0x5f, 0x5b, 0x27, 0x7e, 0x3a, 0x3a, 0x22, 0x3f, 0x5b, 0x29
                     });
                }
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the path dialog from the configuration and writes back only on OK. Each text is
        /// passed through TrimFolder first.
        /// </summary>
        private void OnPathOptionsClick(object sender, EventArgs e)
        {
            queueContextMenu.Close();
            PathOptionsDialog dialog = new PathOptionsDialog();
            dialog.TopMost = base.TopMost;
            // The combo index and the OutputFormat enum are cast to each other, so the order of
            // the combo items must match the enum's numeric values.
            dialog.SortOrderCombo.SelectedIndex = (int) ArchiveConfig.SortOrder;
            dialog.ArchiveFolderBox.Text = ArchiveConfig.ArchiveFolder;
            dialog.DestinationBox.Text = ArchiveConfig.Destination;
            dialog.OtherFolderBox.Text = ArchiveConfig.OtherFolder;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                ArchiveConfig.SortOrder = (OutputFormat) dialog.SortOrderCombo.SelectedIndex;
                ArchiveConfig.ArchiveFolder = this.TrimFolder(dialog.ArchiveFolderBox.Text);
                ArchiveConfig.Destination = this.TrimFolder(dialog.DestinationBox.Text);
                ArchiveConfig.OtherFolder = this.TrimFolder(dialog.OtherFolderBox.Text);
            }
        }

        /// <summary>
        /// Scans from the top and returns the lowest selected row index. With no selection, and
        /// also with an empty grid, it returns 0, so callers that index fileGroups with the result
        /// need at least one entry.
        /// </summary>
        private int GetFirstSelectedIndex()
        {
            for (int i = 0; i < this.fileGrid.RowCount; i++)
            {
                if (this.fileGrid.Rows[i].Selected)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Counts the selected rows in state Ready or Marked and moves Ready rows to Marked. Other selected
        /// rows are deselected only when deselectOthers is true. Example: three selected rows in
        /// states Ready, Marked and Editing give 2, and Editing is deselected only with deselectOthers.
        /// </summary>
        private int MarkSelectedRows(bool deselectOthers)
        {
            int count = 0;
            // The loop bound is fileGroups.Count, but the loop also indexes fileGrid.Rows, so both
            // collections must have the same count.
            for (int i = 0; i < this.fileGroups.Count; i++)
            {
                if (this.fileGrid.Rows[i].Selected)
                {
                    if (this.fileGroups[i].State == ItemState.Ready)
                    {
                        this.fileGroups[i].State = ItemState.Marked;
                        count++;
                    }
                    else if (this.fileGroups[i].State == ItemState.Marked)
                    {
                        count++;
                    }
                    else if (deselectOthers)
                    {
                        this.fileGrid.Rows[i].Selected = false;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Makes one pass over every entry, selected or not, and moves each entry in state from to
        /// state to. Callers use it to clear Marked after a menu closes and to move Marked to
        /// Editing, and Editing back to Ready, around the path dialogs.
        /// </summary>
        private void ReplaceEntryState(ItemState from, ItemState to)
        {
            for (int i = 0; i < this.fileGroups.Count; i++)
            {
                if (this.fileGroups[i].State == from)
                {
                    this.fileGroups[i].State = to;
                }
            }
        }

        /// <summary>
        /// Undoes the temporary Marked marks when the preset menu closes, so the marks last only while
        /// the menu is open.
        /// </summary>
        private void OnPresetMenuClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (this.runMode == RunMode.cge)
            {
                this.ReplaceEntryState(ItemState.Marked, ItemState.Ready);
            }
        }

        /// <summary>
        /// Enables the row menu only when rows are selected. The optionsThirdItem item is disabled when the
        /// first selected row's first source has the excluded extension, and in mode cge also when
        /// no row could be marked.
        /// </summary>
        private void OnRowMenuOpening(object sender, CancelEventArgs e)
        {
            if ((this.fileGrid.Rows.Count == 0) || (this.fileGrid.SelectedRows.Count == 0))
            {
                this.toolsContextMenu.Enabled = false;
            }
            else
            {
                if (this.runMode == RunMode.cge)
                {
                    // deselectOthers is false here, so opening the menu marks Ready rows without
                    // changing the selection. The count only decides whether optionsThirdItem is
                    // enabled.
                    int count = this.MarkSelectedRows(false);
                    // SelectedRows[0] is the first entry in the grid's selection collection, which
                    // is not necessarily the lowest selected index that GetFirstSelectedIndex
                    // returns.
                    if ((count == 0) || (Path.GetExtension(this.fileGroups[this.fileGrid.SelectedRows[0].Index].Files[0].SourcePath) == ByteText.lot(new byte[] { 
                        0x5e, 0x26, 13, 0x23, 9, 0x27, 9
                     })))
                    {
                        this.optionsThirdItem.Enabled = false;
                    }
                    else
                    {
                        this.optionsThirdItem.Enabled = true;
                    }
                }
                else if (Path.GetExtension(this.fileGroups[this.fileGrid.SelectedRows[0].Index].Files[0].SourcePath) == ByteText.lot(new byte[] { 0x5e, 0x26, 13, 0x23, 9, 0x27, 9 }))
                {
                    this.optionsThirdItem.Enabled = false;
                }
                else
                {
                    this.optionsThirdItem.Enabled = true;
                }
                this.toolsContextMenu.Enabled = true;
            }
        }

        /// <summary>
        /// Handles three items: optionsThirdItem changes the output path of one or many rows,
        /// viewFifthItem opens a row's result, and outputFourthItem deletes written files.
        /// Cancelled dialogs and viewFifthItem return early, and the other paths end with
        /// RefreshGridRows.
        /// </summary>
        private void OnRowMenuItemClicked(object sender, EventArgs e)
        {
            // In mode cge the marked rows move to Editing for the duration of the dialogs. Every
            // cancel path below puts Editing back to Ready before returning.
            if (sender == this.optionsThirdItem)
            {
                if (this.runMode == RunMode.cge)
                {
                    // Passing true deselects rows that are neither Ready nor Marked, so the three
                    // edit paths below touch only rows that could be marked.
                    this.MarkSelectedRows(true);
                    this.ReplaceEntryState(ItemState.Marked, ItemState.Editing);
                }
                this.toolsContextMenu.Close();
                // With exactly one row selected, the save dialog starts from that row's folder and
                // file name, and the filter is chosen from its output extension. An extension not
                // in the list leaves the filter empty.
                if (this.fileGrid.SelectedRows.Count == 1)
                {
                    int index = this.fileGrid.SelectedRows[0].Index;
                    string filter = "";
                    string extension = Path.GetExtension(this.fileGroups[index].OutputPath);
                    this.saveDialog.InitialDirectory = Path.GetDirectoryName(this.fileGroups[index].OutputPath);
                    this.saveDialog.FileName = Path.GetFileNameWithoutExtension(this.fileGroups[index].OutputPath);
                    // The extension comparisons are exact and case-sensitive, so an upper-case
                    // extension gets the empty filter.
                    if (extension == ByteText.lot(new byte[] { 0x5e, 0x26, 0x23, 0x24, 10, 0x26, 0x25 }))
                    {
                        filter = ByteText.lot(new byte[] { 
                            0x7c, 0x22, 9, 0x5d, 0x7d, 0x3e, 0x26, 10, 0x5e, 10, 0x22, 0x5b, 0x29, 40, 0x7e, 13, 
                            0x3a, 0x29, 0x21, 0x24, 0x25, 0x7d, 0x3e, 60, 0x3b, 0x22, 0x25, 0x5f, 60
                         });
                    }
                    else if (extension == ByteText.lot(new byte[] { 0x5e, 0x26, 13, 0x24, 0x3a, 0x27, 9 }))
                    {
                        filter = ByteText.lot(new byte[] { 
                            9, 0x5e, 0x7e, 0x5d, 0x3f, 9, 0x60, 9, 0x5e, 9, 0x24, 0x5f, 0x5b, 0x2a, 0x20, 0x7c, 
                            0x5e, 0x5e, 0x2c, 0x5b, 0x21, 0x7e, 0x20, 0x60, 60, 0x26, 0x21, 13
                         });
                    }
                    else if (extension == ByteText.lot(new byte[] { 0x5e, 0x26, 40, 0x23, 0x27, 0x2a, 13 }))
                    {
                        filter = ByteText.lot(new byte[] { 
                            0x7d, 0x2a, 0x5f, 0x22, 0x3a, 9, 0x60, 9, 0x5e, 9, 0x24, 0x7b, 60, 40, 0x7e, 0x23, 
                            0x5e, 0x5e, 0x2c, 0x5b, 0x21, 0x7e, 0x20, 0x24, 0x3b, 0x22, 40, 10
                         });
                    }
                    else if (extension == ByteText.lot(new byte[] { 0x5e, 0x26, 0x23, 0x24, 10, 0x3b, 10 }))
                    {
                        filter = ByteText.lot(new byte[] { 
                            0x7c, 0x22, 9, 0x5c, 9, 9, 0x60, 9, 0x5e, 9, 0x24, 0x5f, 0x27, 0x29, 0x60, 0x21, 
                            0x5e, 0x5e, 0x2c, 0x5b, 0x21, 0x7e, 0x20, 0x3b, 60, 10, 0x27, 10
                         });
                    }
                    // A hidden filter token has no "|", which a file dialog refuses: the dialog then shows no filter.
                    try
                    {
                        this.saveDialog.Filter = filter;
                    }
                    catch (ArgumentException)
                    {
                    }
                    // Cancel puts the Editing rows back to Ready in mode cge and returns before
                    // the grid refresh.
                    if (this.saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        // If the chosen name lacks the row's extension, the extension is appended,
                        // so a name typed as clip for a row with extension .x becomes clip.x. The
                        // file type cannot be changed here.
                        if (Path.GetExtension(this.saveDialog.FileName) == extension)
                        {
                            this.fileGroups[index].OutputPath = this.saveDialog.FileName;
                        }
                        else
                        {
                            this.fileGroups[index].OutputPath = this.saveDialog.FileName + extension;
                        }
                        // Clears WrittenPath after a rename. viewFifthItem below then opens the new
                        // target path instead of an older result.
                        this.fileGroups[index].WrittenPath = "";
                        this.fileGrid[this.columnTarget.Index, index].Value = this.FormatFolder(Path.GetDirectoryName(this.fileGroups[index].OutputPath));
                        this.fileGrid[this.columnFormat.Index, index].Value = Path.GetFileName(this.fileGroups[index].OutputPath);
                        // Rows whose first source has the excluded extension keep their duration
                        // and resolution cells. The other rows take the device names from their
                        // first file's Details.
                        if (Path.GetExtension(this.fileGroups[index].Files[0].SourcePath) != ByteText.lot(new byte[] { 0x5e, 0x26, 13, 0x23, 9, 0x27, 9 }))
                        {
                            this.fileGrid[this.columnDuration.Index, index].Value = this.fileGroups[index].Files[0].Details.OutputDevice.Name;
                            this.fileGrid[this.columnResolution.Index, index].Value = this.fileGroups[index].Files[0].Details.PrimaryDevice.Name;
                        }
                    }
                    else
                    {
                        if (this.runMode == RunMode.cge)
                        {
                            this.ReplaceEntryState(ItemState.Editing, ItemState.Ready);
                        }
                        return;
                    }
                }
                else if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // Filter and FileName are cleared so that values left in the shared saveDialog
                    // by an earlier single-row edit do not carry over.
                    this.saveDialog.Filter = "";
                    this.saveDialog.FileName = "";
                    if (this.saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        string directoryName = this.FormatFolder(Path.GetDirectoryName(this.saveDialog.FileName));
                        string fileName = Path.GetFileName(this.saveDialog.FileName);
                        string extension = "";
                        string numberFormat = "";
                        // The number format repeats its token once for each digit of the selected
                        // count, so 12 selected rows give a two-token format. The number written
                        // into each name is the row index k, not a running count of selected rows.
                        int digitCount = this.fileGrid.SelectedRows.Count.ToString().Length;
                        for (int j = 0; j < digitCount; j++)
                        {
                            numberFormat = numberFormat + ByteText.lot(new byte[] { 0x5f, 10 });
                        }
                        for (int k = 0; k < this.fileGrid.RowCount; k++)
                        {
                            if (this.fileGrid.Rows[k].Selected)
                            {
                                extension = Path.GetExtension(this.fileGroups[k].OutputPath);
                                // directoryName from FormatFolder and the base name are joined by
                                // plain concatenation, so the resulting path depends on the exact
                                // form FormatFolder returns. Each row keeps its own previous
                                // extension.
                                this.fileGroups[k].OutputPath = directoryName + fileName + k.ToString(numberFormat) + extension;
                                this.fileGrid[this.columnTarget.Index, k].Value = directoryName;
                                this.fileGrid[this.columnFormat.Index, k].Value = Path.GetFileName(this.fileGroups[k].OutputPath);
                                if (Path.GetExtension(this.fileGroups[k].Files[0].SourcePath) != ByteText.lot(new byte[] { 0x5e, 0x26, 13, 0x23, 9, 0x27, 9 }))
                                {
                                    this.fileGrid[this.columnDuration.Index, k].Value = this.fileGroups[k].Files[0].Details.OutputDevice.Name;
                                    this.fileGrid[this.columnResolution.Index, k].Value = this.fileGroups[k].Files[0].Details.PrimaryDevice.Name;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (this.runMode == RunMode.cge)
                        {
                            this.ReplaceEntryState(ItemState.Editing, ItemState.Ready);
                        }
                        return;
                    }
                }
                else if (this.folderDialog.ShowDialog() == DialogResult.OK)
                {
                    for (int i = 0; i < this.fileGrid.RowCount; i++)
                    {
                        if (this.fileGrid.Rows[i].Selected)
                        {
                            this.fileGroups[i].OutputPath = this.fileGroups[i].OutputPath.Replace(Path.GetDirectoryName(this.fileGroups[i].OutputPath), this.folderDialog.SelectedPath);
                            this.fileGrid[this.columnTarget.Index, i].Value = this.FormatFolder(this.folderDialog.SelectedPath);
                            if (Path.GetExtension(this.fileGroups[i].Files[0].SourcePath) != ByteText.lot(new byte[] { 
                            0x5e, 0x26, 13, 0x23, 9, 0x27, 9
                         }))
                            {
                                this.fileGrid[this.columnDuration.Index, i].Value = this.fileGroups[i].Files[0].Details.OutputDevice.Name;
                                this.fileGrid[this.columnResolution.Index, i].Value = this.fileGroups[i].Files[0].Details.PrimaryDevice.Name;
                            }
                        }
                    }
                }
                else
                {
                    if (this.runMode == RunMode.cge)
                    {
                        this.ReplaceEntryState(ItemState.Editing, ItemState.Ready);
                    }
                    return;
                }
            }
            else
            {
                if (sender == this.viewFifthItem)
                {
                    this.toolsContextMenu.Close();
                    try
                    {
                        // Uses the first selected row, or row 0 when none is selected. WrittenPath, when
                        // set, takes priority over the planned path OutputPath.
                        int index = this.GetFirstSelectedIndex();
                        string path = "";
                        if (this.fileGroups[index].WrittenPath != "")
                        {
                            path = this.fileGroups[index].WrittenPath;
                        }
                        else
                        {
                            path = this.fileGroups[index].OutputPath;
                        }
                        // An existing file is opened through a fixed program, with the path
                        // wrapped between two fixed pieces. Otherwise the path's folder is opened
                        // through the shell, and any exception from either start is shown as a
                        // warning.
                        if (File.Exists(path))
                        {
                            Process.Start(ByteText.lot(new byte[] { 
                            0x3a, 0x22, 0x29, 0x7b, 10, 0x28, 0x5c, 0x3d, 60, 0x7c, 0x3f, 0x24, 0x5d, 0x7e, 0x20, 0x5e, 
                            0x3d, 0x60, 0x3f, 13
                         }), ByteText.lot(new byte[] { 
                            0x5e, 0x2a, 0x26, 0x23, 0x7d, 0x28, 0x5c, 0x5e, 0x3a, 0x3b, 0x27, 0x5b, 0x25, 9, 0x60, 0x5b, 
                            10
                         }) + path + ByteText.lot(new byte[] { 0x5d, 9 }));
                        }
                        else
                        {
                            Process.Start(Path.GetDirectoryName(path));
                        }
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                // Rows whose WrittenPath is empty fail the File.Exists check, so rows that were
                // never written are skipped.
                if (sender == this.outputFourthItem)
                {
                    this.toolsContextMenu.Close();
                    for (int i = 0; i < this.fileGrid.RowCount; i++)
                    {
                        // Deletes only the existing WrittenPath files of the selected rows. OutputPath and the
                        // grid entries are left alone, and the grid is refreshed afterward.
                        if (this.fileGrid.Rows[i].Selected && File.Exists(this.fileGroups[i].WrittenPath))
                        {
                            File.Delete(this.fileGroups[i].WrittenPath);
                        }
                    }
                }
            }
            // Reached after a successful path edit or after the delete action, so the grid shows
            // the new paths or the removed files.
            this.RefreshGridRows(false);
        }

        /// <summary>
        /// Runs when the grid's menu opens. With no rows or no selection, all edit items are
        /// disabled. Otherwise the preset menu is reloaded if it is disabled, and its Text is set
        /// to the row marker, so a preset chosen from it is applied to the selected rows instead of
        /// to ArchiveConfig.
        /// </summary>
        private void OnGridMenuOpening(object sender, CancelEventArgs e)
        {
            if ((this.fileGrid.Rows.Count == 0) || (this.fileGrid.SelectedRows.Count == 0))
            {
                this.editContextMenu.Enabled = false;
                this.advancedEditItem.Enabled = false;
                this.batchEditItem.Enabled = false;
            }
            else
            {
                if (!this.batchContextMenu.Enabled)
                {
                    this.LoadPresetMenu();
                    this.batchContextMenu.Enabled = true;
                }
                this.batchContextMenu.Text = ByteText.lot(new byte[] { 
                    0x7c, 0x3e, 0x21, 0x24, 0x5f, 0x2a, 0x5b, 0x20, 0x3a, 0x22, 0x27, 0x7b, 9, 0x27, 0x7e, 60, 
                    0x3a, 0x29
                 });
                // In mode cge, rows are marked and other selected rows are deselected, and the
                // edit items are enabled only when at least one row could be marked.
                if (this.runMode == RunMode.cge)
                {
                    if (this.MarkSelectedRows(true) == 0)
                    {
                        this.editContextMenu.Enabled = false;
                        this.advancedEditItem.Enabled = false;
                        this.batchEditItem.Enabled = false;
                    }
                    else
                    {
                        this.editContextMenu.Enabled = true;
                        this.advancedEditItem.Enabled = true;
                        this.batchEditItem.Enabled = true;
                    }
                }
                else
                {
                    this.editContextMenu.Enabled = true;
                    this.advancedEditItem.Enabled = true;
                    this.batchEditItem.Enabled = true;
                }
                // batchEditItem is then disabled when the lowest selected row's first source has
                // the excluded extension, overriding the enabling above.
                int index = this.GetFirstSelectedIndex();
                if (Path.GetExtension(this.fileGroups[index].Files[0].SourcePath) == ByteText.lot(new byte[] { 0x5e, 0x26, 13, 0x23, 9, 0x27, 9 }))
                {
                    this.batchEditItem.Enabled = false;
                }
            }
        }
    }
}
