using System;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm3
    {
        /// <summary>
        /// The start button: starts or stops the run, under the queue's lock.
        /// </summary>
        private void RunLockedRefresh(object sender, EventArgs e)
        {
            lock (this.syncLock)
            {
                this.ToggleMonitoring();
            }
        }

        /// <summary>
        /// The sample button does what the add menu's sample item does: it adds the sample file
        /// and starts the run.
        /// </summary>
        private void StartProcessing(object sender, EventArgs e)
        {
            this.OnMenuItemClick(this.footerThirdItem, e);
        }

        /// <summary>
        /// Starts a run when none is going: every Pending row is queued, the start button takes
        /// the cancel caption and the controls a run must not change are disabled (FinishScan
        /// enables them and the caption again), the archive mover starts
        /// when an archive folder is set, and the scan and keep-awake timers start. During a run
        /// it stops it instead: queued rows go back to Pending and running ones are cancelled;
        /// the run ends when their helpers are gone.
        /// </summary>
        private void ToggleMonitoring()
        {
            if (this.runMode == RunMode.Idle)
            {
                int queued = 0;
                for (int i = 0; i < this.fileGroups.Count; i++)
                {
                    if (this.fileGroups[i].State == ItemState.Pending)
                    {
                        this.fileGroups[i].State = ItemState.Queued;
                        queued++;
                    }
                }
                if (queued == 0)
                {
                    return;
                }
                this.runMode = RunMode.Active;
                this.summaryLabel.Text = this.encodedText07;
                this.removeButton.Enabled = false;
                this.deleteButton.Enabled = false;
                this.scanButton.Enabled = false;
                this.settingsButton.Enabled = false;
                this.exportContextMenu.Enabled = false;
                this.isLoading = false;
                if (MainForm3.ArchiveConfig.ArchiveFolder != "" && !this.backgroundWorker.IsBusy)
                {
                    this.backgroundWorker.RunWorkerAsync();
                }
                this.elapsedTimer.Restart();
                this.refreshTimer.Start();
                this.pollTimer.Start();
            }
            else if (this.runMode == RunMode.Active)
            {
                for (int i = 0; i < this.fileGroups.Count; i++)
                {
                    this.CancelEntry(this.fileGroups[i]);
                }
                this.runMode = RunMode.Stopping;
                this.summaryLabel.Enabled = false;
            }
        }

        /// <summary>
        /// Takes a row out of the run: a queued row goes back to Pending, and a row whose helper
        /// is starting or running is asked to cancel.
        /// </summary>
        private void CancelEntry(MainForm3.CounterEntry entry)
        {
            switch (entry.State)
            {
                case ItemState.Queued:
                    entry.State = ItemState.Pending;
                    break;
                case ItemState.Starting:
                case ItemState.Running:
                case ItemState.Paused:
                case ItemState.Suspended:
                    entry.State = ItemState.CancelRequested;
                    break;
            }
        }

        /// <summary>
        /// The scan tick of a run: settles and starts jobs, and shows the time the run has
        /// taken.
        /// </summary>
        private void OnSampleTimerTick(object sender, EventArgs e)
        {
            this.ProcessQueue();
            this.statusLabelCenter.Text = this.elapsedTimer.Elapsed.ToString(@"hh\:mm\:ss");
        }

        /// <summary>
        /// Stops the archive mover; it ends once it sees the request.
        /// </summary>
        private void StopArchiveMover()
        {
            this.backgroundWorker.CancelAsync();
        }

        /// <summary>
        /// Does what closing the window does (stops the workers and timers, saves the window
        /// settings) ahead of the system shutdown that follows, for which ApplyPowerAction detaches
        /// the closing handler.
        /// </summary>
        private void TryShutdown()
        {
            this.OnFormClosing(this, new FormClosingEventArgs(CloseReason.WindowsShutDown, false));
        }

        /// <summary>
        /// The three status bar fields of a run. FinishScan, their only caller, passes a negative
        /// value to each when a run ends, which clears the field; nothing passes a value to show.
        /// </summary>
        private void SetStatusPercent(int percent)
        {
            this.statusLabelRight.Text = "";
        }

        private void SetStatusLoads(float[] loads)
        {
            this.statusLabelCenter.Text = "";
        }

        private void SetStatusCounts(int[] counts)
        {
            this.statusLabel.Text = "";
        }
    }
}
