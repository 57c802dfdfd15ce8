/*
 * Drives a batch of file groups through a state machine, with each group handled by a separate
 * helper process that owns a window titled from the product name and the group's index.
 * ProcessQueue makes one pass per call. It advances groups by state, checks whether helper windows
 * still exist, retries or completes finished groups, and starts at most one queued group on a
 * BackgroundWorker running RunJob. WndProc receives the helpers' messages, binds a reported handle
 * and process id to the group in Starting, and routes data packets to parser methods. Archivable
 * source paths go into messageLog, which MovePendingFiles drains into the archive folder under the
 * same lock. When nothing remains, FinishScan resets runtime state and ApplyPowerAction may
 * suspend, hibernate, shut down or exit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace App
{
	public partial class MainForm3 : Form
	{
		/// <summary>
		/// Each call is one pass over fileGroups that moves groups between states, counts how many
		/// occupy one of maxSlots, and may launch one queued group.
		/// </summary>
		private void ProcessQueue()
		{
			// maxSlots caps activeCount, which counts groups that are Starting, Running, Paused,
			// Suspended, CancelRequested or Cancelling, plus Finishing or Closing groups whose
			// helper window is still open.
			int maxSlots = this.dividerPosition;
			int activeCount = 0;
			int cancellingCount = 0;
			int waitingCount = 0;
			bool slotTaken = false;
			int startIndex = -1;
			// Pre-pass: if any group is already Starting, Running or CancelRequested, no queued
			// group is started in this pass.
			for (int k = 0; k < this.fileGroups.Count; k++)
			{
				MainForm3.ItemState state = this.fileGroups[k].State;
				if (state == MainForm3.ItemState.Starting || state == MainForm3.ItemState.Running || state == MainForm3.ItemState.CancelRequested)
				{
					slotTaken = true;
				}
			}
			for (int i = 0; i < this.fileGroups.Count; i++)
			{
				switch (this.fileGroups[i].State)
				{
				case MainForm3.ItemState.Finishing:
					// IntPtr.Zero means no window with the group's title exists, so its helper is
					// gone; the title includes i formatted with a fixed pattern, so the lookup
					// depends on the group's position in fileGroups.
					if (TimeSource.FindWindow(null, Application.ProductName + ByteText.lot(new byte[] { 93, 10 }) + i.ToString(ByteText.lot(new byte[] { 95, 10, 37, 92, 10 }))) == IntPtr.Zero)
					{
						if ((this.fileGroups[i].Context.Encoder == SourceKind.SystemPrimary || this.fileGroups[i].Context.Encoder == SourceKind.SystemSecondary) && this.fileGroups[i].DeviceIndex != -1)
						{
							this.LogSlotState(i);
						}
						// On a first finish (RetryCount 1), a group whose first file lacks the
						// excluded extension is retried once: its written output is deleted and it
						// goes back to Queued.
						if (this.fileGroups[i].RetryCount == 1 && Path.GetExtension(this.fileGroups[i].Files[0].SourcePath) != ByteText.lot(new byte[] { 94, 38, 13, 35, 9, 39, 9 }))
						{
							DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 124, 63, 36, 9, 41, 32, 38, 123, 9, 13, 93, 63, 40, 32, 93, 58, 34, 41, 92, 39 }) + i.ToString());
							// RetryCount goes from 1 to 2 here, so each group gets this automatic retry
							// only once.
							this.fileGroups[i].RetryCount++;
							// Delete failures are ignored; the retry goes ahead either way.
							try
							{
								File.Delete(this.fileGroups[i].WrittenPath);
							}
							catch
							{
							}
							this.fileGroups[i].State = MainForm3.ItemState.Queued;
							// Stepping i back re-runs the switch for this group as Queued, so it
							// can be restarted in this same pass if a slot is free.
							i--;
						}
						else
						{
							// Set before the archive loop so that IsPathQueued skips this group's
							// own files while still blocking files shared with any group that is
							// not Completed.
							this.fileGroups[i].State = MainForm3.ItemState.Completed;
							// Sources are archived only when an archive folder is set, the group
							// is flagged with CanArchive, and the first file lacks the excluded
							// extension.
							if (MainForm3.ArchiveConfig.ArchiveFolder != "" && this.fileGroups[i].CanArchive && Path.GetExtension(this.fileGroups[i].Files[0].SourcePath) != ByteText.lot(new byte[] { 94, 38, 13, 35, 9, 39, 9 }))
							{
								for (int j = 0; j < this.fileGroups[i].Files.Count; j++)
								{
									// A file also listed in any group that is not Completed is
									// left in place; for example, a source that also appears in a
									// Queued group is not archived.
									if (!this.IsPathQueued(this.fileGroups[i].Files[j].SourcePath))
									{
										// messageLog is shared with MovePendingFiles on another
										// thread, so every access holds its lock.
										lock (this.messageLog)
										{
											this.messageLog.Add(this.fileGroups[i].Files[j].SourcePath);
										}
									}
								}
							}
						}
					}
					else
					{
						// While the helper window stays open in Finishing, each pass counts one
						// failure, and on exactly the sixth the process is killed once; groups
						// whose first file has the excluded extension are never counted.
						if (Path.GetExtension(this.fileGroups[i].Files[0].SourcePath) != ByteText.lot(new byte[] { 94, 38, 13, 35, 9, 39, 9 }))
						{
							this.fileGroups[i].FailureCount++;
							if (this.fileGroups[i].FailureCount == 6)
							{
								DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 59, 33, 35, 37, 40, 96, 10, 125, 96, 38, 95, 44, 37, 40, 94, 60, 59, 38, 32, 33, 9, 91, 124, 59, 38, 63, 95, 125, 44, 96, 42, 10 }) + i.ToString());
								this.KillProcess(i);
							}
						}
						// The group keeps its slot until its window disappears.
						activeCount++;
					}
					break;
				case MainForm3.ItemState.Closing:
					// Closing becomes Closed once the helper window is gone; until then the group
					// occupies a slot.
					if (TimeSource.FindWindow(null, Application.ProductName + ByteText.lot(new byte[] { 93, 10 }) + i.ToString(ByteText.lot(new byte[] { 95, 10, 37, 92, 10 }))) == IntPtr.Zero)
					{
						this.fileGroups[i].State = MainForm3.ItemState.Closed;
					}
					else
					{
						activeCount++;
					}
					break;
				case MainForm3.ItemState.Queued:
					// Only the first eligible Queued group is marked Starting; later Queued groups
					// wait for a following pass.
					if (activeCount < maxSlots && !slotTaken)
					{
						slotTaken = true;
						this.fileGroups[i].State = MainForm3.ItemState.Starting;
						activeCount++;
						// The launch happens after the loop, once activeCount also includes every
						// group listed after this one.
						startIndex = i;
					}
					break;
				case MainForm3.ItemState.Starting:
					slotTaken = true;
					activeCount++;
					break;
				case MainForm3.ItemState.Running:
					slotTaken = true;
					activeCount++;
					break;
				case MainForm3.ItemState.Paused:
				case MainForm3.ItemState.Suspended:
					activeCount++;
					break;
				// CancelRequested becomes Cancelling with a single Cancel action; later passes
				// handle the group under Cancelling.
				case MainForm3.ItemState.CancelRequested:
					slotTaken = true;
					this.fileGroups[i].State = MainForm3.ItemState.Cancelling;
					this.SendActionCode(i, NativeDefinitions.ErrorKind.Cancel);
					activeCount++;
					break;
				case MainForm3.ItemState.Cancelling:
					if (!this.fileGroups[i].Aborted)
					{
						this.SendActionCode(i, NativeDefinitions.ErrorKind.Terminate);
						activeCount++;
					}
					else
					{
						// A group in Cancelling with Aborted set is only counted; when it is false,
						// Terminate is sent again on every scan.
						cancellingCount++;
						activeCount++;
					}
					break;
				// Held and Scheduled groups take no slot but keep the batch from finishing.
				case MainForm3.ItemState.Held:
				case MainForm3.ItemState.Scheduled:
					waitingCount++;
					break;
				}
			}
			// With nothing active, cancelling or waiting, the batch ends, unless backgroundWorker
			// is still busy.
			if (activeCount == 0 && cancellingCount == 0 && waitingCount == 0)
			{
				if (this.backgroundWorker.IsBusy)
				{
					// isLoading is the flag MovePendingFiles checks to stop once messageLog is
					// empty; while entries remain, the status label shows a progress text and
					// FinishScan is left to a later pass.
					lock (this.messageLog)
					{
						this.isLoading = true;
						if (this.messageLog.Count == 0)
						{
							this.FinishScan(true);
							return;
						}
						string text = ColumnHelper.GetText(ByteText.lot(new byte[] { 59, 34, 63, 36, 95, 41, 40, 96, 58, 42, 63, 13 }), ByteText.lot(new byte[] { 59, 34, 36, 36, 58, 39, 126, 60, 58, 41 }));
						// An empty lookup result falls back to a built-in text; the other captions
						// in this file follow the same pattern.
						if (text == "")
						{
							text = ByteText.lot(new byte[] { 124, 34, 36, 36, 58, 39, 126, 60, 58, 41 });
						}
						this.statusLabel.Text = text + ByteText.lot(new byte[] { 94, 37, 36, 91, 41 });
						return;
					}
				}
				this.FinishScan(true);
				return;
			}
			else if (startIndex != -1)
			{
				// activeCount holds the group just marked Starting plus every slot holder after
				// it; e.g. maxSlots 2, group 0 Queued, groups 1 and 2 Paused gives 3, and 3 - 1 >=
				// 2 returns group 0 to Queued.
				if (activeCount - 1 >= maxSlots)
				{
					this.fileGroups[startIndex].State = MainForm3.ItemState.Queued;
					return;
				}
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 124, 39, 35, 41, 34, 92, 63, 58, 94, 36, 123, 95, 37, 40, 61, 58, 62, 63, 13 }) + startIndex.ToString());
				// Cleared so that only the handle and process id the new helper reports through
				// WndProc are stored.
				this.fileGroups[startIndex].Handle = IntPtr.Zero;
				this.fileGroups[startIndex].ProcessId = 0;
				// A new BackgroundWorker is created for each launch, so RunJob runs on a
				// thread-pool thread rather than the UI thread.
				BackgroundWorker worker = new BackgroundWorker();
				worker.DoWork += this.RunWorkerItem;
				worker.RunWorkerAsync(new MainForm3.WorkerArgs
				{
					RowIndex = startIndex,
					Priority = this.GetSelectedPriority()
				});
				return;
			}
		}

		/// <summary>
		/// Ends a batch by returning the form to Idle, resetting per-group and per-device runtime
		/// state, re-enabling controls and then applying any chosen power action.
		/// </summary>
		private void FinishScan(bool showMessage)
		{
			this.StopArchiveMover();
			this.runMode = MainForm3.RunMode.Idle;
			DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[]
			{
				9, 59, 36, 35, 39, 41, 92, 58, 58, 34, 39, 95, 125, 13, 40, 61, 59, 38, 40, 95,
				125, 41, 32, 33, 10
			}));
			this.elapsedTimer.Stop();
			this.refreshTimer.Stop();
			this.pollTimer.Stop();
			// The completion box appears only when reportItem and all four power options are
			// unchecked, so suspend, hibernate, shutdown or exit never waits on this modal dialog.
			if (showMessage && !this.reportItem.Checked && !this.viewSecondItem.Checked && !this.viewThirdItem.Checked && !this.viewFourthItem.Checked && !this.viewFirstItem.Checked)
			{
				string text = ColumnHelper.GetText(ByteText.lot(new byte[] { 59, 34, 63, 36, 95, 41, 40, 96, 58, 42, 63, 13 }), ByteText.lot(new byte[] { 58, 59, 36, 35, 39, 41, 10 }));
				if (text == "")
				{
					text = ByteText.lot(new byte[]
					{
						9, 59, 36, 35, 41, 42, 32, 94, 60, 124, 39, 95, 63, 40, 32, 123,
						93, 96, 33, 36, 95, 9, 92, 92, 59, 42, 35, 36, 10, 40, 92, 94, 60,
						62, 63, 35, 9, 126, 13
					});
				}
				MessageBox.Show(this, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			this.SetStatusPercent(-1);
			this.SetStatusLoads(new float[] { -2f });
			this.SetStatusCounts(new int[] { -2 });
			for (int i = 0; i < this.fileGroups.Count; i++)
			{
				this.fileGroups[i].Handle = IntPtr.Zero;
				this.fileGroups[i].ProcessId = 0;
				// For these encoder kinds the Adapter is reset to its default value; groups with
				// other kinds keep theirs.
				switch (this.fileGroups[i].Context.Encoder)
				{
				case SourceKind.Stream:
				case SourceKind.Capture:
				case SourceKind.Device:
				case SourceKind.SystemPrimary:
				case SourceKind.SystemSecondary:
					this.fileGroups[i].Context.Adapter = default(OutputQuery);
					break;
				}
			}
			// The slot usage counters on every device profile are zeroed.
			for (int j = 0; j < DeviceProfile.Entries.Devices.Count; j++)
			{
				DeviceProfile.Entries.Devices[j].PrimarySlot.ActiveCount = 0;
				DeviceProfile.Entries.Devices[j].SecondarySlot.ActiveCount = 0;
				DeviceProfile.Entries.Devices[j].xbu.ActiveCount = 0;
			}
			this.summaryLabel.Enabled = true;
			this.removeButton.Enabled = true;
			this.deleteButton.Enabled = true;
			this.scanButton.Enabled = true;
			this.settingsButton.Enabled = true;
			string caption = ColumnHelper.GetText(ByteText.lot(new byte[] { 59, 34, 13, 35, 63, 40, 13 }), ByteText.lot(new byte[]
			{
				58, 59, 36, 35, 41, 42, 32, 94, 60, 124, 39, 93, 93, 42, 126, 33, 60, 62, 36, 35,
				41
			}));
			if (caption == "")
			{
				caption = ByteText.lot(new byte[] { 125, 59, 39, 95, 91, 41, 32, 33, 10 });
			}
			// The summary label shows the action button's text when HasFilteredFile is true;
			// otherwise it shows the looked-up caption.
			if (this.HasFilteredFile())
			{
				this.summaryLabel.Text = this.actionButton.Text;
			}
			else
			{
				this.summaryLabel.Text = caption;
			}
			this.summaryLabel.Refresh();
			this.exportContextMenu.Enabled = true;
			base.Cursor = Cursors.Default;
			this.ApplyPowerAction();
		}

		/// <summary>
		/// Checks the options in a fixed order and acts only on the first checked one: suspend,
		/// hibernate, shutdown, then exit.
		/// </summary>
		private void ApplyPowerAction()
		{
			if (this.viewSecondItem.Checked)
			{
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[]
				{
					9, 59, 36, 35, 39, 41, 92, 58, 58, 34, 39, 95, 125, 13, 40, 61, 59, 38, 40, 95,
					125, 41, 32, 33, 123, 9, 13, 94, 95, 42, 126, 32, 60, 96, 63, 35, 41, 38, 10
				}));
				// The suspend is not forced, and wake events stay enabled.
				Application.SetSuspendState(PowerState.Suspend, false, false);
				return;
			}
			if (this.viewThirdItem.Checked)
			{
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[]
				{
					9, 59, 36, 35, 39, 41, 92, 58, 58, 34, 39, 95, 125, 13, 40, 61, 59, 38, 40, 95,
					125, 41, 32, 33, 123, 9, 13, 93, 13, 39, 126, 91, 58, 34, 38, 95, 41, 37, 126, 33,
					58, 33
				}));
				Application.SetSuspendState(PowerState.Hibernate, false, false);
				return;
			}
			if (this.viewFourthItem.Checked)
			{
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[]
				{
					9, 59, 36, 35, 39, 41, 92, 58, 58, 34, 39, 95, 125, 13, 40, 61, 59, 38, 40, 95,
					125, 41, 32, 33, 123, 9, 13, 94, 9, 42, 126, 63, 59, 38, 123, 35, 58, 38, 13
				}));
				this.TryShutdown();
				// Unhooking OnFormClosing lets Application.Exit close the form without running
				// that handler.
				base.FormClosing -= this.OnFormClosing;
				// The connection impersonates the caller and enables its privileges for the method
				// invoked below.
				ConnectionOptions options = new ConnectionOptions();
				options.Impersonation = ImpersonationLevel.Impersonate;
				options.EnablePrivileges = true;
				ManagementScope managementScope = new ManagementScope(ByteText.lot(new byte[] { 126, 62, 124, 93, 44, 32, 39, 33, 126, 62, 96, 33, 63, 32, 125, 35, 95, 9 }), options);
				managementScope.Connect();
				ObjectQuery query = new ObjectQuery(ByteText.lot(new byte[]
				{
					60, 59, 63, 35, 37, 38, 126, 92, 60, 13, 13, 91, 33, 9, 92, 95, 60, 124, 36, 35,
					39, 9, 91, 36, 59, 94, 36, 92, 95, 58, 63, 46, 124, 42, 37, 95, 125, 41, 32, 96,
					60, 62, 33, 35, 41, 38, 39, 32, 61, 94, 38, 36, 9, 38, 126, 59, 10
				}));
				ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
				// The method is invoked on every object the query returns, with one parameter set
				// to ShutdownFlags.ForcedShutdown and another set to 0.
				foreach (ManagementObject managementObject in managementObjectSearcher.Get())
				{
					ManagementBaseObject methodParameters = managementObject.GetMethodParameters(ByteText.lot(new byte[]
					{
						125, 42, 33, 35, 41, 58, 38, 63, 125, 59, 33, 123, 125, 42, 92, 93, 59, 42, 40, 35,
						41
					}));
					methodParameters[ByteText.lot(new byte[] { 9, 38, 35, 95, 91, 38, 40, 32, 10 })] = MainForm3.ShutdownFlags.ForcedShutdown;
					methodParameters[ByteText.lot(new byte[]
					{
						125, 124, 63, 36, 95, 38, 126, 63, 60, 38, 63, 35, 9
					})] = 0;
					managementObject.InvokeMethod(ByteText.lot(new byte[]
					{
						125, 42, 33, 35, 41, 58, 38, 63, 125, 59, 33, 123, 125, 42, 92, 93, 59, 42, 40, 35,
						41
					}), methodParameters, null);
				}
				managementObjectSearcher.Dispose();
				// The application exits right after the request, whatever its outcome.
				Application.Exit();
				return;
			}
			if (this.viewFirstItem.Checked)
			{
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[]
				{
					9, 59, 36, 35, 39, 41, 92, 58, 58, 34, 39, 95, 125, 13, 40, 61, 59, 38, 40, 95,
					125, 41, 32, 33, 123, 9, 13, 93, 95, 40, 92, 61, 60, 59, 63, 13
				}));
				// OnExitClick receives a null sender and null event arguments here.
				this.OnExitClick(null, null);
			}
		}

		/// <summary>
		/// Kills the helper process recorded for this group; ProcessId is cleared only after a
		/// successful kill, and any failure is logged and swallowed.
		/// </summary>
		private void KillProcess(int index)
		{
			Process process = null;
			try
			{
				process = Process.GetProcessById(this.fileGroups[index].ProcessId);
				process.Kill();
				this.fileGroups[index].ProcessId = 0;
			}
			catch (Exception ex)
			{
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[]
				{
					124, 59, 33, 35, 37, 40, 91, 13, 60, 124, 36, 35, 95, 38, 126, 32, 60, 58, 13,
					93, 125, 41, 32, 63, 59, 42, 38, 92, 33, 9, 10
				}) + ex.Message);
			}
			finally
			{
				if (process != null)
				{
					// Close runs whether or not Kill succeeded, releasing the Process object's
					// resources.
					process.Close();
				}
			}
		}

		/// <summary>
		/// Only a checked item leads to a SetThreadExecutionState call with SystemRequired alone;
		/// unchecking does nothing here, and any exception is swallowed.
		/// </summary>
		private void OnKeepAwakeToggled(object sender, EventArgs e)
		{
			if (this.thumbnailSaveItem.Checked)
			{
				try
				{
					HandleCleanup.SetThreadExecutionState(ExecutionState.SystemRequired);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Unwraps the WorkerArgs built in ProcessQueue and runs the job synchronously on the
		/// worker's thread.
		/// </summary>
		private void RunWorkerItem(object sender, DoWorkEventArgs e)
		{
			MainForm3.WorkerArgs argument = (MainForm3.WorkerArgs)e.Argument;
			this.RunJob(argument);
		}

		/// <summary>
		/// Linear search over the files of every group that is not Completed, using exact
		/// case-sensitive comparison; a path that differs only in letter case counts as not queued.
		/// </summary>
		private bool IsPathQueued(string path)
		{
			for (int i = 0; i < this.fileGroups.Count; i++)
			{
				if (this.fileGroups[i].State != MainForm3.ItemState.Completed)
				{
					for (int j = 0; j < this.fileGroups[i].Files.Count; j++)
					{
						if (this.fileGroups[i].Files[j].SourcePath == path)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Consumer loop for messageLog: under the lock it peeks at the head entry, moves that file
		/// outside the lock, and removes the entry on the next pass; it exits on cancellation, or
		/// when isLoading is set and the list is empty.
		/// </summary>
		private void MovePendingFiles(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
			string source = "";
			string target = "";
			for (;;)
			{
				List<string> obj = this.messageLog;
				lock (obj)
				{
					if (backgroundWorker.CancellationPending)
					{
						break;
					}
					// The previous head entry is removed only now, after its move attempt, whether
					// the move succeeded, failed or was skipped.
					if (source != "")
					{
						this.messageLog.RemoveAt(0);
						source = "";
					}
					if (this.isLoading && this.messageLog.Count == 0)
					{
						break;
					}
					if (this.messageLog.Count > 0)
					{
						source = this.messageLog[0];
					}
				}
				if (source != "")
				{
					target = Path.Combine(MainForm3.ArchiveConfig.ArchiveFolder, Path.GetFileName(source));
					// If a file of the same name already exists in the archive folder, the source
					// stays where it is, but its entry is still removed.
					if (!File.Exists(target))
					{
						try
						{
							File.Move(source, target);
						}
						catch (Exception ex)
						{
							DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[]
							{
								124, 34, 36, 36, 58, 38, 125, 124, 59, 38, 37, 123, 125, 42, 91, 95,
								59, 94, 35, 95, 125, 62, 126, 63, 60, 124, 36, 36, 93, 60, 62, 10,
								10
							}) + ex.Message);
						}
					}
				}
				else
				{
					// Polls every 50 ms while the list is empty.
					Thread.Sleep(50);
				}
			}
		}

		/// <summary>
		/// Handles messages from the helper processes and other notifications; every message is
		/// still passed to base.WndProc at the end.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
			// These three codes only write fixed text to the console.
			case 39312:
				Console.WriteLine(ByteText.lot(new byte[]
				{
					125, 42, 36, 95, 9, 33, 92, 63, 59, 42, 62, 34, 44, 33, 40, 94,
					59, 38, 63, 93, 41, 40, 40, 33, 59, 94, 32, 123, 63, 32, 126, 94,
					60, 59, 38, 35, 91, 38, 40, 94, 10
				}));
				break;
			case 39313:
				Console.WriteLine(ByteText.lot(new byte[]
				{
					125, 42, 36, 95, 9, 33, 92, 63, 59, 42, 62, 34, 44, 33, 40, 94,
					59, 38, 63, 123, 63, 32, 126, 94, 60, 59, 38, 35, 91, 38, 40, 94,
					10
				}));
				break;
			case 39314:
				Console.WriteLine(ByteText.lot(new byte[]
				{
					125, 42, 36, 95, 9, 33, 92, 63, 59, 42, 62, 34, 44, 33, 92, 61,
					60, 59, 39, 93, 39, 38, 126, 32, 60, 59, 13, 35, 60, 38, 9
				}));
				break;
			// A helper reports in with its window handle in WParam and its process id in LParam;
			// both go to the first group in Starting, and ProcessQueue starts a group only when no
			// other is Starting.
			case 36890:
				for (int i = 0; i < this.fileGroups.Count; i++)
				{
					if (this.fileGroups[i].State == MainForm3.ItemState.Starting)
					{
						this.fileGroups[i].Handle = m.WParam;
						this.fileGroups[i].ProcessId = m.LParam.ToInt32();
						if (this.runMode == MainForm3.RunMode.Active)
						{
							this.SendJob(i);
							this.fileGroups[i].State = MainForm3.ItemState.Running;
							break;
						}
						// When the run is not Active, the new helper is sent a Start action
						// through SendActionCode instead of the SendJob call used while active.
						this.SendActionCode(i, NativeDefinitions.ErrorKind.Start);
						this.fileGroups[i].State = MainForm3.ItemState.Running;
						break;
					}
				}
				break;
			// The Starting group moves straight to Finishing, so the next pass handles it through
			// the window check and retry logic; in Active mode this is also logged, and its
			// progress cells are set to -10 and empty.
			case 36891:
				for (int i = 0; i < this.fileGroups.Count; i++)
				{
					if (this.fileGroups[i].State == MainForm3.ItemState.Starting)
					{
						if (this.runMode == MainForm3.RunMode.Active)
						{
							DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 124, 39, 35, 41, 34, 92, 63, 58, 94, 36, 123, 95, 37, 40, 61, 58, 62, 63, 63, 13 }) + i.ToString(ByteText.lot(new byte[] { 95, 10, 37, 10 })) + ByteText.lot(new byte[] { 94, 93, 42, 91, 10, 32, 92, 61, 58, 94, 63, 93, 125, 41, 32, 63, 59, 42, 38, 10 }));
							this.fileGroups[i].State = MainForm3.ItemState.Finishing;
							this.fileGrid[this.progressGridModel.Index, i].Value = -10;
							this.fileGrid[this.columnProgress.Index, i].Value = "";
							break;
						}
						this.fileGroups[i].State = MainForm3.ItemState.Finishing;
						break;
					}
				}
				break;
			case 74:
				{
					// LParam points to a NativeMessage that is copied here; its DataId picks the
					// parser, and unknown ids are logged as ANSI text.
					NativeMessage data = (NativeMessage)Marshal.PtrToStructure(m.LParam, typeof(NativeMessage));
					switch (((IntPtr)data.DataId).ToInt32())
					{
					case 36864:
						this.WriteHelperLog(null, data.DataPointer);
						break;
					case 36865:
						this.ParsePageMessage(data);
						break;
					case 36866:
						this.ParseDataMessage(data);
						break;
					case 36880:
						this.ApplyFileInfoPacket(data);
						break;
					case 36883:
						this.ApplyFileNameData(data);
						break;
					case 36881:
						this.ApplyDetailPacket(data);
						break;
					case 36886:
						this.ApplyProgressReport(data);
						break;
					case 36882:
						this.ParseOutputMessage(data);
						break;
					case 36885:
						this.ApplyNameUpdate(data);
						break;
					default:
						string text = Marshal.PtrToStringAnsi(data.DataPointer);
						// When the text ends with a particular two-character suffix, the numeric
						// DataId is appended to the log line.
						if (text.Substring(text.Length - 1, 1) == ByteText.lot(new byte[] { 123, 33 }))
						{
							DiagnosticLog.WriteLog(BorderFlags.Info, text + data.DataId.ToString());
						}
						else
						{
							DiagnosticLog.WriteLog(BorderFlags.Info, text);
						}
						break;
					}
					break;
				}
			// The WParam number and LParam code are passed to HandleActionCode only while the run
			// is Active; otherwise the message is dropped.
			case 36896:
				if (this.runMode == MainForm3.RunMode.Active)
				{
					this.HandleActionCode(m.WParam.ToInt32(), (NativeDefinitions.ErrorKind)(int)m.LParam);
				}
				break;
			// Hides the form into the tray: its size, location and minimum size are saved into
			// progressInfo, then it becomes transparent, borderless, zero-sized at the origin and
			// absent from the taskbar.
			case 36868:
				try
				{
					// A failure to change opacity is ignored, and the remaining steps still hide
					// the form.
					this.Opacity = 0.0;
				}
				catch
				{
				}
				this.progressInfo.Size = base.Size;
				this.progressInfo.Location = base.Location;
				this.progressInfo.MinimumSize = this.MinimumSize;
				// MinimumSize is cleared first; otherwise the zero size set below would be clamped
				// to it.
				this.MinimumSize = new Size(0, 0);
				this.FormBorderStyle = FormBorderStyle.None;
				base.Size = new Size(0, 0);
				base.Location = new Point(0, 0);
				this.ShowInTaskbar = false;
				this.trayIcon.Visible = true;
				break;
			case 38144:
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[]
				{
					126, 59, 93, 123, 60, 34, 32, 13, 60, 96, 123, 36, 10, 33, 40, 96, 59, 34, 37, 95,
					37, 38, 125, 42, 10
				}) + m.WParam.ToString());
				break;
			case 38145:
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[]
				{
					126, 59, 93, 123, 60, 34, 32, 13, 60, 96, 124, 35, 91, 40, 126, 13, 59, 62, 63, 34,
					39
				}) + m.WParam.ToString() + ByteText.lot(new byte[] { 94, 13, 13, 10 }) + m.LParam.ToString());
				break;
			case 38146:
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[]
				{
					126, 59, 93, 123, 60, 34, 32, 13, 60, 96, 9, 123, 93, 40, 40, 92, 125, 124, 96, 34,
					95, 37, 126, 59, 60, 96, 35, 95, 125, 36, 9
				}) + m.WParam.ToString());
				break;
			case 38147:
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[]
				{
					126, 59, 93, 123, 60, 34, 32, 13, 60, 96, 9, 123, 125, 41, 40, 9, 125, 124, 63, 35,
					58, 33, 40, 96, 59, 34, 37, 95, 37, 38, 125, 42, 10
				}));
				break;
			case 49152:
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[]
				{
					125, 59, 13, 35, 39, 41, 92, 58, 58, 34, 125, 95, 63, 40, 126, 94,
					123, 33
				}) + m.WParam.ToString());
				break;
			case 49153:
				{
					// Logs the four low bits of WParam as digits, lowest bit first; e.g. 5 is
					// logged as "1010".
					int flags = m.WParam.ToInt32();
					DiagnosticLog.WriteLog(BorderFlags.Info, string.Concat(new string[]
					{
						ByteText.lot(new byte[] { 125, 59, 13, 35, 39, 41, 92, 58, 58, 34, 92, 95, 37, 37, 126, 123, 60, 58, 44, 13 }),
						(flags & 1).ToString(),
						((flags & 2) >> 1).ToString(),
						((flags & 4) >> 2).ToString(),
						((flags & 8) >> 3).ToString()
					}));
					break;
				}
			case 49168:
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 34, 36, 95, 95, 32, 40, 34, 60, 62, 125, 95, 63, 40, 126, 94, 123, 33 }) + m.WParam.ToString() + ByteText.lot(new byte[] { 94, 13, 13, 10 }) + m.LParam.ToString());
				break;
			case 49169:
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 34, 36, 95, 95, 32, 40, 34, 60, 62, 91, 95, 125, 37, 39, 33, 59, 94, 35, 35, 125, 61, 9 }) + m.WParam.ToString());
				break;
			case 49170:
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 34, 36, 95, 95, 63, 126, 60, 125, 62, 33, 35, 39, 38, 124, 42, 10 }) + m.WParam.ToString() + ByteText.lot(new byte[] { 94, 13, 13, 10 }) + m.LParam.ToString());
				break;
			// This code gets no handling of its own beyond the base call.
			case 36867:
				break;
			}
			base.WndProc(ref m);
		}
	}
}
