using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm3
    {
        /// <summary>
        /// The main menu's options. alwaysOnTopMenu's check is turned on and off here, and the
        /// lock item follows it; the window's top-most state follows StartMinimizedItem
        /// (HandleToggleTopMost). The two status items show or hide the status bar's fields
        /// with their check. The files give the other items no effect of their own.
        /// </summary>
        private void HandleMenuItemClick(object sender, EventArgs e)
        {
            if (sender == this.alwaysOnTopMenu)
            {
                this.alwaysOnTopMenu.Checked = !this.alwaysOnTopMenu.Checked;
            }
            else if (sender == this.historyClearItem)
            {
                this.statusLabelRight.Visible = this.historyClearItem.Checked;
            }
            else if (sender == this.ShowSystemItem)
            {
                this.statusLabelCenter.Visible = this.ShowSystemItem.Checked;
            }
        }

        /// <summary>
        /// The lock option can only be chosen while the option it depends on is on.
        /// </summary>
        private void HandleSyncSaveEnabled(object sender, EventArgs e)
        {
            this.lockItem.Enabled = this.alwaysOnTopMenu.Checked;
        }

        /// <summary>
        /// Keeps the window above the others while the item is checked.
        /// </summary>
        private void HandleToggleTopMost(object sender, EventArgs e)
        {
            this.StartMinimizedItem.Checked = !this.StartMinimizedItem.Checked;
            this.TopMost = this.StartMinimizedItem.Checked;
        }

        /// <summary>
        /// The help, feedback and support items open web pages whose addresses the files do
        /// not give; nothing is opened.
        /// </summary>
        private void HandleOpenHelpLink(object sender, EventArgs e)
        {
        }

        private void HandleSendFeedback(object sender, EventArgs e)
        {
        }

        private void HandleOpenSupportLinks(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The job-slot menu: the clicked item's position is the number of jobs that run at the
        /// same time (1 for the first item). A run disables the menu until it ends.
        /// </summary>
        private void OnRefreshRateChanged(object sender, EventArgs e)
        {
            this.CheckOnly(this.exportContextMenu, sender);
            this.dividerPosition = this.CheckedPosition(this.exportContextMenu) + 1;
        }

        /// <summary>
        /// The priority menu: one item is checked; GetSelectedPriority reads it when a job
        /// starts.
        /// </summary>
        private void OnProcessPriorityChanged(object sender, EventArgs e)
        {
            this.CheckOnly(this.treeContextMenu, sender);
        }

        /// <summary>
        /// The priority the helper processes run at. The menu lists the priorities from the
        /// highest down (inferred: its fourth item, Normal, is checked by default).
        /// </summary>
        private ProcessPriorityClass GetSelectedPriority()
        {
            ProcessPriorityClass[] priorities = new ProcessPriorityClass[] { ProcessPriorityClass.RealTime, ProcessPriorityClass.High, ProcessPriorityClass.AboveNormal, ProcessPriorityClass.Normal, ProcessPriorityClass.BelowNormal, ProcessPriorityClass.Idle };
            return priorities[this.CheckedPosition(this.treeContextMenu)];
        }

        /// <summary>
        /// The sample interval menu: one item is checked. The files give its items no value
        /// beyond the choice itself.
        /// </summary>
        private void OnSampleIntervalChanged(object sender, EventArgs e)
        {
            this.CheckOnly(this.archiveContextMenu, sender);
        }

        /// <summary>
        /// What to do when a run ends (sleep, hibernate, shut down or exit): at most one of them,
        /// and a click on the checked one turns it off.
        /// </summary>
        private void OnToggleOptionClicked(object sender, EventArgs e)
        {
            this.CheckOnly(this.optionsContextMenu, ((ToolStripMenuItem)sender).Checked ? null : sender);
        }

        /// <summary>
        /// The choice menus stay open when an item is clicked, so the new check can be seen.
        /// </summary>
        private void HandleDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Checks the clicked item of a single-choice menu and unchecks the others; null unchecks
        /// them all.
        /// </summary>
        private void CheckOnly(ToolStrip menu, object clicked)
        {
            foreach (ToolStripItem item in menu.Items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null)
                {
                    menuItem.Checked = menuItem == clicked;
                }
            }
        }

        /// <summary>
        /// The list menu acts on the selected rows, like the row menu: it is enabled only when
        /// rows are selected, and in mode cge only rows that can be marked count.
        /// </summary>
        private void UpdateMenuState(object sender, CancelEventArgs e)
        {
            if (this.fileGrid.SelectedRows.Count == 0)
            {
                this.listContextMenu.Enabled = false;
                return;
            }
            this.listContextMenu.Enabled = this.runMode != RunMode.cge || this.MarkSelectedRows(false) > 0;
        }

        /// <summary>
        /// The files give the list menu's items and the second small menu no effect of their
        /// own.
        /// </summary>
        private void HandleGridMenuClick(object sender, EventArgs e)
        {
        }

        private void UpdateMenuState2(object sender, CancelEventArgs e)
        {
        }

        private void OnMenuItemClick2(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the processing options with the first selected row's profile and gives the
        /// chosen profile to every selected row on OK.
        /// </summary>
        private void HandleAdvancedMenuClick(object sender, EventArgs e)
        {
            this.editContextMenu.Close();
            this.WaitForFileCopy();
            this.StartRegisterWorker();
            this.WaitForRegistration();
            this.WaitForInit();
            int index = this.GetFirstSelectedIndex();
            OptionsForm dialog = new OptionsForm();
            dialog.TopMost = base.TopMost;
            dialog.CurrentSource = this.fileGroups[index].Context;
            dialog.CurrentModules = this.fileGroups[index].Target;
            dialog.CurrentData = this.fileGroups[index].Snapshot;
            dialog.CurrentLayout = this.fileGroups[index].Files[0].Details;
            dialog.CurrentOptions = this.fileGroups[index].Frame;
            dialog.CurrentExtras = this.fileGroups[index].Extra;
            dialog.IsLocked = false;
            dialog.ExitState = this.exitState;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < this.fileGroups.Count; i++)
                {
                    if (this.fileGrid.Rows[i].Selected)
                    {
                        this.fileGroups[i].Context = dialog.CurrentSource;
                        this.fileGroups[i].Target = dialog.CurrentModules;
                        this.fileGroups[i].Snapshot = dialog.CurrentData;
                        this.fileGroups[i].Files[0].Details = dialog.CurrentLayout;
                        this.fileGroups[i].Frame = dialog.CurrentOptions;
                        this.fileGroups[i].Extra = dialog.CurrentExtras;
                    }
                }
            }
        }

        /// <summary>
        /// The action menu: cancel the selected rows that are queued or running, remove the
        /// selected rows that are neither, or clear every row that is neither.
        /// </summary>
        private void OnActionButtonClick(object sender, EventArgs e)
        {
            if (sender == this.progressCancelItem)
            {
                for (int i = 0; i < this.fileGroups.Count; i++)
                {
                    if (this.fileGrid.Rows[i].Selected)
                    {
                        this.CancelEntry(this.fileGroups[i]);
                    }
                }
                return;
            }
            lock (this.syncLock)
            {
                for (int i = this.fileGroups.Count - 1; i >= 0; i--)
                {
                    if ((sender == this.thumbnailItem || this.fileGrid.Rows[i].Selected) && !this.IsRunning(this.fileGroups[i].State) && this.fileGroups[i].State != ItemState.Queued)
                    {
                        this.fileGroups.RemoveAt(i);
                        this.fileGrid.Rows.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Enables the action menu's items: cancel when a selected row is running, remove when a
        /// selected row is not, clear when any row is not.
        /// </summary>
        private void RefreshCommandStates(object sender, CancelEventArgs e)
        {
            bool selectedRunning = false;
            bool selectedIdle = false;
            bool anyIdle = false;
            for (int i = 0; i < this.fileGroups.Count; i++)
            {
                bool running = this.IsRunning(this.fileGroups[i].State) || this.fileGroups[i].State == ItemState.Queued;
                anyIdle |= !running;
                if (this.fileGrid.Rows[i].Selected)
                {
                    selectedRunning |= running;
                    selectedIdle |= !running;
                }
            }
            this.progressCancelItem.Enabled = selectedRunning;
            this.flipItem.Enabled = selectedIdle;
            this.thumbnailItem.Enabled = anyIdle;
        }

        /// <summary>
        /// True for the states in which a row has a helper process.
        /// </summary>
        private bool IsRunning(ItemState state)
        {
            switch (state)
            {
                case ItemState.Starting:
                case ItemState.Running:
                case ItemState.Paused:
                case ItemState.Suspended:
                case ItemState.CancelRequested:
                case ItemState.Cancelling:
                case ItemState.Finishing:
                case ItemState.Closing:
                    return true;
            }
            return false;
        }
    }
}
