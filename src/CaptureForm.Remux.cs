/*
 * Runs an external tool for each MuxJob and steps the capture through chapters and titles.
 * StartJob2 builds the tool's argument string for the current Session.Settings.Format, starts the
 * process and gives the job to a BackgroundWorker. The worker's PollJobProgress loop estimates
 * progress from file sizes until the process exits, and OnJobCompleted then passes the job to
 * FinishJob. FinishJob either sends a segmented job back into StartJob2 for its second pass, or
 * disposes the process, deletes the intermediate files and calls CompleteJob; activeJobs is raised
 * in StartJob2 and lowered once in FinishJob. ProcessNextChapter, guarded by runState and
 * cancelRequested, moves chapterIndex (and TitleIndex at a title's end) forward, then pauses,
 * seeks and restarts the located filters over the next chapter's start and end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
namespace App
{
	public partial class CaptureForm : Form
	{
		/// <summary>
		/// Builds and launches one tool run for a job. PassNumber is raised before the argument
		/// branches read it, so for the segmented format the first call builds pass-one arguments
		/// (PassNumber 1), and the call from FinishJob builds pass-two arguments (PassNumber 2).
		/// </summary>
		private void StartJob2(MuxJob b)
		{
			// Output is redirected for the segmented format, or when the device profile mode is
			// non-zero. The same condition later decides whether BeginOutputReadLine is called, so
			// the two checks must stay in step.
			if (this.Session.Settings.Format == PixelFormat.Segmented || DeviceProfile.Mode != 0)
			{
				b.ConfigureProcess(true);
			}
			else
			{
				b.ConfigureProcess(false);
			}
			// Title is assigned before the try block, so it is set even when everything after it
			// fails.
			b.Title = ByteText.Decode(new byte[]
			{
				9,
				34,
				41,
				123,
				9,
				38,
				126,
				63,
				59,
				38,
				13,
				35,
				37,
				62,
				126,
				93,
				59,
				94,
				39,
				94,
				9,
				39,
				126,
				59,
				58,
				34,
				62,
				35,
				44,
				38,
				92,
				94,
				10
			});
			// Exceptions in this block are logged and passed to FinishJob. For a segmented job
			// that fails during pass one, PassNumber is already 1, so FinishJob starts pass two
			// instead of cleaning up.
			try
			{
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[]
				{
					126,
					59,
					91,
					36,
					13,
					42,
					92,
					94,
					60,
					124,
					36,
					95,
					91,
					40,
					91,
					94,
					58,
					62,
					33,
					36,
					9,
					34,
					92,
					124,
					59,
					34,
					63,
					33,
					95,
					40,
					40,
					93,
					58,
					34,
					60,
					13
				}));
				if (this.Session.Settings.Format == PixelFormat.Segmented)
				{
					// The segmented target runs the tool twice for one job. Only the first pass counts
					// the job as active and bumps StartCount, so the single decrement in FinishJob
					// balances it.
					if (b.PassNumber == 0)
					{
						this.activeJobs++;
						b.StartCount++;
					}
					b.PassNumber++;
				}
				else if (this.Session.Settings.Format == PixelFormat.Container)
				{
					// The container format runs the tool once, so every start is counted.
					this.activeJobs++;
					b.StartCount++;
				}
				// Each run gets a fresh worker. DoWork receives the job as its argument, and the
				// completion handler gets the same job back through Result.
				System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
				backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PollJobProgress);
				backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnJobProgressChanged);
				backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnJobCompleted);
				// BackgroundWorker throws InvalidOperationException from ReportProgress unless
				// this is true, and PollJobProgress relies on ReportProgress.
				backgroundWorker.WorkerReportsProgress = true;
				// With no timestamps, the container target with chapter mode on only applies audio
				// delays, and any other case leaves FileName empty, which sends the job straight
				// to FinishJob.
				if (b.Timestamps.Count > 0)
				{
					if (this.Session.Settings.Format == PixelFormat.Segmented)
					{
						b.SetToolPath(this.Session.Settings.Folder);
						// Pass one adds only an input-path argument. Pass two prepares the temp
						// folder, edits the chapter file and adds the chapter, audio, output and
						// delay arguments.
						if (b.PassNumber == 1)
						{
							b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
							{
								93,
								10,
								35,
								35,
								41,
								39,
								92,
								59,
								59,
								13,
								13,
								92,
								91,
								9,
								96,
								91,
								10
							}) + b.InputPath + ByteText.Decode(new byte[]
							{
								93,
								9
							});
						}
						else
						{
							// The folder has to exist before the tool is pointed at it and before
							// PollJobProgress lists its files during this pass.
							if (!Directory.Exists(b.TempFolder))
							{
								Directory.CreateDirectory(b.TempFolder);
							}
							b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
							{
								93,
								10,
								35,
								36,
								9,
								40,
								126,
								13,
								93,
								10,
								62,
								10
							}) + b.TempFolder + ByteText.Decode(new byte[]
							{
								93,
								9
							});
							// The chapter file path is derived from the input path by text
							// replacement. XmlDocument.Load throws if that file is absent, and the
							// outer catch then finishes the job.
							b.ChapterFile = b.InputPath.Replace(ByteText.Decode(new byte[]
							{
								94,
								38,
								35,
								36,
								10,
								59,
								10
							}), ByteText.Decode(new byte[]
							{
								126,
								42,
								39,
								123,
								93,
								37,
								126,
								92,
								59,
								58,
								37,
								63,
								41,
								40,
								32,
								9,
								59,
								34,
								35,
								10
							}));
							System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
							xmlDocument.Load(b.ChapterFile);
							// When no node matches, SelectSingleNode returns null, and this pass
							// adds no chapter, audio, output or delay arguments.
							System.Xml.XmlNode xmlNode = xmlDocument.SelectSingleNode(ByteText.Decode(new byte[]
							{
								124,
								38,
								93,
								93,
								41,
								34,
								91,
								32,
								60,
								62,
								38,
								95,
								125,
								37,
								126,
								59,
								10
							}));
							if (xmlNode != null)
							{
								// Convert.ToInt32 throws on a non-numeric attribute value, and
								// that exception reaches the outer catch.
								int timeScale = Convert.ToInt32(xmlNode.Attributes[ByteText.Decode(new byte[]
								{
									60,
									62,
									33,
									35,
									39,
									38,
									125,
									32,
									58,
									59,
									13,
									35,
									37,
									38,
									9
								})].Value);
								DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
								{
									93,
									96,
									125,
									95,
									63,
									40,
									126,
									94,
									125,
									59,
									62,
									35,
									91,
									40,
									92,
									94,
									123,
									33
								}) + timeScale.ToString());
								System.Xml.XmlNodeList xmlNodeList = xmlNode.SelectNodes(ByteText.Decode(new byte[]
								{
									124,
									38,
									93,
									93,
									41,
									34,
									91,
									32,
									58,
									94,
									35,
									36,
									10,
									40,
									92,
									94,
									10
								}));
								decimal scaled = default(decimal);
								for (int i = 0; i < xmlNodeList.Count; i++)
								{
									// Each timestamp is multiplied by timeScale and divided by ten
									// million. A timestamp of 20,000,000 with a scale of 90,000
									// gives 180,000. Node i is paired with Timestamps[i] by
									// position.
									scaled = (decimal)b.Timestamps[i] * timeScale / 10000000m;
									System.Xml.XmlAttribute attribute = xmlNodeList[i].Attributes[ByteText.Decode(new byte[]
									{
										9,
										62,
										125,
										94,
										95
									})];
									// Convert.ToInt32 on a decimal rounds to the nearest integer,
									// with ties going to the even value, so 2.5 becomes 2 and 3.5
									// becomes 4.
									int value = Convert.ToInt32(scaled);
									attribute.Value = value.ToString();
								}
								// The document is saved back to the same path, so the tool reads
								// the rescaled times.
								xmlDocument.Save(b.ChapterFile);
								b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
								{
									93,
									10,
									35,
									35,
									91,
									38,
									92,
									93,
									93,
									10,
									62,
									10
								}) + b.ChapterFile + ByteText.Decode(new byte[]
								{
									93,
									9
								});
								if (b.AudioPath != "")
								{
									// When the first title has more than one track, one audio
									// argument is added for every job in this.jobs, not only this
									// job's AudioPath.
									if (this.Session.Titles[0].Tracks.Count > 1)
									{
										for (int j = 0; j < this.jobs.Count; j++)
										{
											b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
											{
												93,
												10,
												35,
												35,
												91,
												38,
												92,
												93,
												93,
												10,
												62,
												10
											}) + this.jobs[j].AudioPath + ByteText.Decode(new byte[]
											{
												93,
												9
											});
										}
									}
									else
									{
										b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
										{
											93,
											10,
											35,
											35,
											91,
											38,
											92,
											93,
											93,
											10,
											62,
											10
										}) + b.AudioPath + ByteText.Decode(new byte[]
										{
											93,
											9
										});
									}
								}
								// The output argument follows the chapter and audio arguments.
								b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
								{
									93,
									10,
									35,
									35,
									41,
									38,
									126,
									36,
									93,
									10,
									62,
									10
								}) + b.OutputPath + ByteText.Decode(new byte[]
								{
									93,
									9
								});
								// Each track of the first title gets an argument with a track
								// number starting at 2 and its Delay divided by 10,000. Integer
								// division truncates toward zero, so 2,500,000 gives 250 and
								// -1,500,005 gives -150.
								if (b.AudioPath != "" && this.GetChapterMode() != 0)
								{
									int trackNumber = 2;
									for (int i = 0; i < this.Session.Titles[0].Tracks.Count; i++)
									{
										b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
										{
											93,
											10,
											35,
											35,
											9,
											38,
											126,
											58,
											58,
											94,
											41,
											63,
											10
										}) + trackNumber.ToString() + ByteText.Decode(new byte[]
										{
											123,
											33
										}) + (this.Session.Titles[0].Tracks[i].Delay / 10000L).ToString();
										trackNumber++;
									}
								}
							}
						}
					}
					else if (this.Session.Settings.Format == PixelFormat.Container)
					{
						// For the container format, the timestamps are written as a text report
						// next to the source file and passed to the tool.
						string report = CaptureUtil.BuildTimestampReport(b.Timestamps);
						// The path is the source path with its extension dropped and a fixed
						// suffix added.
						b.ChapterFile = Path.Combine(Path.GetDirectoryName(this.Session.SourcePath), Path.GetFileNameWithoutExtension(this.Session.SourcePath)) + ByteText.Decode(new byte[]
						{
							94,
							38,
							39,
							123,
							13,
							42,
							10
						});
						// Encoding.ASCII writes any character above 127 as a question mark.
						File.WriteAllText(b.ChapterFile, report, Encoding.ASCII);
						// The tool is looked up in the directory of Settings.Prefix.
						b.SetToolPath(Path.Combine(Path.GetDirectoryName(this.Session.Settings.Prefix), ByteText.Decode(new byte[]
						{
							60,
							62,
							33,
							35,
							39,
							38,
							126,
							58,
							59,
							94,
							36,
							95,
							125,
							38,
							126,
							93,
							59,
							94,
							39,
							95,
							44,
							41,
							62,
							60,
							58,
							34,
							41,
							95,
							125
						})));
						// The chapter-report argument comes before the input and output arguments.
						b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
						{
							93,
							10,
							35,
							63,
							39,
							42,
							92,
							63,
							58,
							94,
							62,
							35,
							35,
							9,
							96,
							62,
							93,
							10,
							35,
							63,
							39,
							42,
							92,
							124,
							59,
							34,
							63,
							35,
							95,
							40,
							40,
							93,
							58,
							33,
							13,
							91,
							93
						}) + b.ChapterFile + ByteText.Decode(new byte[]
						{
							93,
							9
						});
						b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
						{
							93,
							10,
							62,
							10
						}) + b.InputPath + ByteText.Decode(new byte[]
						{
							93,
							9
						});
						b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
						{
							93,
							10,
							62,
							10
						}) + b.OutputPath + ByteText.Decode(new byte[]
						{
							93,
							9
						});
					}
				}
				else if (this.Session.Settings.Format == PixelFormat.Container && this.GetChapterMode() != 0)
				{
					b.SetToolPath(Path.Combine(Path.GetDirectoryName(this.Session.Settings.Prefix), ByteText.Decode(new byte[]
					{
						60,
						62,
						33,
						35,
						39,
						38,
						126,
						58,
						59,
						94,
						36,
						95,
						125,
						38,
						126,
						93,
						59,
						94,
						39,
						95,
						44,
						41,
						62,
						60,
						58,
						34,
						41,
						95,
						125
					})));
					// Track numbers start at 2 for the first entry in Tracks. A positive delay
					// uses one option form with Delay/10,000. A zero or negative delay uses the
					// other form with Delay divided by -10,000, so -1,500,000 becomes 150 and 0
					// becomes 0.
					int trackNumber = 2;
					for (int i = 0; i < this.Session.Titles[0].Tracks.Count; i++)
					{
						if (this.Session.Titles[0].Tracks[i].Delay > 0L)
						{
							b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
							{
								93,
								10,
								35,
								63,
								39,
								42,
								92,
								63,
								58,
								94,
								62,
								35,
								35,
								9,
								10
							}) + trackNumber.ToString() + ByteText.Decode(new byte[]
							{
								93,
								10,
								35,
								63,
								39,
								38,
								92,
								94,
								59,
								62,
								13,
								36,
								63,
								9,
								10
							}) + (this.Session.Titles[0].Tracks[i].Delay / 10000L).ToString();
						}
						else
						{
							b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
							{
								93,
								10,
								35,
								63,
								39,
								42,
								92,
								63,
								58,
								94,
								62,
								35,
								35,
								9,
								10
							}) + trackNumber.ToString() + ByteText.Decode(new byte[]
							{
								93,
								10,
								35,
								63,
								39,
								41,
								40,
								126,
								59,
								94,
								37,
								91,
								10
							}) + (this.Session.Titles[0].Tracks[i].Delay / -10000L).ToString();
						}
						trackNumber++;
					}
					// Input and output are appended after all per-track options.
					b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
					{
						93,
						10,
						62,
						10
					}) + b.InputPath + ByteText.Decode(new byte[]
					{
						93,
						9
					});
					b.ToolProcess.StartInfo.Arguments += ByteText.Decode(new byte[]
					{
						93,
						10,
						62,
						10
					}) + b.OutputPath + ByteText.Decode(new byte[]
					{
						93,
						9
					});
				}
				if (b.ToolProcess.StartInfo.FileName != "")
				{
					// The separator is a hidden string; a token that is not one character cannot be
					// converted, and the arguments then keep their leading separator.
					try
					{
						b.ToolProcess.StartInfo.Arguments = b.ToolProcess.StartInfo.Arguments.TrimStart(new char[]
						{
							Convert.ToChar(ByteText.Decode(new byte[]
							{
								93,
								10
							}))
						});
					}
					catch (FormatException)
					{
					}
					// The full argument string is logged before the process starts, after the
					// separator trim.
					DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
					{
						9,
						34,
						41,
						123,
						9,
						38,
						126,
						63,
						59,
						38,
						13,
						35,
						37,
						62,
						126,
						93,
						59,
						94,
						39,
						94,
						9,
						39,
						126,
						59,
						58,
						34,
						62,
						35,
						44,
						38,
						92,
						94,
						9,
						94,
						38,
						95,
						60,
						61,
						9
					}) + b.ToolProcess.StartInfo.Arguments);
					// Process only allows BeginOutputReadLine and BeginErrorReadLine on a started
					// process whose streams were redirected, so Start must come first.
					b.ToolProcess.Start();
					if (this.Session.Settings.Format == PixelFormat.Segmented || DeviceProfile.Mode != 0)
					{
						// ReadingOutput makes FinishJob wait until OutputDone and ErrorDone are
						// both set before it closes the process.
						b.ReadingOutput = true;
						b.ToolProcess.BeginOutputReadLine();
						b.ToolProcess.BeginErrorReadLine();
					}
					// The worker polls until the process exits. Its completion handler calls
					// FinishJob, which starts pass two for the segmented format.
					backgroundWorker.RunWorkerAsync(b);
				}
				else
				{
					// With no tool to run, the job is finished right away on this thread, and no
					// worker is started.
					this.FinishJob(b);
				}
			}
			catch (Exception ex)
			{
				DiagnosticLog.WriteLog(BorderFlags.Info, ex.ToString());
				this.FinishJob(b);
			}
		}

		/// <summary>
		/// Runs on the worker thread. It checks every 50 ms whether the process has exited and, at
		/// most every 100 ms, reports a percentage built from file sizes. Each ReportProgress call
		/// carries the job as user state to OnJobProgressChanged.
		/// </summary>
		private void PollJobProgress(object b, System.ComponentModel.DoWorkEventArgs d)
		{
			System.ComponentModel.BackgroundWorker backgroundWorker = (System.ComponentModel.BackgroundWorker)b;
			MuxJob job = (MuxJob)d.Argument;
			long inputLength = 0L;
			int percent = 0;
			string extractedFile = "";
			long doneLength = 0L;
			long extractedLength = 0L;
			try
			{
				// The input length is read once at the start. A missing input file throws here,
				// and the catch logs it and skips polling.
				FileInfo fileInfo = new FileInfo(job.InputPath);
				inputLength = fileInfo.Length;
				Stopwatch stopwatch = new Stopwatch();
				stopwatch.Start();
				while (true)
				{
					System.Threading.Thread.Sleep(50);
					// The exit check runs before any size sampling, so the last report is always
					// 50 for pass one or 100 otherwise.
					if (job.ToolProcess.HasExited)
					{
						// The first segmented pass covers 0–50% of the bar, and the second covers
						// 50–100%.
						if (this.Session.Settings.Format == PixelFormat.Segmented && job.PassNumber == 1)
						{
							backgroundWorker.ReportProgress(50, job);
						}
						else
						{
							backgroundWorker.ReportProgress(100, job);
						}
						break;
					}
					if (stopwatch.ElapsedMilliseconds >= 100L)
					{
						// The stopwatch restarts at each sample, which spaces the size reads at
						// least 100 ms apart.
						stopwatch.Reset();
						stopwatch.Start();
						if (this.Session.Settings.Format == PixelFormat.Segmented)
						{
							doneLength = 0L;
							if (job.PassNumber == 1)
							{
								// Pass one takes the process's own progress and halves it, so 80
								// becomes 40.
								percent = job.GetProgress();
								backgroundWorker.ReportProgress(percent / 2, job);
								continue;
							}
							// The extracted file is fixed once: the first sample where the temp
							// folder holds exactly one file selects it for the rest of the pass.
							if (extractedFile == "")
							{
								string[] files = Directory.GetFiles(job.TempFolder);
								if (files != null && files.Length == 1)
								{
									extractedFile = files[0];
								}
							}
							if (extractedFile != "")
							{
								try
								{
									if (File.Exists(extractedFile))
									{
										FileInfo fileInfo2 = new FileInfo(extractedFile);
										extractedLength = fileInfo2.Length;
									}
									else
									{
										// If the chosen file has disappeared, it is counted as the
										// full input length.
										extractedLength = inputLength;
									}
								}
								catch
								{
								}
							}
							if (File.Exists(job.OutputPath))
							{
								try
								{
									FileInfo fileInfo3 = new FileInfo(job.OutputPath);
									doneLength = fileInfo3.Length;
								}
								catch
								{
								}
							}
							// Pass-two progress is output size plus extracted size over twice the
							// input size. With an input of 1000, an extracted size of 1000 and an
							// output of 500, 1500/2000 gives 75, reported as 50 + 37 = 87.
							doneLength += extractedLength;
							percent = (int)((decimal)doneLength / (decimal)(inputLength * 2L) * 100m);
							// Progress is capped at 99 so that only the exit branch reports
							// completion.
							if (percent >= 100)
							{
								percent = 99;
							}
							backgroundWorker.ReportProgress(50 + percent / 2, job);
						}
						else
						{
							if (File.Exists(job.OutputPath))
							{
								try
								{
									FileInfo fileInfo4 = new FileInfo(job.OutputPath);
									// Output size over input size: 300 of 1000 gives 30. A failed
									// read leaves percent at its last value.
									percent = (int)((decimal)fileInfo4.Length / (decimal)inputLength * 100m);
									if (percent >= 100)
									{
										percent = 99;
									}
								}
								catch
								{
								}
							}
							// While the output file does not yet exist, percent keeps its previous
							// value, which starts at 0.
							backgroundWorker.ReportProgress(percent, job);
						}
					}
				}
				stopwatch.Reset();
			}
			catch (Exception ex)
			{
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[]
				{
					9,
					34,
					41,
					123,
					9,
					38,
					126,
					63,
					59,
					38,
					13,
					35,
					37,
					62,
					126,
					93,
					59,
					94,
					39,
					94,
					9,
					39,
					126,
					59,
					58,
					34,
					62,
					35,
					44,
					38,
					92,
					94,
					9,
					34,
					38,
					123,
					93,
					40,
					40,
					63,
					123,
					33
				}) + ex.Message);
			}
			// Result is set even after an exception, so OnJobCompleted always receives the job to
			// finish.
			d.Result = job;
		}

		/// <summary>
		/// Hands the job returned by PollJobProgress to FinishJob.
		/// </summary>
		private void OnJobCompleted(object b, System.ComponentModel.RunWorkerCompletedEventArgs d)
		{
			this.FinishJob((MuxJob)d.Result);
		}

		/// <summary>
		/// Ends one tool run. A segmented job coming out of pass one is sent back to StartJob2; any
		/// other job is counted down, and its process and intermediate files are removed before
		/// CompleteJob.
		/// </summary>
		private void FinishJob(MuxJob b)
		{
			// Segmented jobs whose first pass has just finished are restarted for pass two, with no
			// cleanup and no change to the active count.
			if (this.Session.Settings.Format == PixelFormat.Segmented && b.PassNumber == 1)
			{
				this.StartJob2(b);
				return;
			}
			// This is the single decrement that matches the increment made in StartJob2.
			this.activeJobs--;
			if (b.ToolProcess != null)
			{
				if (b.ReadingOutput)
				{
					// The current thread sleeps in 50 ms steps until both read flags are true.
					// With ReadingOutput false, there is no wait.
					while (!b.OutputDone || !b.ErrorDone)
					{
						System.Threading.Thread.Sleep(50);
					}
				}
				// The process is closed and disposed, and the field is set to null so that a later
				// call skips this block.
				b.ToolProcess.Close();
				b.ToolProcess.Dispose();
				b.ToolProcess = null;
			}
			if (b.InputPath != "")
			{
				// File.Delete does nothing for a file that does not exist, but other failures
				// propagate to the caller.
				File.Delete(b.InputPath);
			}
			if (b.ChapterFile != "")
			{
				File.Delete(b.ChapterFile);
				// The segmented format leaves two more files whose names are derived from the
				// chapter file name by replacement.
				if (this.Session.Settings.Format == PixelFormat.Segmented)
				{
					File.Delete(b.ChapterFile.Replace(ByteText.Decode(new byte[]
					{
						94,
						38,
						36,
						95,
						13,
						40,
						126,
						58,
						10
					}), ByteText.Decode(new byte[]
					{
						94,
						38,
						33,
						35,
						41,
						38,
						32,
						61,
						10
					})));
					File.Delete(b.ChapterFile.Replace(ByteText.Decode(new byte[]
					{
						94,
						38,
						36,
						95,
						13,
						40,
						126,
						58,
						10
					}), ByteText.Decode(new byte[]
					{
						94,
						38,
						35,
						35,
						125,
						38,
						92,
						124,
						58,
						93
					})));
				}
			}
			if (this.Session.Settings.Format == PixelFormat.Segmented)
			{
				if (this.jobs != null)
				{
					// Audio files of jobs from index 1 onward are deleted here, and the current
					// job's own AudioPath is deleted just after.
					for (int i = 1; i < this.jobs.Count; i++)
					{
						if (this.jobs[i].AudioPath != "")
						{
							File.Delete(this.jobs[i].AudioPath);
						}
					}
				}
				if (b.AudioPath != "")
				{
					File.Delete(b.AudioPath);
				}
				if (b.TempFolder != "" && Directory.Exists(b.TempFolder))
				{
					try
					{
						// The temp folder is deleted recursively, and any failure is ignored so
						// that CompleteJob still runs.
						Directory.Delete(b.TempFolder, true);
					}
					catch
					{
					}
				}
			}
			// CompleteJob is called only after all process and file cleanup is done.
			this.CompleteJob(b);
		}

		/// <summary>
		/// Moves the capture to the next chapter, or to the first chapter of the next title, seeks
		/// the filters to that chapter's range and runs them. Every exit passes through the finally
		/// block, which releases COM pointers and resets runState or aborts.
		/// </summary>
		private void ProcessNextChapter()
		{
			// The pointers start at zero so the finally block releases only those that were
			// actually obtained.
			IntPtr ppv = IntPtr.Zero;
			IntPtr ppv2 = IntPtr.Zero;
			IntPtr ppv3 = IntPtr.Zero;
			IntPtr ppv4 = IntPtr.Zero;
			long currentPosition = 0L;
			long stopPosition = 0L;
			long secondaryCurrent = 0L;
			long secondaryStop = 0L;
			long endPosition = 0L;
			bool flag = false;
			try
			{
				// An early return still runs the finally block, which sets runState to 0 unless
				// cancelRequested is true.
				if (this.runState != 0 || this.cancelRequested)
				{
					return;
				}
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[]
				{
					126,
					59,
					91,
					35,
					9,
					39,
					126,
					33,
					125,
					59,
					39,
					95,
					91,
					41,
					32,
					33,
					126,
					33
				}));
				this.elapsedTimer.Reset();
				// runState 1 marks a chapter change in progress until the finally block clears it.
				this.runState = 1;
				NativeVtableWrapper primarySeeker = null;
				NativeVtableWrapper secondarySeeker = null;
				ShellNamespace filterGraph = new ShellNamespace(this.folderPointer);
				ComObject2 graphControl = new ComObject2(this.hostHandle);
				// A resumed call skips closing the current segment and resetting retryCount, and
				// passes true to SeekToChapter.
				if (this.resumeRequested)
				{
					this.resumeRequested = false;
					flag = true;
				}
				else
				{
					// Without a lastHandle, the segment file is closed when separate files are on;
					// otherwise the segment is only stopped.
					if (this.lastHandle == IntPtr.Zero && this.Display.SeparateFiles)
					{
						this.CloseSegmentFile();
					}
					else
					{
						this.StopSegment();
					}
					if (this.lastHandle == IntPtr.Zero && this.Display.WriteExtras)
					{
						this.WriteSegmentExtras();
					}
					if (this.cancelRequested)
					{
						this.AbortCapture();
						return;
					}
					// retryCount is reset only for a normal move to the next chapter, not when
					// resuming.
					this.retryCount = 0;
				}
				// With three chapters, an index of 2 becomes 3, which reaches the count and moves
				// on to the next title.
				this.chapterIndex++;
				if (this.chapterIndex >= this.Session.Titles[this.Session.TitleIndex].Chapters.Count)
				{
					this.Session.TitleIndex++;
					if (this.Session.TitleIndex < this.Session.Titles.Count)
					{
						DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[]
						{
							9,
							34,
							63,
							95,
							63,
							42,
							91,
							46,
							124,
							38,
							63,
							36,
							13,
							42,
							91,
							95,
							59,
							94,
							35,
							95,
							125
						}));
						DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
						{
							9,
							34,
							63,
							95,
							63,
							42,
							91,
							46,
							125,
							96,
							39,
							36,
							95,
							39,
							91,
							63,
							58,
							34,
							32,
							94,
							95,
							37,
							126,
							59,
							60,
							96,
							35,
							95,
							125
						}));
						// Both sinks are turned off and the graph is stopped before the next
						// title's graph is built.
						this.EnableVideoSink(false);
						this.EnableAudioSink(false);
						DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
						{
							9,
							34,
							63,
							95,
							63,
							42,
							91,
							46,
							9,
							34,
							36,
							95,
							9,
							33,
							92,
							34,
							60,
							59,
							33,
							94,
							93,
							38,
							126,
							95,
							125,
							59,
							13,
							35,
							39,
							41,
							92,
							58,
							58,
							33
						}));
						DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[]
						{
							9,
							34,
							63,
							95,
							63,
							42,
							91,
							46,
							9,
							62,
							63,
							35,
							95,
							33,
							40,
							33,
							59,
							42,
							37,
							91,
							41,
							126,
							62,
							60,
							10
						}));
						graphControl.Stop();
						DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[]
						{
							9,
							34,
							63,
							95,
							63,
							42,
							91,
							46,
							9,
							62,
							63,
							35,
							95,
							33,
							40,
							33,
							59,
							42,
							37,
							10
						}));
						// A non-zero result abandons the move. The finally block then resets
						// runState.
						if (this.BuildNextTitleGraph() != 0)
						{
							DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[]
							{
								9,
								34,
								63,
								95,
								63,
								42,
								91,
								60,
								58,
								34,
								41,
								123,
								9,
								62,
								32,
								124,
								59,
								62,
								63,
								63,
								10,
								38,
								32,
								96,
								59,
								94,
								35,
								95,
								125,
								38,
								10
							}));
							return;
						}
						// A new title always starts at chapter 0, with the seek flag set.
						flag = true;
						this.chapterIndex = 0;
					}
					else
					{
						DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[]
						{
							9,
							34,
							63,
							95,
							63,
							42,
							91,
							94,
							59,
							38,
							62,
							33,
							95,
							40,
							40,
							59,
							60,
							96,
							35,
							95,
							125,
							42,
							92,
							94,
							10
						}));
						// No titles are left, so the capture is completed instead of seeking.
						this.CompleteCapture();
						return;
					}
				}
				else
				{
					// Within the same title, the sinks stay off during the seek and are turned
					// back on only after a successful seek.
					this.EnableVideoSink(false);
					this.EnableAudioSink(false);
				}
				this.elapsedTimer.Reset();
				// DoEvents lets queued window messages run here. A reentrant call to this method
				// sees runState 1 and returns at the guard.
				Application.DoEvents();
				this.stageDone = false;
				this.stageFailed = false;
				// Chapter Start and End are treated as DateTime ticks for logging.
				DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
				{
					124,
					38,
					63,
					36,
					13,
					42,
					91,
					33,
					60,
					124,
					33,
					35,
					39,
					34,
					92,
					124,
					59,
					34,
					63,
					32,
					39
				}) + new DateTime(this.Session.Titles[this.Session.TitleIndex].Chapters[this.chapterIndex].Start).ToString(ByteText.Decode(new byte[]
				{
					124,
					96,
					93,
					92,
					33,
					40,
					126,
					59,
					123,
					124,
					38,
					36,
					95,
					126,
					32,
					95,
					58,
					38,
					32,
					95,
					58
				})) + ByteText.Decode(new byte[]
				{
					94,
					33
				}) + new DateTime(this.Session.Titles[this.Session.TitleIndex].Chapters[this.chapterIndex].End).ToString(ByteText.Decode(new byte[]
				{
					124,
					96,
					93,
					92,
					33,
					40,
					126,
					59,
					123,
					124,
					38,
					36,
					95,
					126,
					32,
					95,
					58,
					38,
					32,
					95,
					58
				})));
				// FindFilter leaves ppv at zero when no filter matches, and primarySeeker then
				// stays null.
				filterGraph.FindFilter(ByteText.Decode(new byte[]
				{
					9,
					94,
					39,
					35,
					9,
					39,
					126,
					61,
					93,
					96,
					124,
					35,
					63,
					40,
					32,
					126,
					10
				}), out ppv);
				if (ppv != IntPtr.Zero)
				{
					// The interface pointer from QueryInterface is released in the finally block
					// along with the filter pointer.
					ComInterop.QueryInterface(ppv, FrameReaderIds.SeekingId, out ppv2);
					primarySeeker = new NativeVtableWrapper(ppv2);
					primarySeeker.InvokeSlot3(BlendKind.Paused);
					// The primary position and stop are read before the seek, and
					// ComputeStopPosition uses them later.
					primarySeeker.InvokeSlot16(out currentPosition, out stopPosition);
				}
				filterGraph.FindFilter(ByteText.Decode(new byte[]
				{
					125,
					38,
					33,
					35,
					9,
					38,
					126,
					61,
					93,
					96,
					124,
					35,
					63,
					40,
					32,
					126,
					10
				}), out ppv3);
				if (ppv3 != IntPtr.Zero)
				{
					ComInterop.QueryInterface(ppv3, FrameReaderIds.SeekingId, out ppv4);
					secondarySeeker = new NativeVtableWrapper(ppv4);
					secondarySeeker.InvokeSlot3(BlendKind.Paused);
				}
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[]
				{
					9,
					34,
					63,
					95,
					63,
					42,
					91,
					32,
					58,
					34,
					63,
					35,
					35,
					126,
					62,
					60,
					94,
					37
				}));
				// The seek flag is true for a resume or a new title, and false for the next
				// chapter within the same title.
				if (!this.SeekToChapter(flag, this.Session.Titles[this.Session.TitleIndex].Chapters[this.chapterIndex].Start, secondarySeeker, primarySeeker))
				{
					DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[]
					{
						9,
						34,
						63,
						95,
						63,
						42,
						91,
						32,
						58,
						34,
						63,
						35,
						35,
						9,
						92,
						95,
						58,
						94,
						33,
						35,
						37,
						38,
						126,
						93,
						10
					}));
					if (primarySeeker != null)
					{
						// When the seek fails, each seeker that exists gets InvokeSlot18(0), and
						// the sinks stay disabled.
						primarySeeker.InvokeSlot18(0);
					}
					if (secondarySeeker != null)
					{
						secondarySeeker.InvokeSlot18(0);
					}
				}
				else
				{
					DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[]
					{
						9,
						34,
						63,
						95,
						63,
						42,
						91,
						32,
						58,
						34,
						63,
						35,
						35
					}));
					this.EnableVideoSink(true);
					this.EnableAudioSink(true);
					if (secondarySeeker != null)
					{
						// With a secondary filter, its current position and the primary's earlier
						// positions give endPosition. Both seekers then get the same start, end
						// and endPosition, with the secondary first.
						secondarySeeker.InvokeSlot16(out secondaryCurrent, out secondaryStop);
						endPosition = this.ComputeStopPosition(currentPosition, stopPosition, secondaryCurrent);
						secondarySeeker.InvokeSlot14(this.Display.SeekSetting);
						secondarySeeker.InvokeSlot15(this.Session.Titles[this.Session.TitleIndex].Chapters[this.chapterIndex].Start, this.Session.Titles[this.Session.TitleIndex].Chapters[this.chapterIndex].End, endPosition);
						secondarySeeker.InvokeSlot3(BlendKind.Running);
						if (primarySeeker != null)
						{
							primarySeeker.InvokeSlot14(this.Display.SeekSetting);
							primarySeeker.InvokeSlot15(this.Session.Titles[this.Session.TitleIndex].Chapters[this.chapterIndex].Start, this.Session.Titles[this.Session.TitleIndex].Chapters[this.chapterIndex].End, endPosition);
							primarySeeker.InvokeSlot3(BlendKind.Running);
						}
					}
					else
					{
						// With only the primary filter, its positions are read again after the
						// seek, and its stop position becomes endPosition.
						primarySeeker.InvokeSlot16(out currentPosition, out stopPosition);
						endPosition = stopPosition;
						primarySeeker.InvokeSlot14(this.Display.SeekSetting);
						primarySeeker.InvokeSlot15(this.Session.Titles[this.Session.TitleIndex].Chapters[this.chapterIndex].Start, this.Session.Titles[this.Session.TitleIndex].Chapters[this.chapterIndex].End, endPosition);
						primarySeeker.InvokeSlot3(BlendKind.Running);
					}
				}
			}
			finally
			{
				DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[]
				{
					9,
					34,
					63,
					95,
					63,
					42,
					91,
					94,
					59,
					38,
					63,
					10
				}));
				// Pointers are released in the reverse of the order they were obtained, interfaces
				// before their filters.
				if (ppv4 != IntPtr.Zero)
				{
					Marshal.Release(ppv4);
				}
				if (ppv3 != IntPtr.Zero)
				{
					Marshal.Release(ppv3);
				}
				if (ppv2 != IntPtr.Zero)
				{
					Marshal.Release(ppv2);
				}
				if (ppv != IntPtr.Zero)
				{
					Marshal.Release(ppv);
				}
				// A pending cancel aborts the capture; otherwise runState returns to 0 so the next
				// call can proceed.
				if (this.cancelRequested)
				{
					this.AbortCapture();
				}
				else
				{
					this.runState = 0;
				}
			}
		}
	}
}
