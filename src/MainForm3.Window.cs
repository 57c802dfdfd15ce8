using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace App
{
    public partial class MainForm3
    {
        /// <summary>
        /// Sets up what the layout does not: the watched-folder settings, the job-slot limit from
        /// the checked menu item, the menus the buttons, the grid, its column headers and the
        /// status bar open, the worker that moves finished sources to the archive folder, and
        /// the presets folder the preset menus list.
        /// </summary>
        private void InitializeForm()
        {
            this.currentWorker = new MainForm3.ExportSettings();
            this.elapsedTimer = new Stopwatch();
            this.dividerPosition = this.CheckedPosition(this.exportContextMenu) + 1;
            this.addButton.AttachMenu(this.footerContextMenu, ActionButton.GroupState.Normal, ActionButton.GroupState.Pressed);
            this.toolButton.AttachMenu(this.toolsContextMenu, ActionButton.GroupState.Normal, ActionButton.GroupState.Pressed);
            this.settingsButton.AttachMenu(this.viewContextMenu, ActionButton.GroupState.Normal, ActionButton.GroupState.Pressed);
            this.removeButton.AttachMenu(this.outputContextMenu, ActionButton.GroupState.Normal, ActionButton.GroupState.Pressed);
            this.tertiaryFilterModel.AttachMenu(this.queueContextMenu, ActionButton.GroupState.Normal, ActionButton.GroupState.Pressed);
            this.deleteButton.AttachMenu(this.editContextMenu, ActionButton.GroupState.Normal, ActionButton.GroupState.Pressed);
            this.scanButton.AttachMenu(this.listContextMenu, ActionButton.GroupState.Normal, ActionButton.GroupState.Pressed);
            this.clearButton.AttachMenu(this.gridMenu, ActionButton.GroupState.Normal, ActionButton.GroupState.Pressed);
            this.fileGrid.ContextMenuStrip = this.editContextMenu;
            this.fileGrid.MouseDown += new MouseEventHandler(this.ChooseGridMenu);
            // The status bar is the one part of the window that no menu serves; the feedback menu takes it.
            this.statusBar.ContextMenuStrip = this.helpContextMenu;
            // The links menu drops down from the window menu's help link, the one other item whose handler opens links.
            this.exportItem.DropDown = this.shortcutContextMenu;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.MovePendingFiles);
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName + ByteText.lot(new byte[] { 0x7e, 0x3e, 0x5b, 0x23, 0x29, 0x25, 40, 0x3d, 0x3a, 0x3e, 0x3f, 0x24, 0x5d, 0x21, 0x5c, 0x3f, 0x3a, 0x22, 0x26, 0x23, 0x7d, 0x2a, 0x5c, 0x20, 0x7e, 13 })));
        }

        /// <summary>
        /// The window opens at the saved place, so it is not centered again. No other start-up
        /// option is given, so the window state stays as it is.
        /// </summary>
        private void ApplyStartupOptions(ref FormWindowState windowState)
        {
            this.StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// Rescales what Scale leaves alone after a DPI change: the grid's row height, for new
        /// rows and the rows already there.
        /// </summary>
        private void ApplyScaledLayout()
        {
            int height = (int)(26f * DeviceProfile.ScaleY / DeviceProfile.DpiX);
            this.fileGrid.RowTemplate.Height = height;
            foreach (DataGridViewRow row in this.fileGrid.Rows)
            {
                row.Height = height;
            }
        }

        /// <summary>
        /// Starts the start-up work once the window is up: the component copy, the
        /// registration, the init worker that WaitForInit waits on, and the timer that watches
        /// for all three to end.
        /// </summary>
        private void HandleShown(object sender, EventArgs e)
        {
            this.isRestoring = false;
            this.nativeHandle = this.Handle;
            this.Cursor = Cursors.AppStarting;
            this.StartFileWorker();
            this.StartRegisterWorker();
            if (!this.batchWorker.IsBusy)
            {
                this.cancelRequested = false;
                this.batchWorker.RunWorkerAsync();
            }
            this.animationTimer.Start();
        }

        /// <summary>
        /// Runs on batchWorker at start and again after a dropped package was accepted: the
        /// init step waits for the component copy and the registration. cancelRequested is set
        /// in finally, which releases WaitForInit even after an error.
        /// </summary>
        private void DoBackgroundWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.WaitForFileCopy();
                this.WaitForRegistration();
            }
            finally
            {
                this.cancelRequested = true;
            }
        }

        /// <summary>
        /// Ticks until the copy, the registration and the init have ended, then stops and
        /// clears the start-up cursor.
        /// </summary>
        private void CheckWorkersFinished(object sender, EventArgs e)
        {
            if (this.cleanupWorker.IsBusy || this.registerWorker.IsBusy || this.batchWorker.IsBusy)
            {
                return;
            }
            this.animationTimer.Stop();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Samples the performance counters on exportWorker when it is free.
        /// </summary>
        private void OnWorkerTick(object sender, EventArgs e)
        {
            if (!this.exportWorker.IsBusy)
            {
                this.countersReady = false;
                this.exportWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Brings the window back to the front once, after whatever took the focus.
        /// </summary>
        private void RestoreWindowFocus(object sender, EventArgs e)
        {
            this.historyTimer.Stop();
            this.Activate();
        }

        /// <summary>
        /// When the window is activated, the keyboard goes to the grid.
        /// </summary>
        private void HandleIdle(object sender, EventArgs e)
        {
            this.fileGrid.Focus();
        }

        /// <summary>
        /// Remembers the last state other than minimized, which the tray icon restores.
        /// </summary>
        private void HandleLayoutChanged(object sender, LayoutEventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                this.lastWindowState = this.WindowState;
            }
        }

        /// <summary>
        /// Brings back the window that message 36868 hid: the taskbar button, the border, the
        /// minimum size and the opacity as before, the size and place kept in progressInfo; the
        /// tray icon hides again.
        /// </summary>
        private void HandleTrayMouseDown(object sender, MouseEventArgs e)
        {
            this.ShowInTaskbar = true;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MinimumSize = this.progressInfo.MinimumSize;
            this.Size = this.progressInfo.Size;
            this.Location = this.progressInfo.Location;
            try
            {
                this.Opacity = 1.0;
            }
            catch
            {
            }
            this.trayIcon.Visible = false;
            this.Show();
            this.WindowState = this.lastWindowState;
            this.Activate();
        }

        /// <summary>
        /// The grid's menu follows the place the pointer is pressed on: a column header opens the
        /// window menu, whose first item lists the columns under their header texts; the rest of
        /// the grid opens the row menu.
        /// </summary>
        private void ChooseGridMenu(object sender, MouseEventArgs e)
        {
            this.fileGrid.ContextMenuStrip = this.fileGrid.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.ColumnHeader ? this.gridContextMenu : this.editContextMenu;
        }

        /// <summary>
        /// A button that takes the focus hands it to the grid, so the keyboard keeps working on
        /// the rows.
        /// </summary>
        private void HandleFocusMainView(object sender, EventArgs e)
        {
            this.fileGrid.Focus();
        }

        private void HandleActionButtonEnter(object sender, EventArgs e)
        {
            this.fileGrid.Focus();
        }

        /// <summary>
        /// A double click on the status label does nothing.
        /// </summary>
        private void HandleNoOp(object sender, EventArgs e)
        {
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stops the archive mover and the timers, and writes the window settings.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            this.backgroundWorker.CancelAsync();
            this.refreshTimer.Stop();
            this.statusTimer.Stop();
            this.SaveWindowSettings();
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            this.trayIcon.Visible = false;
        }

        /// <summary>
        /// Writes the language and the window's normal bounds to the settings file, under the
        /// names LoadWindowSettings reads them from. A failure is swallowed, as on reading.
        /// </summary>
        private void SaveWindowSettings()
        {
            try
            {
                Rectangle bounds = this.WindowState == FormWindowState.Normal ? this.Bounds : this.RestoreBounds;
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement(ByteText.Decode(new byte[] { 58, 59, 36, 35, 41, 38, 32, 124, 58, 42, 39, 36, 93, 37, 126, 33, 59, 94, 36, 35, 41 }));
                doc.AppendChild(root);
                root.AppendChild(doc.CreateElement(ByteText.Decode(new byte[] { 59, 62, 13, 35, 41, 38, 40, 34, 58, 94, 32, 35, 125 }))).InnerText = DeviceProfile.LookupTemplate;
                root.AppendChild(doc.CreateElement(ByteText.Decode(new byte[] { 58, 38, 36, 36, 93, 40, 125, 36, 59, 94, 63, 123, 9, 39, 10 }))).InnerText = bounds.Width.ToString();
                root.AppendChild(doc.CreateElement(ByteText.Decode(new byte[] { 58, 38, 36, 36, 93, 40, 125, 9, 58, 34, 33, 35, 60, 39, 92, 33, 10 }))).InnerText = bounds.Height.ToString();
                root.AppendChild(doc.CreateElement(ByteText.Decode(new byte[] { 58, 38, 36, 36, 93, 40, 125, 58, 59, 42, 62, 34, 13 }))).InnerText = bounds.X.ToString();
                root.AppendChild(doc.CreateElement(ByteText.Decode(new byte[] { 58, 38, 36, 36, 93, 40, 125, 58, 59, 42, 62, 34, 63 }))).InnerText = bounds.Y.ToString();
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                Directory.CreateDirectory(folder);
                doc.Save(Path.Combine(folder, Application.ProductName + ByteText.Decode(new byte[] { 126, 62, 62, 35, 44, 40, 32, 95, 59, 94, 32, 13 })));
            }
            catch
            {
            }
        }

        /// <summary>
        /// The position of the checked item of a single-choice menu, or 0.
        /// </summary>
        private int CheckedPosition(ToolStrip menu)
        {
            for (int i = 0; i < menu.Items.Count; i++)
            {
                ToolStripMenuItem item = menu.Items[i] as ToolStripMenuItem;
                if (item != null && item.Checked)
                {
                    return i;
                }
            }
            return 0;
        }
    }
}
