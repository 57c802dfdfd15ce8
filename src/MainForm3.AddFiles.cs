/*
 * Turns menu choices, a timed scan of a watched folder and one fixed bundled file into rows of the
 * conversion list, and starts certain files either directly or through a helper instance of the
 * program. Every caller reaches AddFiles while holding syncLock. AddFiles drops ignored extensions
 * and, when idle, clears finished rows. It then resolves a destination, sorts the paths and
 * appends one CounterEntry to fileGroups with a matching grid row, so fileGroups and fileGrid rows
 * must stay index-aligned. TryHandleSpecialFiles can take over a selection before it is added.
 * BuildScript and ReadScript are the two ends of the text passed to the helper.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm3 : Form
    {
        /// <summary>
        /// Handles the four footer and report menu items by comparing sender against each item
        /// field. The wait cursor is set first and restored at the end on every branch, including
        /// after a caught exception or a cancelled dialog.
        /// </summary>
        private void OnMenuItemClick(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            fileGrid.ClearSelection();
            this.Update();

            if (sender == footerSecondItem)
            {
                // The chosen folder is first offered to TryHandleSpecialFiles as a single path.
                // Only when that returns false are its top-level files, matched by a fixed pattern
                // and passed through FilterFiles, added. Any exception from either step ends in an
                // error box instead of escaping the event handler.
                folderDialog.ShowNewFolderButton = false;
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    this.Update();
                    try
                    {
                        if (TryHandleSpecialFiles(new string[] { folderDialog.SelectedPath }) == false)
                        {
                            string[] files = FilterFiles(Directory.GetFiles(folderDialog.SelectedPath, ByteText.Decode(new byte[] { 94, 9, 36, 91, 33 }), SearchOption.TopDirectoryOnly));
                            if (files != null && files.Length > 0)
                            {
                                // AddFiles changes fileGroups and the grid, which the watch timer
                                // also changes, so both paths take syncLock first.
                                lock (syncLock)
                                {
                                    Cursor = Cursors.WaitCursor;
                                    AddFiles(files, "", null);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (sender == footerFirstItem)
            {
                // An empty lastDirectory leaves the dialog's own starting folder in place.
                // AddFiles updates it from the last added file.
                if (lastDirectory != "") { fileChooser.InitialDirectory = lastDirectory; }
                // A hidden filter token has no "|", which a file dialog refuses: the dialog then shows no filter.
                try
                {
                    fileChooser.Filter = ByteText.Decode(new byte[] { 9, 94, 35, 95, 37, 9, 91, 95, 59, 94, 35, 95, 125, 41, 38, 9, 94, 9, 36, 91, 33, 125, 126, 41, 94, 9, 36, 91, 33 });
                }
                catch (ArgumentException)
                {
                }

                if (fileChooser.ShowDialog() == DialogResult.OK)
                {
                    this.Update();
                    string[] files = FilterFiles(fileChooser.FileNames);
                    if (files != null && files.Length > 0)
                    {
                        // Special handling runs on the filtered list. When it returns true,
                        // nothing is added to the list.
                        if (TryHandleSpecialFiles(files) == false)
                        {
                            lock (syncLock)
                            {
                                Cursor = Cursors.WaitCursor;
                                AddFiles(fileChooser.FileNames, "", null);
                            }
                        }
                    }
                }
            }
            else if (sender == reportItem)
            {
                // A checked item means watching is on. Turning it off stops the timer and empties
                // KnownFiles, so every file still in the folder counts as new when watching starts
                // again.
                if (reportItem.Checked == true)
                {
                    statusTimer.Stop();
                    reportItem.Checked = false;
                    currentWorker.KnownFiles.Clear();
                }
                else
                {
                    this.Update();
                    // The dialog edits currentWorker and then the settings in ArchiveConfig. On
                    // OK, those settings are copied onto the worker so that later watched files
                    // use them rather than later changes to ArchiveConfig.
                    SettingsDialog dialog = new SettingsDialog(currentWorker) { TopMost = TopMost };
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        currentWorker.WatchFolder = AppendSeparator(currentWorker.WatchFolder);
                        currentWorker.Destination = MainForm3.ArchiveConfig.Destination;
                        // With no configured destination, output goes to a fixed subfolder of the
                        // watch folder.
                        if (currentWorker.Destination == "")
                        {
                            currentWorker.Destination = Path.Combine(currentWorker.WatchFolder, ByteText.Decode(new byte[] { 9, 59, 36, 35, 41, 42, 32, 94, 60, 124, 39, 95, 125, 38, 10 }));
                        }
                        currentWorker.Context = MainForm3.ArchiveConfig.Context;
                        currentWorker.Target = MainForm3.ArchiveConfig.Target;
                        currentWorker.Snapshot = MainForm3.ArchiveConfig.Snapshot;
                        currentWorker.Details = MainForm3.ArchiveConfig.Details;
                        currentWorker.Frame = MainForm3.ArchiveConfig.Frame;
                        currentWorker.Extra = MainForm3.ArchiveConfig.Extra;
                        reportItem.Checked = true;
                        // The scan period comes from the worker's own Interval, so it is set
                        // before every start.
                        statusTimer.Interval = currentWorker.Interval;
                        statusTimer.Start();
                    }
                }
            }
            else if (sender == footerThirdItem)
            {
                lock (syncLock)
                {
                    Cursor = Cursors.WaitCursor;
                    // Adds one fixed file from the program's startup folder. RunLockedRefresh runs
                    // only when that file is the sole group in the list.
                    AddFiles(new string[] { Path.Combine(Application.StartupPath, ByteText.Decode(new byte[] { 9, 59, 13, 36, 10, 42, 92, 34, 60, 124, 63, 63, 41, 37, 126, 93, 59, 93 })) }, "", null);
                    if (fileGroups.Count == 1) { RunLockedRefresh(null, null); }
                }
            }

            this.Cursor = Cursors.Default;
            fileGrid.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Periodic scan of the watch folder. It does nothing while the folder is missing or while
        /// a run is Active or Paused, so files that arrive then are picked up on a later tick.
        /// </summary>
        private void OnWatchTimerTick(object sender, EventArgs e)
        {
            if (Directory.Exists(currentWorker.WatchFolder) == false) { return; }
            if (runMode == MainForm3.RunMode.Active || runMode == MainForm3.RunMode.Paused) { return; }

            string[] files = null;

            if (currentWorker.IncludeSubfolders)
            {
                files = FilterFiles(Directory.GetFiles(currentWorker.WatchFolder, ByteText.Decode(new byte[] { 94, 9, 36, 91, 33 }), SearchOption.AllDirectories));
            }
            else
            {
                files = FilterFiles(Directory.GetFiles(currentWorker.WatchFolder, ByteText.Decode(new byte[] { 94, 9, 36, 91, 33 }), SearchOption.TopDirectoryOnly));
            }

            // FilterFiles may return null, which ends the tick with nothing added.
            if (files == null) { return; }

            int added = 0;

            lock (syncLock)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    // Skips paths that contain either of two fixed substrings and paths already
                    // recorded in KnownFiles. The KnownFiles check is what stops one file being
                    // queued again on each tick.
                    if (files[i].Contains(ByteText.Decode(new byte[] { 126, 42, 96, 35, 44, 40, 32, 35, 94, 37 })) == false &&
                        files[i].Contains(ByteText.Decode(new byte[] { 126, 62, 96, 35, 44, 40, 32, 35, 58, 34, 38, 123, 9, 38, 126, 93, 126, 13 })) == false &&
                        currentWorker.KnownFiles.Contains(files[i]) == false)            // Already added ?
                    {
                        FileStream stream = null;

                        try
                        {
                            // File.Open with only a mode asks for read and write access with no
                            // sharing. A file that another process still holds open therefore
                            // throws, is skipped by the catch, and stays out of KnownFiles, so it
                            // is tried again on the next tick.
                            stream = File.Open(files[i], FileMode.Open);
                            stream.Close();
                            stream = null;

                            // The path is recorded before AddFiles runs. If AddFiles throws, the
                            // catch skips to the next file but the path stays known and is not
                            // retried.
                            currentWorker.KnownFiles.Add(files[i]);
                            // The fixed destination string is the marker that AddFiles compares
                            // against to switch to the watch folder's destination and settings.
                            AddFiles(new string[] { files[i] }, ByteText.Decode(new byte[] { 61, 62, 92, 94, 60, 46, 10 }), null);
                            added++;
                        }
                        catch
                        {
                            continue;
                        }
                        finally
                        {
                            if (stream != null)
                            {
                                stream.Close();
                            }
                        }
                    }
                }

                // Calls ToggleMonitoring only when this tick added at least one file, the grid is
                // not empty and no run is in progress.
                if (added > 0 && fileGrid.RowCount > 0 && runMode == MainForm3.RunMode.Idle) { ToggleMonitoring(); }
            }
        }

        /// <summary>
        /// Appends one list entry per accepted path. destination is either an empty string (use
        /// config or source folder), the watch-folder marker, or a folder. settings is either null
        /// or six objects in this order: Context, Target, Snapshot, Details, Frame, Extra. Every
        /// caller in this file holds syncLock.
        /// </summary>
        private void AddFiles(string[] paths, string destination, object[] settings)
        {
            // Excludes unsupported files
            string[] accepted = FilterIgnoredPaths(paths);
            // FilterIgnoredPaths returns null rather than an empty array when nothing is kept,
            // hence both checks.
            if (accepted == null || accepted.Length == 0) { return; }

            // These four waits run in this order before any list state is touched.
            WaitForFileCopy();
            StartRegisterWorker();
            WaitForRegistration();
            WaitForInit();

            // Watched folder items use the watched folder's settings
            bool fromWatchFolder = false;
            if (destination == ByteText.Decode(new byte[] { 61, 62, 92, 94, 60, 46, 10 }))
            {
                destination = currentWorker.Destination;
                fromWatchFolder = true;
            }

            // While idle, a manual add first removes completed and failed entries. Each one is
            // marked by blanking its first file's SourcePath, and its grid row is collected by the
            // same index h. This works only while fileGroups and rows line up.
            if (fromWatchFolder == false && runMode == MainForm3.RunMode.Idle)
            {
                List<DataGridViewRow> finishedRows = new List<DataGridViewRow>();
                for (int h = 0; h < fileGroups.Count; h++)
                {
                    if (fileGroups[h].State == MainForm3.ItemState.Completed || fileGroups[h].State == MainForm3.ItemState.Failed)
                    {
                        fileGroups[h].Files[0].SourcePath = "";
                        finishedRows.Add(fileGrid.Rows[h]);
                    }
                }

                // Removes every marked group. h-- makes the loop look at the element that moved
                // into the freed slot. Any group whose first SourcePath was already empty is
                // removed as well.
                for (int h = 0; h < fileGroups.Count; h++)
                {
                    if (fileGroups[h].Files[0].SourcePath == "")
                    {
                        fileGroups.RemoveAt(h);
                        h--;
                    }
                }

                // Rows are removed by reference after the groups, so the indices collected above
                // stay valid while they are being gathered.
                for (int h = 0; h < finishedRows.Count; h++)
                {
                    fileGrid.Rows.Remove(finishedRows[h]);
                }

                fileGrid.ClearSelection();
            }

            // Destination parameter exists in the configuration file ?
            if (destination == "" && MainForm3.ArchiveConfig.Destination != "")
            {
                char[] invalidChars = Path.GetInvalidPathChars();
                // A configured destination with invalid path characters is skipped and leaves
                // destination empty, which leads to the warning below.
                if (MainForm3.ArchiveConfig.Destination.LastIndexOfAny(invalidChars) < 0)
                {
                    try
                    {
                        // A relative configured destination is resolved against the folder of the
                        // first accepted file, as NormalizePath returns it. An absolute one
                        // replaces that base.
                        Uri getDest = new Uri(new Uri(NormalizePath(Path.GetDirectoryName(accepted[0]))), MainForm3.ArchiveConfig.Destination);     // Convert to full URI (if any)
                        destination = NormalizePath(getDest.LocalPath);        // Normalise path
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // An empty destination here means resolving failed. The warning text comes from
                // ColumnHelper, with a built-in fallback when it returns an empty string, and
                // nothing is added.
                if (destination == "")
                {
                    string message = ColumnHelper.GetText(ByteText.Decode(new byte[] { 59, 34, 63, 36, 95, 41, 40, 96, 58, 42, 63, 13 }), ByteText.Decode(new byte[] { 60, 96, 13, 36, 9, 39, 10 }));
                    if (message == "") { message = ByteText.Decode(new byte[] { 124, 94, 36, 123, 58, 37, 126, 58, 59, 94, 63, 91, 10, 41, 92, 96, 60, 62, 33, 91, 41 }); }
                    MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Adding in
            int firstRow = fileGrid.RowCount;
            string extension = "";
            // The output extension comes from the frame format of the same source that supplies
            // each entry's settings below.
            if (fromWatchFolder) { extension = CaptureUtil.GetFormatLabel(currentWorker.Frame.Format); }
            else if (settings != null) { extension = CaptureUtil.GetFormatLabel(((FrameSettings)settings[4]).Format); }
            else { extension = CaptureUtil.GetFormatLabel(MainForm3.ArchiveConfig.Frame.Format); }
            string[] sorted = new string[accepted.Length];

            // A SortOrder value that matches no case leaves sorted as an array of nulls.
            switch (MainForm3.ArchiveConfig.SortOrder)
            {
                case MainForm3.OutputFormat.NameAscending:
                {
                    sorted = accepted.OrderBy(u => u).ToArray();
                    break;
                }

                case MainForm3.OutputFormat.NameDescending:
                {
                    sorted = accepted.OrderByDescending(u => u).ToArray();
                    break;
                }

                case MainForm3.OutputFormat.CreatedAscending:
                case MainForm3.OutputFormat.CreatedDescending:
                {
                    string[] keyed = new string[accepted.Length];
                    // Each key is the formatted creation ticks followed by the path, so sorting
                    // the strings sorts by time whenever the tick prefixes have equal width. Equal
                    // times fall back to path order.
                    for (int m = 0; m < accepted.Length; m++) { keyed[m] = File.GetCreationTime(accepted[m]).Ticks.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 92, 10, 58, 96, 13, 95, 10, 37, 92, 10, 58, 96, 13, 95, 10, 37, 92, 10, 58, 96, 13, 95, 10, 37, 92, 10, 58, 96, 13, 10 })) + accepted[m]; }

                    if (MainForm3.ArchiveConfig.SortOrder == MainForm3.OutputFormat.CreatedAscending)
                    {
                        sorted = keyed.OrderBy(t => t).ToArray();
                    }
                    else
                    {
                        sorted = keyed.OrderByDescending(t => t).ToArray();
                    }

                    // Drops the first 20 characters. This relies on the formatted tick prefix
                    // being exactly 20 characters, for example a 20-character prefix followed by
                    // C:\a.avi comes back as C:\a.avi.
                    for (int n = 0; n < sorted.Length; n++) { sorted[n] = sorted[n].Substring(20); }
                    break;
                }

                case MainForm3.OutputFormat.ModifiedAscending:
                case MainForm3.OutputFormat.ModifiedDescending:
                {
                    string[] keyed = new string[accepted.Length];
                    // Same keyed sort as the creation-time case, using the last write time.
                    for (int m = 0; m < accepted.Length; m++) { keyed[m] = File.GetLastWriteTime(accepted[m]).Ticks.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 92, 10, 58, 96, 13, 95, 10, 37, 92, 10, 58, 96, 13, 95, 10, 37, 92, 10, 58, 96, 13, 95, 10, 37, 92, 10, 58, 96, 13, 10 })) + accepted[m]; }

                    if (MainForm3.ArchiveConfig.SortOrder == MainForm3.OutputFormat.ModifiedAscending)
                    {
                        sorted = keyed.OrderBy(t => t).ToArray();
                    }
                    else
                    {
                        sorted = keyed.OrderByDescending(t => t).ToArray();
                    }

                    for (int n = 0; n < sorted.Length; n++) { sorted[n] = sorted[n].Substring(20); }
                    break;
                }
            }

            // Each path gets its own CounterEntry that holds a single FileEntry with empty
            // metadata and blocks and one zero range (Position 0, Count 0).
            for (int index = 0; index < sorted.Length; index++)
            {
                CounterEntry entry = new CounterEntry();
                FileEntry dlg = new FileEntry();
                dlg.SourcePath = sorted[index];
                dlg.Metadata = new List<FileMetadata.MetadataEntry>();
                dlg.Blocks = new List<byte[]>();
                dlg.Ranges = new List<FieldPair>();
                FieldPair range = new FieldPair();
                range.Position = 0;
                range.Count = 0;
                dlg.Ranges.Add(range);
                entry.Files = new List<FileEntry>();
                entry.Files.Add(dlg);
                entry.Handle = IntPtr.Zero;

                if (fromWatchFolder)     // Same as watched folder
                {
                    entry.Context = currentWorker.Context;
                    entry.Target = currentWorker.Target;
                    entry.Snapshot = currentWorker.Snapshot;
                    entry.Frame = currentWorker.Frame;
                    entry.Extra = currentWorker.Extra;
                    dlg.Details = currentWorker.Details;
                }
                else if (settings != null)
                {
                    entry.Context = (CaptureContext)settings[0];
                    entry.Target = (CaptureTarget)settings[1];
                    entry.Snapshot = (ConfigSnapshot)settings[2];
                    entry.Frame = (FrameSettings)settings[4];
                    entry.Extra = (ExtraData)settings[5];
                    dlg.Details = (FileDetails)settings[3];
                }
                else
                {
                    entry.Context = MainForm3.ArchiveConfig.Context;
                    entry.Target = MainForm3.ArchiveConfig.Target;
                    entry.Snapshot = MainForm3.ArchiveConfig.Snapshot;
                    entry.Frame = MainForm3.ArchiveConfig.Frame;
                    entry.Extra = MainForm3.ArchiveConfig.Extra;
                    dlg.Details = MainForm3.ArchiveConfig.Details;
                }

                // With no destination, the output sits beside the source under the new extension:
                // C:\v\clip.mov with extension label .mp4 gives C:\v\clip.mp4, if NormalizePath
                // keeps the folder as is.
                if (destination == "") { entry.OutputPath = Path.Combine(NormalizePath(Path.GetDirectoryName(sorted[index])), Path.GetFileNameWithoutExtension(sorted[index]) + extension); }
                else if (fromWatchFolder == true && currentWorker.KeepStructure == true)
                {
                    // Watched folder - renaming pattern : Replace the source path with an empty string
                    // (the folder with its separator, as WatchFolder ends in one)
                    entry.OutputPath = AppendSeparator(Path.GetDirectoryName(dlg.SourcePath)).Replace(currentWorker.WatchFolder, "");

                    // Then append the result with the destination folder
                    entry.OutputPath = Path.Combine(new string[] { AppendSeparator(destination) + entry.OutputPath });

                    // Add filename to path
                    entry.OutputPath = Path.Combine(entry.OutputPath, Path.GetFileNameWithoutExtension(sorted[index]) + extension);
                }
                else
                {
                    entry.OutputPath = Path.Combine(destination, Path.GetFileNameWithoutExtension(sorted[index]) + extension);
                }

                entry.StatusText = "";
                entry.State = MainForm3.ItemState.Pending;
                fileGroups.Add(entry);
                // The group is added before its row, at the same position, which keeps index +
                // firstRow pointing at this entry's row.
                fileGrid.Rows.Add(1);

                fileGrid[columnSource.Index, index + firstRow].Value = Path.GetFileName(sorted[index]);
                fileGrid[columnTarget.Index, index + firstRow].Value = destination;
                fileGrid[columnFormat.Index, index + firstRow].Value = Path.GetFileName(entry.OutputPath);

                // For sources with this one exact extension (compared case-sensitively), the
                // device columns stay empty and lastDirectory is not updated.
                if (Path.GetExtension(dlg.SourcePath) == ByteText.Decode(new byte[] { 94, 38, 13, 35, 9, 39, 9 }))
                {
                    fileGrid[columnDuration.Index, index + firstRow].Value = "";
                    fileGrid[columnResolution.Index, index + firstRow].Value = "";
                    fileGrid[columnSelected.Index, index + firstRow].Value = CheckState.Unchecked;
                }
                else
                {
                    fileGrid[columnDuration.Index, index + firstRow].Value = entry.Files[0].Details.OutputDevice.Name;
                    fileGrid[columnResolution.Index, index + firstRow].Value = entry.Files[0].Details.PrimaryDevice.Name;

                    // Trimmed entries show the check box as Indeterminate. All other entries start
                    // Unchecked.
                    if (entry.Files[0].Details.IsTrimmed)
                    {
                        fileGrid[columnSelected.Index, index + firstRow].Value = CheckState.Indeterminate;
                    }
                    else
                    {
                        fileGrid[columnSelected.Index, index + firstRow].Value = CheckState.Unchecked;
                    }

                    lastDirectory = Path.GetDirectoryName(sorted[index]);
                }

                fileGrid[columnBitrate.Index, index + firstRow].Value = GetFormatName(entry.Context.Encoder);
                fileGrid[columnCodec.Index, index + firstRow].Value = GetItemName(entry.Context.Adapter);
                fileGrid[columnMessage.Index, index + firstRow].Value = "";
                fileGrid[columnFrameRate.Index, index + firstRow].Value = "";
                fileGrid[columnProgress.Index, index + firstRow].Value = "";
                // The progress column starts at -1 for entries that have not started yet.
                fileGrid[progressGridModel.Index, index + firstRow].Value = -1;

                fileGrid.Rows[index + firstRow].Selected = true;
            }

            // Scrolls to the first new row only when rows existed before this call.
            if (firstRow > 0) { fileGrid.FirstDisplayedScrollingRowIndex = firstRow; }

            if (fileGroups.Count > 0)
            {
                // The action button is enabled when HasFilteredFile is true; otherwise it is
                // hidden and disabled.
                if (HasFilteredFile()) { actionButton.Enabled = true; }
                else { actionButton.Visible = false; actionButton.Enabled = false; }
            }

            // The bottom panel is enabled only when no run is active.
            if (runMode == MainForm3.RunMode.Idle) { bottomPanel.Enabled = true; }
        }

        // Excludes unsupported files
        private string[] FilterIgnoredPaths(string[] paths)
        {
            string[] result = null;
            List<string> kept = new List<string>();

            // Keeps input order. A null paths array throws here.
            for (int i = 0; i < paths.Length; i++)
            {
                if (IsIgnoredExtension(paths[i]) == false)
                {
                    kept.Add(paths[i]);
                }
            }

            if (kept.Count > 0)
            {
                result = new string[kept.Count];
                for (int j = 0; j < kept.Count; j++) { result[j] = kept[j]; }
            }

            return result;
        }

        /// <summary>
        /// Compares the lowercased extension with fourteen fixed values. Several of them are also
        /// the extensions that TryHandleSpecialFiles looks for, so those files never reach the list
        /// through AddFiles.
        /// </summary>
        private bool IsIgnoredExtension(string path)
        {
            string extension = Path.GetExtension(path).ToLower();

            if (extension == ByteText.Decode(new byte[] { 94, 38, 63, 36, 13, 38, 9 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 38, 39, 36, 93, 40, 10 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 38, 39, 123, 13, 42, 10 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 38, 63, 95, 44, 37, 37 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 38, 41, 95, 39, 40, 10 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 38, 37, 95, 9, 38, 13 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 38, 38, 95, 125, 38, 37 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 38, 33, 35, 41, 38, 13 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 38, 63, 36, 93, 41, 13 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 38, 42, 95, 63, 41, 10 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 38, 38, 95, 91, 41, 13 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 38, 35, 123, 33, 39, 10 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 37, 40, 36, 33 })) { return true; }
            if (extension == ByteText.Decode(new byte[] { 94, 38, 35, 123, 60, 39, 9 })) { return true; }
            return false;
        }

        /// <summary>
        /// Launches the files, through the elevated helper where Windows asks for elevation. The
        /// package start (LaunchAndClose) and the elevated helper itself call it from
        /// Program.Main; elevated says that this is the helper, which launches them directly.
        /// </summary>
        internal static void LaunchFiles(string[] files, bool flag, bool elevated)
        {
            try
            {
                // The helper route is taken only when this is not already the helper, the OS major
                // version is 6 or later and ErrorFormatter reports UAC on. The helper's exit code
                // is not read here.
                if (!elevated && Environment.OSVersion.Version.Major >= 6 && ErrorFormatter.IsUacEnabled() == true)
                {
                    RunElevatedScript(BuildScript(files, flag));
                }
                else
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        // Only files whose lowercased extension matches one of two fixed values
                        // are started. All others are skipped.
                        string extension = Path.GetExtension(files[i].ToLower());

                        if (extension == ByteText.Decode(new byte[] { 94, 38, 63, 95, 37, 40, 10 }) || extension == ByteText.Decode(new byte[] { 94, 38, 13, 36, 13 }))
                        {
                            Process process = null;

                            // flag chooses a different fixed argument prefix before the file path.
                            // The program name and the trailing piece are the same either way.
                            if (flag == true)
                            {
                                process = Process.Start(ByteText.Decode(new byte[] { 60, 124, 63, 35, 60, 41, 40, 35, 60, 9, 38, 32, 93 }), ByteText.Decode(new byte[] { 93, 9 }) + files[i] + ByteText.Decode(new byte[] { 93, 9 }));
                            }
                            else
                            {
                                process = Process.Start(ByteText.Decode(new byte[] { 60, 124, 63, 35, 60, 41, 40, 35, 60, 9, 38, 32, 93 }), ByteText.Decode(new byte[] { 94, 42, 39, 63, 10, 9, 13 }) + files[i] + ByteText.Decode(new byte[] { 93, 9 }));
                            }

                            // Files are started one at a time, each waited on to exit. An
                            // exception stops the remaining files and is shown in an error box.
                            process.WaitForExit();
                            process.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The pieces around the flag and around each file in the elevated helper's script.
        /// </summary>
        private static readonly string ScriptFlagStart = ByteText.Decode(new byte[] { 123, 62, 33, 36, 95, 33, 32, 94, 58, 42, 33, 36, 95, 42, 92, 94, 60, 9, 46, 10 });
        /// <summary>
        /// ReadScript finds the end pieces by searching forward from the start pieces, so a value
        /// must not contain its end piece. File paths are XML-escaped before being wrapped.
        /// </summary>
        private static readonly string ScriptFlagEnd = ByteText.Decode(new byte[] { 123, 13, 36, 35, 63, 41, 39, 63, 58, 34, 32, 35, 63, 41, 40, 33, 58, 34, 38, 92, 41 });
        private static readonly string ScriptFileStart = ByteText.Decode(new byte[] { 123, 62, 63, 95, 37, 40, 96, 44, 10 });
        private static readonly string ScriptFileEnd = ByteText.Decode(new byte[] { 123, 13, 36, 35, 9, 40, 92, 58, 123, 37 });

        /// <summary>
        /// The script that RunElevatedScript hands the elevated helper: the flag and each file
        /// between the pieces that ReadScript takes them out by.
        /// </summary>
        private static string BuildScript(string[] files, bool flag)
        {
            // Fixed header pieces are written first, then the flag, then each file, then fixed
            // trailer pieces. The order matters because ReadScript searches for the files only
            // after the flag.
            StringBuilder builder = new StringBuilder();

            builder.Append(ByteText.Decode(new byte[] { 123, 13, 46, 36, 13, 40, 126, 58, 93, 96, 40, 95, 125, 41, 32, 32, 59, 94, 36, 35, 41, 61, 124, 91, 95, 93, 36, 92, 10, 9, 62, 46, 123, 37 }));
            builder.Append(ByteText.Decode(new byte[] { 123, 62, 62, 35, 44, 40, 32, 95, 59, 94, 32, 36, 125, 41, 32, 96, 60, 62, 33, 35, 44, 40, 62, 44, 10 }));
            // A bool becomes True or False here, which bool.TryParse in ReadScript reads back.
            builder.Append(ScriptFlagStart + flag + ScriptFlagEnd);
            builder.Append(ByteText.Decode(new byte[] { 123, 62, 38, 95, 125, 38, 39, 93, 59, 62, 35, 93, 37, 39, 126, 32, 60, 13, 46, 10 }));

            for (int i = 0; i < files.Length; i++)
            {
                builder.Append(ScriptFileStart + ErrorFormatter.EscapeXml(files[i]) + ScriptFileEnd);
            }

            builder.Append(ByteText.Decode(new byte[] { 123, 13, 36, 36, 93, 38, 126, 123, 9, 62, 35, 95, 37, 32, 92, 124, 60, 59, 39, 92, 41 }));
            builder.Append(ByteText.Decode(new byte[] { 123, 13, 36, 35, 95, 40, 40, 60, 58, 38, 33, 35, 60, 42, 126, 63, 58, 94, 39, 95, 63, 40, 40, 60, 123, 37 }));

            return builder.ToString();
        }

        /// <summary>
        /// Takes the flag and the files back out of a script that BuildScript built, by the
        /// pieces it puts around them; null when the script holds no flag.
        /// </summary>
        internal static string[] ReadScript(string script, out bool flag)
        {
            flag = false;
            // The flag's end piece is searched from the start piece's index, so the first end
            // piece after it bounds the flag text. For text True between the pieces, flag is true.
            int start = script.IndexOf(ScriptFlagStart, StringComparison.Ordinal);
            int end = start < 0 ? -1 : script.IndexOf(ScriptFlagEnd, start, StringComparison.Ordinal);
            // A missing piece or text that does not parse as a bool returns null and leaves flag
            // false.
            if (end < 0 || !bool.TryParse(script.Substring(start + ScriptFlagStart.Length, end - start - ScriptFlagStart.Length), out flag))
            {
                return null;
            }
            List<string> found = new List<string>();
            // Each search for the next file piece starts at the previous end index. A start piece
            // without its end piece stops the loop, keeping the files found so far. With no file
            // pieces the result is an empty array, not null.
            for (start = script.IndexOf(ScriptFileStart, end, StringComparison.Ordinal); start >= 0; start = script.IndexOf(ScriptFileStart, end, StringComparison.Ordinal))
            {
                end = script.IndexOf(ScriptFileEnd, start, StringComparison.Ordinal);
                if (end < 0)
                {
                    break;
                }
                // The files were escaped for XML (ErrorFormatter.EscapeXml); the entities go back.
                found.Add(WebUtility.HtmlDecode(script.Substring(start + ScriptFileStart.Length, end - start - ScriptFileStart.Length)));
            }
            return found.ToArray();
        }

        /// <summary>
        /// Passes the script to a helper instance of this executable and returns its exit code, or
        /// -1 on any exception.
        /// </summary>
        private static int RunElevatedScript(string script)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            Process process = null;
            IntPtr window = IntPtr.Zero;
            NativeMessage message = new NativeMessage();
            message.DataId = IntPtr.Zero;
            message.DataPointer = IntPtr.Zero;
            NativeDefinitions.NativeCounter header = new NativeDefinitions.NativeCounter();
            byte[] data = null;

            try
            {
                // The buffer is the header followed by the UTF-16 bytes of the script. For a
                // 10-character script, header.Value is 20 and DataSize is the header size plus 20.
                data = Encoding.Unicode.GetBytes(script);
                header.Value = data.Length;
                message.DataSize = (uint)(Marshal.SizeOf(header) + header.Value);
                message.DataPointer = Marshal.AllocHGlobal((int)message.DataSize);
                Marshal.StructureToPtr(header, message.DataPointer, false);
                int offset = Marshal.SizeOf(header);
                // Bytes are copied one at a time just after the header, starting at the header's
                // size.
                for (int i = 0; i < data.Length; i++) { Marshal.WriteByte(message.DataPointer, offset, data[i]); offset++; }
                startInfo.WorkingDirectory = Environment.CurrentDirectory;
                startInfo.FileName = ErrorFormatter.GetExecutablePath();
                // Starts the same executable with a fixed argument and verb, from the current
                // working directory.
                startInfo.Arguments = ByteText.Decode(new byte[] { 94, 42, 13, 35, 9, 40, 9 });
                startInfo.Verb = ByteText.Decode(new byte[] { 60, 124, 39, 35, 41, 37, 126, 32, 10 });
                process = Process.Start(startInfo);

                // Checks every 100 ms for the helper's window, found by product name plus a fixed
                // suffix. The loop ends when the window appears or the process has exited.
                while (true)
                {
                    // Search the helper window in 100 ms intervals
                    window = TimeSource.FindWindow(null, Application.ProductName + ByteText.Decode(new byte[] { 93, 96, 10, 35, 9, 40, 9 }));
                    if (window != IntPtr.Zero || process.HasExited == true) { break; }
                    Thread.Sleep(100);
                }

                if (process.HasExited == false)
                {
                    // Sends message 74 with the native message struct that points at the buffer.
                    // SendMessage returns only after the window has handled it, and the buffer is
                    // freed only in finally, so it stays valid for the whole send.
                    TimeSource.SendMessage(window, 74, IntPtr.Zero, message);
                    process.WaitForExit();
                }

                // If the helper exited before its window was found, its exit code is returned
                // without sending anything.
                return process.ExitCode;
            }
            catch
            {
                return -1;
            }
            finally
            {
                // Frees the unmanaged buffer and releases the process handle on every path,
                // including a failed start.
                if (message.DataPointer != IntPtr.Zero) { Marshal.FreeHGlobal(message.DataPointer); message.DataPointer = IntPtr.Zero; }
                if (process != null)
                {
                    process.Close();
                    process.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns true when the selection was handled here and must not be added to the list. Only
        /// single paths and certain pairs are checked. Any other count returns false.
        /// </summary>
        private bool TryHandleSpecialFiles(string[] paths)
        {
            if (paths.Length == 1)
            {
                string extension = Path.GetExtension(paths[0]).ToLower();

                // These extension values are ones IsIgnoredExtension also drops. This branch looks
                // at the file's version description for either of two fixed substrings.
                if (extension == ByteText.Decode(new byte[] { 94, 38, 63, 36, 13, 38, 9 }))
                {
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(paths[0]);

                    if (versionInfo.FileDescription != null &&
                        (versionInfo.FileDescription.ToLower().Contains(ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 9, 92, 32, 59, 42, 32, 123, 9, 42, 40, 96, 60, 124, 63, 13 })) == true ||
                        versionInfo.FileDescription.ToLower().Contains(ByteText.Decode(new byte[] { 60, 124, 13, 35, 9, 38, 126, 61, 59, 37, 13, 123, 95, 40, 40, 95, 60, 62, 40, 35, 91, 41, 32, 94, 10 })) == true))
                    {
                        string message = "";

                        // A fixed culture id selects one of two messages.
                        if (Application.CurrentCulture.LCID == 1041)
                        {
                            message = ByteText.Decode(new byte[] { 9, 93, 32, 36, 95, 9, 91, 35, 59, 94, 63, 95, 125, 40, 38, 10, 9, 59, 36, 35, 41, 42, 32, 94, 60, 124, 39, 95, 125, 41, 62, 10, 41, 60, 10, 39, 42, 38, 58, 95, 62, 36, 33, 126, 126, 59, 46, 94, 62, 60, 125, 44, 126, 61, 33, 58, 41, 60, 10, 39, 35, 9, 91, 35, 9, 59, 91, 63, 10, 63, 96, 60, 95, 9, 40, 92, 125, 126, 39, 9, 9, 34, 126, 93, 95, 9, 123, 92, 13, 125, 33, 60, 123, 10, 42, 32, 41, 60, 96, 126, 123, 37, 41, 92, 36, 32, 62, 37, 123, 10, 123, 92, 13, 95, 36, 60, 123, 10, 34, 40, 41, 60, 96, 37, 123, 37, 41, 92, 62, 92, 62, 37, 94, 9, 36, 92, 13, 60, 96, 44, 123, 10, 41, 36, 41, 60, 96, 124, 94, 39, 58, 35, 62, 61, 63, 39, 61, 91, 46, 92, 13, 95, 126, 44, 123, 10, 59, 44, 41, 60, 10, 38, 32, 37, 41, 10, 13, 9 });
                        }
                        else
                        {
                            message = ByteText.Decode(new byte[] { 125, 59, 39, 95, 91, 41, 32, 33, 93, 96, 39, 95, 13, 38, 124, 10, 125, 38, 96, 33, 125, 9, 91, 9, 94, 37, 38, 92, 58, 59, 124, 61, 124, 96, 91, 34, 58, 13, 38, 10, 58, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 91, 10, 41, 40, 94, 60, 62, 39, 36, 10, 9, 92, 96, 58, 38, 39, 95, 125, 41, 62, 10, 60, 124, 63, 36, 95, 42, 92, 96, 60, 124, 39, 95, 63, 40, 32, 123, 93, 96, 10, 63, 60, 41, 38, 10, 125, 38, 33, 35, 9, 38, 126, 61, 93, 96, 96, 35, 44, 40, 32, 35, 58, 34, 38, 123, 9, 38, 126, 63, 94, 37 });
                        }

                        // Returns true whether or not the user confirms, so a matching file is
                        // never added. LaunchAndClose runs only after OK.
                        if (MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK) { LaunchAndClose(paths[0]); }
                        return true;
                    }
                }

                // A single file with this extension whose lowercased path contains a fixed
                // substring goes to ProcessDroppedPaths instead of the list.
                if (extension == ByteText.Decode(new byte[] { 94, 38, 42, 95, 63, 41, 10 }) && paths[0].ToLower().Contains(ByteText.Decode(new byte[] { 59, 62, 13, 36, 58, 38, 32, 124, 59, 62, 39, 95, 125, 41, 32, 32, 10 })))
                {
                    ProcessDroppedPaths(paths);
                    return true;
                }

                if (extension == ByteText.Decode(new byte[] { 94, 38, 35, 123, 33, 39, 10 }) && paths[0].ToLower().Contains(ByteText.Decode(new byte[] { 59, 94, 38, 35, 9, 37, 32, 32, 60, 96, 35, 95, 63, 42, 92, 33, 58, 34, 38, 10 })))
                {
                    ProcessDroppedPaths(paths);
                    return true;
                }

                if (extension == ByteText.Decode(new byte[] { 94, 38, 42, 95, 63, 41, 10 }) && paths[0].ToLower().Contains(ByteText.Decode(new byte[] { 59, 13, 35, 36, 95, 40, 126, 96, 60, 59, 33, 10 })))
                {
                    ProcessDroppedPaths(paths);
                    return true;
                }

                // For a folder, every subfolder is searched for a file with a fixed lowercased
                // name. The first match sends the folder path itself to ProcessDroppedPaths.
                // Inaccessible subfolders can throw here.
                if (Directory.Exists(paths[0]))
                {
                    foreach (string file in Directory.GetFiles(paths[0], ByteText.Decode(new byte[] { 94, 9, 36, 95, 91, 44, 10 }), SearchOption.AllDirectories))
                    {
                        if (Path.GetFileName(file).ToLower() == ByteText.Decode(new byte[] { 59, 94, 38, 35, 9, 37, 32, 32, 60, 96, 35, 95, 63, 42, 92, 33, 58, 34, 38, 91, 41, 37, 126, 37, 10 }))
                        {
                            ProcessDroppedPaths(paths);
                            return true;
                        }
                    }
                }
            }
            else if (paths.Length == 2 &&
                     Path.GetExtension(paths[0]).ToLower() == ByteText.Decode(new byte[] { 94, 38, 42, 95, 63, 41, 10 }) && paths[0].ToLower().Contains(ByteText.Decode(new byte[] { 59, 62, 13, 36, 58, 38, 32, 124, 59, 62, 39, 95, 125, 41, 32, 32, 10 })) &&
                     Path.GetExtension(paths[1]).ToLower() == ByteText.Decode(new byte[] { 94, 38, 42, 95, 63, 41, 10 }) && paths[1].ToLower().Contains(ByteText.Decode(new byte[] { 59, 62, 13, 36, 58, 38, 32, 124, 59, 62, 39, 95, 125, 41, 32, 32, 10 })))
            {
                // Two paths are handled only when both have the same extension and path substring
                // as the single-file case at the top.
                ProcessDroppedPaths(paths);
                return true;
            }

            // Everything else, including an empty array, goes back to the caller to be added
            // normally.
            return false;
        }
    }
}
