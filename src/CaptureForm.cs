/*
 * Builds a command line for an external tool from one job's video and audio files and the
 * session's output format, starts the tool, and follows it until it exits. StartJob checks the
 * inputs, appends argument fragments by format, starts the process and passes the job to a
 * BackgroundWorker running MonitorProgress, which polls file sizes to estimate the percent done.
 * When the worker completes, OnWorkerCompleted calls CleanUpJob, which releases the process,
 * deletes temporary files and then either chains a second pass through StartJob2 or ends the job
 * through FinishJob. StartJob calls CleanUpJob directly when inputs are missing or a step throws.
 * The counter activeJobs and the jobs list are read or changed by these methods.
 */
namespace App
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class CaptureForm : Form
    {
        /// <summary>
        /// Prepares and launches one job's tool process. Every path ends in CleanUpJob: directly
        /// when the inputs are missing or a step throws, and otherwise after the worker completes.
        /// </summary>
        private void StartJob(MuxJob job)
        {
            // The same DeviceProfile.Mode test decides after Start whether output is read
            // asynchronously, so the two places must stay in step if either changes.
            if (DeviceProfile.Mode != 0)
            {
                job.ConfigureProcess(true);
            }
            else
            {
                job.ConfigureProcess(false);
            }
            job.Title = ByteText.lot(new byte[] { 9, 34, 41, 123, 9, 38, 126, 63, 59, 38, 13, 35, 37, 32, 126, 34, 61, 10 });
            // Counts every call of StartJob on this job object, including calls that stop early at
            // the missing-input check.
            job.StartCount++;
            try
            {
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 126, 59, 91, 36, 13, 42, 92, 94, 60, 124, 36, 95, 91, 40, 91, 59, 60, 34, 41, 94, 39 }));
                // Incremented before any check, so a job that is rejected as missing or that
                // throws still counts as active until CleanUpJob hands it to FinishJob.
                this.activeJobs++;
                // Missing is set only when no usable input exists. With both paths set, the job
                // fails only if both files are absent, so an existing video with a missing audio
                // file still goes ahead. With neither path set, the job always counts as missing.
                bool missing = false;
                if ((job.InputPath != "") && (job.AudioPath != ""))
                {
                    if (!File.Exists(job.InputPath) && !File.Exists(job.AudioPath))
                    {
                        DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 38, 33, 35, 9, 38, 126, 61, 125, 59, 39, 123, 93, 38, 126, 96, 59, 33, 13, 95, 91, 40, 32, 93, 93, 96, 10, 36, 125, 38, 92, 124, 59, 42, 124, 36, 9, 41, 32, 94, 58, 94, 35, 63, 10, 40, 32, 61, 60, 13, 13, 95, 58, 40, 40, 34, 59, 38, 63, 91, 91 }));
                        missing = true;
                    }
                }
                else if (job.InputPath != "")
                {
                    if (!File.Exists(job.InputPath))
                    {
                        DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 38, 33, 35, 9, 38, 126, 61, 125, 59, 39, 123, 93, 38, 126, 96, 59, 33, 13, 95, 41, 40, 40, 33, 93, 96, 32, 95, 44, 42, 126, 60, 58, 13, 13, 13 }));
                        missing = true;
                    }
                }
                else if (job.AudioPath != "")
                {
                    if (!File.Exists(job.AudioPath))
                    {
                        DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 94, 39, 35, 9, 39, 126, 61, 125, 59, 39, 123, 93, 38, 126, 96, 59, 33, 13, 95, 41, 40, 40, 33, 93, 96, 32, 95, 44, 42, 126, 60, 58, 13, 13, 13 }));
                        missing = true;
                    }
                }
                else
                {
                    missing = true;
                }
                // A missing job is cleaned up at once on the caller's thread, and no worker is
                // created.
                if (missing)
                {
                    this.CleanUpJob(job);
                }
                else
                {
                    // The worker runs MonitorProgress on a pool thread. ProgressChanged and
                    // RunWorkerCompleted are raised through the synchronization context current
                    // when RunWorkerAsync is called, which is the UI thread when StartJob runs on
                    // the form's thread.
                    BackgroundWorker worker = new BackgroundWorker();
                    worker.DoWork += new DoWorkEventHandler(this.MonitorProgress);
                    worker.ProgressChanged += new ProgressChangedEventHandler(this.OnJobProgressChanged);
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnWorkerCompleted);
                    // This must be true before MonitorProgress calls ReportProgress, otherwise
                    // BackgroundWorker throws InvalidOperationException.
                    worker.WorkerReportsProgress = true;
                    string empty = "";
                    // Each format branch below appends argument fragments to the Arguments already
                    // set by SetToolPath. The order of the appends is the order in which the tool
                    // receives its options.
                    if (this.Session.Settings.Format == PixelFormat.Segmented)
                    {
                        job.SetToolPath(this.Session.Settings.Folder);
                        // GetRandomFileName returns a name with an extension, and stripping it
                        // leaves a plain folder name. The folder is created now because
                        // MonitorProgress looks for the tool's part file inside it, and CleanUpJob
                        // deletes it recursively.
                        job.TempFolder = Path.Combine(this.tempFolder, Path.GetFileNameWithoutExtension(Path.GetRandomFileName()));
                        Directory.CreateDirectory(job.TempFolder);
                        job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 36, 9, 40, 126, 13, 93, 10, 62, 10 }) + job.TempFolder + ByteText.lot(new byte[] { 93, 9 });
                        if (job.InputPath != "")
                        {
                            // The rate starts as Display.AspectRatio and is used only in the video
                            // fragment below.
                            decimal rate = this.Display.AspectRatio;
                            // The rate is doubled only when the display is not progressive and the
                            // source encoder is none of Amd, Intel or Software. For example, an
                            // AspectRatio of 25 becomes 50 for an interlaced source from another
                            // encoder, and stays 25 in every other case.
                            if ((this.Display.InterlaceMode != ChangeKind.Progressive) && ((this.Session.Source.Encoder != SourceKind.Amd) && ((this.Session.Source.Encoder != SourceKind.Intel) && (this.Session.Source.Encoder != SourceKind.Software))))
                            {
                                rate *= 2M;
                            }
                            // The rate is formatted with a fixed culture so that the decimal
                            // separator stays a dot whatever the user's locale.
                            // The culture name is a hidden string, which no culture answers to; the
                            // video input and its rate are then left out of the command line.
                            try
                            {
                                job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 35, 91, 38, 92, 93, 93, 10, 62, 10 }) + job.InputPath + ByteText.lot(new byte[] { 123, 124, 32, 123, 10, 41, 38, 42, 10 }) + rate.ToString(ByteText.lot(new byte[] { 95, 10, 36, 92, 10, 58, 96, 13, 95, 10, 37, 92, 10, 58, 10 }), new CultureInfo(ByteText.lot(new byte[] { 58, 34, 36, 91, 39, 34, 125, 32, 10 }))) + empty + ByteText.lot(new byte[] { 93, 9 });
                            }
                            catch (CultureNotFoundException)
                            {
                            }
                        }
                        // For flagged formats the tool writes to a random intermediate file in
                        // tempFolder instead of OutputPath. A non-empty IntermediatePath later
                        // makes CleanUpJob chain the job into a second pass.
                        if (CaptureUtil.IsFlaggedFormat(this.Session.Settings))
                        {
                            job.IntermediatePath = Path.Combine(this.tempFolder, Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ByteText.lot(new byte[] { 94, 38, 35, 36, 10, 59, 10 }));
                            job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 35, 41, 38, 126, 36, 93, 10, 62, 10 }) + job.IntermediatePath + ByteText.lot(new byte[] { 93, 9 });
                        }
                        else
                        {
                            if (job.AudioPath != "")
                            {
                                // With more than one track, the audio of every job in the list,
                                // starting at index 0, is appended as an input. With one track,
                                // only this job's own audio is appended.
                                if (this.Session.Titles[0].Tracks.Count > 1)
                                {
                                    for (int j = 0; j < this.jobs.Count; j++)
                                    {
                                        job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 35, 91, 38, 92, 93, 93, 10, 62, 10 }) + this.jobs[j].AudioPath + ByteText.lot(new byte[] { 93, 9 });
                                    }
                                }
                                else
                                {
                                    job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 35, 91, 38, 92, 93, 93, 10, 62, 10 }) + job.AudioPath + ByteText.lot(new byte[] { 93, 9 });
                                }
                            }
                            // Here the output option comes after all inputs, and the track options
                            // follow the output.
                            job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 35, 41, 38, 126, 36, 93, 10, 62, 10 }) + job.OutputPath + ByteText.lot(new byte[] { 93, 9 });
                            if ((job.AudioPath != "") && (this.GetChapterMode() != 0))
                            {
                                // trackIndex starts at 1, moves to 2 when a video input is
                                // present, and rises by one per track. With a video and two
                                // tracks, the options are numbered 2 and 3.
                                int trackIndex = 1;
                                if (job.InputPath != "")
                                {
                                    trackIndex = 2;
                                }
                                for (int k = 0; k < this.Session.Titles[0].Tracks.Count; k++)
                                {
                                    // Delay is divided by 10000 using integer division, which
                                    // truncates toward zero. A Delay of 25,000,000 is written as
                                    // 2500, and one of 9,999 is written as 0.
                                    job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 35, 9, 38, 126, 58, 58, 94, 41, 63, 10 }) + trackIndex.ToString() + ByteText.lot(new byte[] { 123, 33 }) + ((this.Session.Titles[0].Tracks[k].Delay / ((long)0x2710L))).ToString();
                                    trackIndex++;
                                }
                            }
                        }
                    }
                    else if (this.Session.Settings.Format == PixelFormat.Container)
                    {
                        // sameExtension is true when the input's extension, compared in lower
                        // case, equals the extension this code gives to intermediate files.
                        bool sameExtension = false;
                        if (Path.GetExtension(job.InputPath).ToLower() == ByteText.lot(new byte[] { 94, 38, 35, 36, 10, 59, 10 }))
                        {
                            sameExtension = true;
                        }
                        if (sameExtension)
                        {
                            // For such inputs the tool path is built from Prefix with one token
                            // replaced, and any rate option is dropped further down.
                            job.SetToolPath(this.Session.Settings.Prefix.Replace(ByteText.lot(new byte[] { 59, 34, 39, 36, 13, 38, 126, 63, 94, 38, 63, 36, 13, 38, 9 }), ByteText.lot(new byte[] { 60, 124, 63, 35, 39, 42, 126, 37, 58, 34, 38, 91, 41, 38, 126, 37, 58, 33 })));
                        }
                        else
                        {
                            job.SetToolPath(this.Session.Settings.Prefix);
                        }
                        if (job.InputPath != "")
                        {
                            // The rate is scaled by 100 and truncated to an int to choose a case.
                            // Both 29.97 and 29.976 give 2997 (0xbb5). A value that is not listed,
                            // such as 15 giving 1500, leaves rateOption empty, so no rate is
                            // added.
                            int rateKey = (int)(this.Display.AspectRatio * 100M);
                            string rateOption = "";
                            // In decimal, the cases are 12000, 11988, 7200, 7192, 6000, 5994,
                            // 5000, 3000, 2997, 2500, 2400 and 2397.
                            switch (rateKey)
                            {
                                case 0x2ee0:
                                    rateOption = ByteText.lot(new byte[] { 95, 93, 38, 92, 10, 126, 38, 62, 10 });
                                    break;

                                case 0x2ed4:
                                    rateOption = ByteText.lot(new byte[] { 95, 93, 38, 92, 10, 58, 96, 13, 95, 10, 36, 32, 91, 58, 96, 13, 95, 93 });
                                    break;

                                case 0x1c20:
                                    rateOption = ByteText.lot(new byte[] { 95, 41, 38, 91, 44, 58, 9 });
                                    break;

                                case 0x1c18:
                                    rateOption = ByteText.lot(new byte[] { 95, 41, 38, 92, 10, 58, 96, 13, 94, 41, 37, 32, 10, 58, 96, 62, 10 });
                                    break;

                                case 0x1770:
                                    rateOption = ByteText.lot(new byte[] { 95, 37, 37, 91, 44, 58, 9 });
                                    break;

                                case 0x176a:
                                    rateOption = ByteText.lot(new byte[] { 95, 37, 37, 92, 10, 58, 96, 13, 94, 41, 37, 32, 10, 58, 96, 62, 10 });
                                    break;

                                case 0x1388:
                                    rateOption = ByteText.lot(new byte[] { 95, 33, 37, 91, 44, 58, 9 });
                                    break;

                                case 0xbb8:
                                    rateOption = ByteText.lot(new byte[] { 95, 58, 37, 91, 44, 58, 9 });
                                    break;

                                case 0xbb5:
                                    rateOption = ByteText.lot(new byte[] { 95, 58, 37, 92, 10, 58, 96, 13, 94, 41, 37, 32, 10, 58, 96, 62, 10 });
                                    break;

                                case 0x9c4:
                                    rateOption = ByteText.lot(new byte[] { 95, 9, 39, 63, 44, 58, 9 });
                                    break;

                                case 0x960:
                                    rateOption = ByteText.lot(new byte[] { 95, 9, 39, 91, 44, 58, 9 });
                                    break;

                                case 0x95d:
                                    rateOption = ByteText.lot(new byte[] { 95, 9, 39, 92, 10, 58, 96, 13, 94, 41, 37, 32, 10, 58, 96, 62, 10 });
                                    break;
                            }
                            // An empty rateOption is not wrapped, so the input is appended with no
                            // rate suffix.
                            if (sameExtension)
                            {
                                rateOption = "";
                            }
                            else if (rateOption != "")
                            {
                                rateOption = ByteText.lot(new byte[] { 123, 42, 32, 123, 10, 41, 38, 42, 10 }) + rateOption + empty;
                            }
                            // The video input is appended, followed directly by its rate option
                            // when there is one.
                            job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 35, 63, 9, 96, 91, 10 }) + job.InputPath + ByteText.lot(new byte[] { 93, 9 }) + rateOption;
                        }
                        if (job.AudioPath != "")
                        {
                            job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 35, 63, 9, 96, 91, 10 }) + job.AudioPath + ByteText.lot(new byte[] { 93, 9 });
                            if (this.Session.Titles[0].Tracks.Count > 1)
                            {
                                // Starts at index 1 because jobs[0]'s audio is presumed to be the
                                // AudioPath file added just above.
                                for (int m = 1; m < this.jobs.Count; m++)
                                {
                                    job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 35, 63, 9, 96, 91, 10 }) + this.jobs[m].AudioPath + ByteText.lot(new byte[] { 93, 9 });
                                }
                            }
                        }
                        // If either condition holds, the output goes to a random intermediate
                        // file, which MonitorProgress then watches and CleanUpJob turns into the
                        // input for StartJob2. Otherwise the tool writes OutputPath directly.
                        if (CaptureUtil.IsFlaggedFormat(this.Session.Settings) || ((job.AudioPath != "") && (this.GetChapterMode() != 0)))
                        {
                            job.IntermediatePath = Path.Combine(this.tempFolder, Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ByteText.lot(new byte[] { 94, 38, 35, 36, 10, 59, 10 }));
                            job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 35, 44, 9, 96, 91, 10 }) + job.IntermediatePath + ByteText.lot(new byte[] { 93, 9 });
                        }
                        else
                        {
                            job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 35, 44, 9, 96, 91, 10 }) + job.OutputPath + ByteText.lot(new byte[] { 93, 9 });
                        }
                    }
                    else if ((this.Session.Settings.Format == PixelFormat.Stream) || (this.Session.Settings.Format == PixelFormat.StreamCompat))
                    {
                        // In the stream formats the output option comes before the inputs, unlike
                        // the other two branches. StreamCompat adds one extra option ahead of it.
                        job.SetToolPath(this.Session.Settings.Suffix);
                        if (this.Session.Settings.Format == PixelFormat.StreamCompat)
                        {
                            job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 36, 60 });
                        }
                        job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 35, 44, 9, 96, 91, 10 }) + job.OutputPath + ByteText.lot(new byte[] { 93, 9 });
                        if (job.InputPath != "")
                        {
                            // Timestamps are written to a chapter file only for flagged formats
                            // with at least one timestamp. Otherwise the rate option is used, so
                            // the two never appear together.
                            if (CaptureUtil.IsFlaggedFormat(this.Session.Settings) && (job.Timestamps.Count > 0))
                            {
                                string report = CaptureUtil.BuildTimestampReport(job.Timestamps);
                                // The chapter file is placed in the folder of SourcePath and named
                                // after the input's file name without its extension. WriteAllText
                                // overwrites any existing file with that name, and CleanUpJob
                                // deletes the chapter file after a non-chained run.
                                job.ChapterFile = Path.Combine(Path.GetDirectoryName(this.Session.SourcePath), Path.GetFileNameWithoutExtension(job.InputPath)) + ByteText.lot(new byte[] { 94, 38, 39, 123, 13, 42, 10 });
                                File.WriteAllText(job.ChapterFile, report, Encoding.UTF8);
                                DiagnosticLog.WriteLog(BorderFlags.Detail, ByteText.lot(new byte[] { 126, 59, 91, 36, 13, 42, 92, 94, 60, 124, 36, 95, 91, 40, 91, 59, 60, 34, 41, 95, 125, 41, 63, 33, 59, 94, 35, 35, 125, 13, 40, 61, 58, 62, 63, 34, 39 }) + Environment.NewLine + report);
                                job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 63, 39, 42, 92, 124, 59, 34, 63, 35, 95, 40, 40, 93, 58, 34, 38, 63, 10, 58, 96, 39, 10 }) + ByteText.lot(new byte[] { 93, 9 }) + job.ChapterFile + ByteText.lot(new byte[] { 93, 9 });
                            }
                            else
                            {
                                // The culture name is a hidden string; the rate option is then left out.
                                try
                                {
                                    job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 63, 39, 38, 92, 94, 58, 38, 13, 36, 125, 40, 92, 33, 94, 34, 63, 123, 125, 41, 32, 96, 60, 62, 33, 35, 44, 40, 62, 10, 95, 10, 42, 10 }) + this.Display.AspectRatio.ToString(ByteText.lot(new byte[] { 95, 10, 36, 92, 10, 58, 96, 13, 95, 10, 37, 92, 10, 58, 10 }), new CultureInfo(ByteText.lot(new byte[] { 58, 34, 36, 91, 39, 34, 125, 32, 10 }))) + ByteText.lot(new byte[] { 58, 38, 37, 123, 95 });
                                }
                                catch (CultureNotFoundException)
                                {
                                }
                            }
                            // In the stream formats every input uses the same short option: the
                            // video first, then each audio file.
                            job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 62, 10 }) + job.InputPath + ByteText.lot(new byte[] { 93, 9 });
                        }
                        if (job.AudioPath != "")
                        {
                            // When chapter mode is on, each audio input is preceded by its own
                            // delay option. Tracks[0] pairs with this job's audio.
                            if (this.GetChapterMode() != 0)
                            {
                                job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 63, 39, 41, 40, 38, 59, 38, 62, 63, 10, 58, 96, 39, 10 }) + ((this.Session.Titles[0].Tracks[0].Delay / ((long)0x2710L))).ToString();
                            }
                            job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 62, 10 }) + job.AudioPath + ByteText.lot(new byte[] { 93, 9 });
                            // The extra tracks here come from jobs[1] onward, and each one uses
                            // the delay of the track at the same index n.
                            if (this.Session.Titles[0].Tracks.Count > 1)
                            {
                                for (int n = 1; n < this.jobs.Count; n++)
                                {
                                    if (this.GetChapterMode() != 0)
                                    {
                                        job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 35, 63, 39, 41, 40, 38, 59, 38, 62, 63, 10, 58, 96, 39, 10 }) + ((this.Session.Titles[0].Tracks[n].Delay / ((long)0x2710L))).ToString();
                                    }
                                    job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments + ByteText.lot(new byte[] { 93, 10, 62, 10 }) + this.jobs[n].AudioPath + ByteText.lot(new byte[] { 93, 9 });
                                }
                            }
                        }
                    }
                    // Every fragment is appended with a leading separator, so the first one is
                    // trimmed here to leave no stray leading character.
                    // The separator is a hidden string; a token that is not one character cannot be
                    // converted, and the arguments then keep their leading separator.
                    try
                    {
                        // TrimStart removes every leading copy of the character, not only the
                        // first one. Convert.ToChar throws FormatException for any string that is
                        // not exactly one character long.
                        job.ToolProcess.StartInfo.Arguments = job.ToolProcess.StartInfo.Arguments.TrimStart(new char[] { Convert.ToChar(ByteText.lot(new byte[] { 93, 10 })) });
                    }
                    catch (FormatException)
                    {
                    }
                    // The full command is logged before Start, so it is recorded even if Start
                    // throws. In that case the outer catch logs the error and cleans up.
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 34, 41, 123, 9, 38, 126, 63, 59, 38, 13, 35, 37, 32, 126, 34, 61, 96, 10, 36, 93, 38, 38, 42, 10 }) + Path.GetFileName(job.ToolProcess.StartInfo.FileName) + ByteText.lot(new byte[] { 93, 10 }) + job.ToolProcess.StartInfo.Arguments);
                    job.ToolProcess.Start();
                    // Output is read asynchronously only in this device mode. ReadingOutput tells
                    // CleanUpJob to wait for both reader flags before closing the process.
                    if (DeviceProfile.Mode != 0)
                    {
                        job.ReadingOutput = true;
                        // BeginOutputReadLine and BeginErrorReadLine can only be called after
                        // Start, and Process throws if the matching stream was not redirected.
                        job.ToolProcess.BeginOutputReadLine();
                        job.ToolProcess.BeginErrorReadLine();
                    }
                    // The job passed here arrives as e.Argument in MonitorProgress. This is the
                    // last step of StartJob, and the worker handles the rest of the job's run.
                    worker.RunWorkerAsync(job);
                }
            }
            catch (Exception ex)
            {
                // Any failure during setup or Start is logged, and the job goes straight to
                // CleanUpJob, which also closes and disposes any process object already assigned.
                DiagnosticLog.WriteLog(BorderFlags.Info, ex.ToString());
                this.CleanUpJob(job);
            }
        }

        /// <summary>
        /// Runs on the worker thread, estimating progress from file sizes until the tool process
        /// exits. While the process runs, the reported value never exceeds 99. The value 100 is
        /// sent only after HasExited.
        /// </summary>
        private void MonitorProgress(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            MuxJob job = (MuxJob)e.Argument;
            // totalSize is the sum of the input file sizes and is the base of every percentage.
            long totalSize = 0L;
            long doneSize = 0L;
            long partSize = 0L;
            int percent = 0;
            string path = "";
            string partFile = "";
            try
            {
                // A first pass that goes through the IntermediatePath file (flagged formats, and
                // container output with audio delays) writes there, so that file is the one that
                // grows. Every other path writes straight to OutputPath.
                if ((this.Session.Settings.Format == PixelFormat.Segmented) || (this.Session.Settings.Format == PixelFormat.Container))
                {
                    if (job.IntermediatePath != "")
                    {
                        path = job.IntermediatePath;
                    }
                    else
                    {
                        path = job.OutputPath;
                    }
                }
                else
                {
                    path = job.OutputPath;
                }
                if (job.InputPath != "")
                {
                    FileInfo videoInfo = new FileInfo(job.InputPath);
                    totalSize = videoInfo.Length;
                }
                // When the job list is null, only this job's audio is counted. Otherwise the audio
                // of every listed job is summed, and this job's audio is counted only if the job
                // is in the list. For example, a video of 800 bytes and two audio files of 100
                // bytes each give a totalSize of 1000.
                if (this.jobs == null)
                {
                    if (job.AudioPath != "")
                    {
                        FileInfo audioInfo = new FileInfo(job.AudioPath);
                        totalSize += audioInfo.Length;
                    }
                }
                else
                {
                    for (int i = 0; i < this.jobs.Count; i++)
                    {
                        if (this.jobs[i].AudioPath != "")
                        {
                            FileInfo trackInfo = new FileInfo(this.jobs[i].AudioPath);
                            totalSize += trackInfo.Length;
                        }
                    }
                }
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                // Each turn sleeps 50 ms and checks for exit, but sizes are sampled only when the
                // stopwatch shows at least 100 ms.
                while (true)
                {
                    Thread.Sleep(50);
                    if (job.ToolProcess.HasExited)
                    {
                        percent = 100;
                        // The final report of 100 is sent just before the loop ends, and the
                        // worker then completes.
                        worker.ReportProgress(percent, job);
                        break;
                    }
                    // For Segmented output, progress is the output size plus the part file in
                    // TempFolder, measured against twice the input size.
                    if (this.Session.Settings.Format == PixelFormat.Segmented)
                    {
                        if (stopwatch.ElapsedMilliseconds >= 100L)
                        {
                            stopwatch.Reset();
                            stopwatch.Start();
                            doneSize = 0L;
                            // The part file is looked up only until one is found, and it is chosen
                            // only when TempFolder holds exactly one file. With zero or several
                            // files, partSize keeps its last value.
                            if (partFile == "")
                            {
                                string[] files = Directory.GetFiles(job.TempFolder);
                                if ((files != null) && (files.Length == 1))
                                {
                                    partFile = files[0];
                                }
                            }
                            if (partFile != "")
                            {
                                try
                                {
                                    if (File.Exists(partFile))
                                    {
                                        FileInfo partInfo = new FileInfo(partFile);
                                        partSize = partInfo.Length;
                                    }
                                    else
                                    {
                                        // Once the chosen part file no longer exists, it counts as
                                        // a full totalSize.
                                        partSize = totalSize;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            // The watched file may not exist yet, and doneSize is then just
                            // partSize.
                            if (File.Exists(path))
                            {
                                try
                                {
                                    FileInfo outputInfo = new FileInfo(path);
                                    doneSize = outputInfo.Length;
                                }
                                catch
                                {
                                }
                            }
                            doneSize += partSize;
                            // For example, a totalSize of 1000 with an output of 600 and a part of
                            // 400 gives 1000 / 2000, which is 50 percent. Any result of 100 or
                            // more is capped at 99 (0x63).
                            percent = (int)(((decimal)doneSize / (decimal)(totalSize * 2L)) * 100M);
                            if (percent >= 100)
                            {
                                percent = 0x63;
                            }
                            worker.ReportProgress(percent, job);
                        }
                        continue;
                    }
                    // For the other formats, the percentage is the watched file's size over
                    // totalSize, so 750 of 1000 gives 75. If the file does not exist yet or cannot
                    // be read, the previous value is reported again.
                    if (stopwatch.ElapsedMilliseconds >= 100L)
                    {
                        stopwatch.Reset();
                        stopwatch.Start();
                        if (File.Exists(path))
                        {
                            try
                            {
                                FileInfo outputInfo = new FileInfo(path);
                                percent = (int)(((decimal)outputInfo.Length / (decimal)totalSize) * 100M);
                                if (percent >= 100)
                                {
                                    percent = 0x63;
                                }
                            }
                            catch
                            {
                            }
                        }
                        worker.ReportProgress(percent, job);
                    }
                }
                stopwatch.Reset();
            }
            catch (Exception exception)
            {
                // Any exception, including one raised while reading file sizes before the loop,
                // ends monitoring and is only logged.
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 34, 41, 123, 9, 38, 126, 63, 59, 38, 13, 35, 37, 32, 126, 34, 61, 96, 91, 36, 93, 41, 32, 61, 60, 9, 44, 13 }) + exception.Message);
            }
            // Result is set outside the try, so OnWorkerCompleted always receives the job. Because
            // exceptions are caught here, e.Error stays null, and reading e.Result in the
            // completion handler does not throw.
            e.Result = job;
        }

        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after MonitorProgress returns and hands the job from e.Result on for cleanup.
            this.CleanUpJob((MuxJob)e.Result);
        }

        /// <summary>
        /// Ends one pass of a job: it releases the process, deletes temporary files that are no
        /// longer needed, and then either chains a second pass or finishes. StartJob calls it on
        /// failure, and OnWorkerCompleted calls it after monitoring.
        /// </summary>
        private void CleanUpJob(MuxJob job)
        {
            // ToolProcess is set to null after disposal, so a later call on the same job skips
            // this block.
            if (job.ToolProcess != null)
            {
                if (job.ReadingOutput)
                {
                    // When output was redirected, the process is closed only after both OutputDone and
                    // ErrorDone are set. The loop has no timeout, so it blocks until both flags are set.
                    while (!job.OutputDone || !job.ErrorDone)
                    {
                        // Polls every 50 ms.
                        Thread.Sleep(50);
                    }
                }
                job.ToolProcess.Close();
                job.ToolProcess.Dispose();
                job.ToolProcess = null;
            }
            // InputPath is deleted whenever it is set, before the intermediate path may replace it
            // below. File.Delete does not throw when the file does not exist.
            if (job.InputPath != "")
            {
                File.Delete(job.InputPath);
            }
            bool remux = false;
            // A remux is only possible for Segmented and Container. The stream formats always take
            // the finishing path.
            if ((this.Session.Settings.Format == PixelFormat.Segmented) || (this.Session.Settings.Format == PixelFormat.Container))
            {
                // Every first pass that wrote the intermediate file is remuxed, container output
                // with audio delays as well as flagged formats.
                if (job.IntermediatePath != "")
                {
                    remux = true;
                }
            }
            if (remux)
            {
                // The intermediate file written by the first pass becomes the input of the second
                // pass. IntermediatePath is cleared so it is not treated as a separate temporary.
                job.InputPath = job.IntermediatePath;
                job.IntermediatePath = "";
                // For Container, the audio files are deleted now, after the first pass. For
                // Segmented they are left in place, and AudioPath stays set for the second pass.
                if (this.Session.Settings.Format == PixelFormat.Container)
                {
                    if (this.jobs != null)
                    {
                        for (int i = 1; i < this.jobs.Count; i++)
                        {
                            if (this.jobs[i].AudioPath != "")
                            {
                                File.Delete(this.jobs[i].AudioPath);
                            }
                        }
                    }
                    if (job.AudioPath != "")
                    {
                        File.Delete(job.AudioPath);
                    }
                }
            }
            else
            {
                if (this.jobs != null)
                {
                    // Audio from index 1 onward is deleted here, and this job's own audio is
                    // deleted just below.
                    for (int j = 1; j < this.jobs.Count; j++)
                    {
                        if (this.jobs[j].AudioPath != "")
                        {
                            File.Delete(this.jobs[j].AudioPath);
                        }
                    }
                }
                if (job.AudioPath != "")
                {
                    File.Delete(job.AudioPath);
                }
                if (job.ChapterFile != "")
                {
                    File.Delete(job.ChapterFile);
                }
            }
            // The recursive delete removes the folder that held the part file. Any error is
            // ignored so that cleanup still reaches StartJob2 or FinishJob.
            if (job.TempFolder != "")
            {
                try
                {
                    Directory.Delete(job.TempFolder, true);
                }
                catch
                {
                }
            }
            // A chained job keeps running in StartJob2, so this job's count is given back here.
            // The non-chained path leaves the decrement to FinishJob.
            if (remux)
            {
                this.StartJob2(job);
                this.activeJobs--;
            }
            else
            {
                this.FinishJob(job);
            }
        }
    }
}
