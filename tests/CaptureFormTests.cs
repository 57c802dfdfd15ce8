using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// CaptureForm's mux and pipeline jobs. A small shell script stands in for the external
	/// muxer: it appends its command line to a file next to itself. The command-line pieces are
	/// hidden strings, so the expected lines are built from the same bytes as in CaptureForm.
	/// </summary>
	public class CaptureFormTests : IDisposable
	{
		private static readonly string End = T(93, 9);
		private static readonly string ContainerInput = T(93, 10, 35, 35, 63, 9, 96, 91, 10);
		private static readonly string ContainerOutput = T(93, 10, 35, 35, 44, 9, 96, 91, 10);
		private static readonly string RateOption = T(123, 42, 32, 123, 10, 41, 38, 42, 10);
		private static readonly string Rate2997 = T(95, 58, 37, 92, 10, 58, 96, 13, 94, 41, 37, 32, 10, 58, 96, 62, 10);
		private static readonly string SegmentFolder = T(93, 10, 35, 36, 9, 40, 126, 13, 93, 10, 62, 10);
		private static readonly string SegmentInput = T(93, 10, 35, 35, 91, 38, 92, 93, 93, 10, 62, 10);
		private static readonly string SegmentOutput = T(93, 10, 35, 35, 41, 38, 126, 36, 93, 10, 62, 10);
		private static readonly string TrackDelay = T(93, 10, 35, 35, 9, 38, 126, 58, 58, 94, 41, 63, 10);
		private static readonly string TrackSeparator = T(123, 33);
		private static readonly string StreamCompat = T(93, 10, 35, 36, 60);
		private static readonly string StreamDelay = T(93, 10, 35, 63, 39, 41, 40, 38, 59, 38, 62, 63, 10, 58, 96, 39, 10);
		private static readonly string StreamInput = T(93, 10, 62, 10);
		private static readonly string ChapterOption = T(93, 10, 35, 63, 39, 42, 92, 63, 58, 94, 62, 35, 35, 9, 96, 62, 93, 10, 35, 63, 39, 42, 92, 124, 59, 34, 63, 35, 95, 40, 40, 93, 58, 33, 13, 91, 93);
		private static readonly string SecondTool = T(60, 62, 33, 35, 39, 38, 126, 58, 59, 94, 36, 95, 125, 38, 126, 93, 59, 94, 39, 95, 44, 41, 62, 60, 58, 34, 41, 95, 125);
		private static readonly string TimestampExtension = T(94, 38, 39, 123, 13, 42, 10);
		private static readonly string DelayTrack = T(93, 10, 35, 63, 39, 42, 92, 63, 58, 94, 62, 35, 35, 9, 10);
		private static readonly string DelayLater = T(93, 10, 35, 63, 39, 38, 92, 94, 59, 62, 13, 36, 63, 9, 10);

		private readonly string dir = Path.Combine(Path.GetTempPath(), "capture-" + Guid.NewGuid().ToString("N"));
		private readonly string tool;
		private readonly CaptureForm form = new CaptureForm();

		public CaptureFormTests()
		{
			Directory.CreateDirectory(dir);
			tool = WriteTool(Path.Combine(dir, "tool"));
			form.tempFolder = dir;
			form.Session.SourcePath = Path.Combine(dir, "source.vob");
			form.Session.Settings.Folder = tool;
			form.Session.Settings.Prefix = tool;
			form.Session.Settings.Suffix = tool;
			form.Session.Titles.Add(new TitleInfo());
			form.Display.AspectRatio = 29.97m;
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(dir, true);
		}

		/// <summary>The rate option comes from the rate times 100: 29.97 and 24 frames a second.</summary>
		[Theory]
		[InlineData(2997, new byte[] { 95, 58, 37, 92, 10, 58, 96, 13, 94, 41, 37, 32, 10, 58, 96, 62, 10 })]
		[InlineData(2400, new byte[] { 95, 9, 39, 91, 44, 58, 9 })]
		public void MuxesVideoAtItsRateAndAudioIntoTheContainerAndRemovesTheInputs(int rateTimes100, byte[] rate)
		{
			form.Display.AspectRatio = rateTimes100 / 100m;
			form.Session.Settings.Format = PixelFormat.Container;
			MuxJob job = AddJob(File("video.h264"), File("audio.aac"));
			Run(job);
			Assert.Equal(new[] { ContainerInput + job.InputPath + End + RateOption + T(rate) + ContainerInput + job.AudioPath + End + ContainerOutput + job.OutputPath + End }, Lines(tool));
			Assert.False(System.IO.File.Exists(job.InputPath));
			Assert.False(System.IO.File.Exists(job.AudioPath));
			Assert.Equal(0, form.activeJobs);
		}

		[Fact]
		public void PutsTheAudioDelayBeforeTheAudioOfAStream()
		{
			form.Session.Settings.Format = PixelFormat.StreamCompat;
			form.Session.Titles[0].Tracks.Add(new TrackInfo { Delay = 2500000 });
			MuxJob job = AddJob("", File("audio.aac"));
			Run(job);
			Assert.Equal(new[] { StreamCompat + ContainerOutput + job.OutputPath + End + StreamDelay + "250" + StreamInput + job.AudioPath + End }, Lines(tool));
		}

		[Fact]
		public void MuxesEveryTrackIntoSegmentsWithTheirDelaysAndRemovesTheSegmentFolder()
		{
			form.Session.Settings.Format = PixelFormat.Segmented;
			form.Session.Titles[0].Tracks.Add(new TrackInfo { Delay = 0 });
			form.Session.Titles[0].Tracks.Add(new TrackInfo { Delay = 1000000 });
			MuxJob job = AddJob("", File("first.aac"));
			MuxJob second = AddJob("", File("second.aac"));
			Run(job);
			Assert.Equal(new[] { SegmentFolder + job.TempFolder + End + SegmentInput + job.AudioPath + End + SegmentInput + second.AudioPath + End + SegmentOutput + job.OutputPath + End + TrackDelay + "1" + TrackSeparator + "0" + TrackDelay + "2" + TrackSeparator + "100" }, Lines(tool));
			Assert.False(Directory.Exists(job.TempFolder));
			Assert.False(System.IO.File.Exists(second.AudioPath));
		}

		[Fact]
		public void MuxesFlaggedVideoToAnIntermediateFileAndRemuxesItWithTheTimestamps()
		{
			form.Session.Settings.Format = PixelFormat.Container;
			form.Session.Settings.Enabled = true;
			string secondTool = WriteTool(Path.Combine(dir, SecondTool));
			MuxJob job = AddJob(File("video.h264"), "");
			job.Timestamps.Add(0L);
			job.Timestamps.Add(10000000L);
			Run(job);
			string intermediate = Intermediate(ContainerInput + Path.Combine(dir, "video.h264") + End + RateOption + Rate2997 + ContainerOutput);
			string chapterFile = Path.Combine(dir, "source") + TimestampExtension;
			Assert.Equal(new[] { ChapterOption + chapterFile + End + StreamInput + intermediate + End + StreamInput + job.OutputPath + End }, Lines(secondTool));
			Assert.False(System.IO.File.Exists(chapterFile));
			Assert.Equal(0, form.activeJobs);
		}

		[Fact]
		public void MuxesContainerOutputWithAnAudioDelayAgainToApplyTheDelay()
		{
			form.Session.Settings.Format = PixelFormat.Container;
			form.Session.Titles[0].Tracks.Add(new TrackInfo { Delay = 3000000 });
			string secondTool = WriteTool(Path.Combine(dir, SecondTool));
			MuxJob job = AddJob(File("video.h264"), File("audio.aac"));
			Run(job);
			string intermediate = Intermediate(ContainerInput + Path.Combine(dir, "video.h264") + End + RateOption + Rate2997 + ContainerInput + Path.Combine(dir, "audio.aac") + End + ContainerOutput);
			Assert.Equal(new[] { DelayTrack + "2" + DelayLater + "300" + StreamInput + intermediate + End + StreamInput + job.OutputPath + End }, Lines(secondTool));
			Assert.False(System.IO.File.Exists(job.AudioPath));
		}

		[Fact]
		public void EndsAJobWhoseStreamsAreMissingWithoutStartingTheTool()
		{
			form.Session.Settings.Format = PixelFormat.Container;
			MuxJob job = AddJob(Path.Combine(dir, "missing.h264"), "");
			Invoke("StartJob", job);
			Assert.Null(job.ToolProcess);
			Assert.Equal(0, form.activeJobs);
			Assert.False(System.IO.File.Exists(tool + ".args"));
		}

		[Fact]
		public void CompletesTheCaptureAfterTheLastChapterAndMuxesTheFirstJob()
		{
			form.Session.Settings.Format = PixelFormat.Container;
			form.Session.Titles[0].Chapters.Add(new ChapterInfo { Start = 0L, End = 10000000L });
			MuxJob job = AddJob("", File("audio.aac"));
			Invoke("ProcessNextChapter");
			Wait();
			Assert.Equal(1, form.Session.TitleIndex);
			Assert.Single(Lines(tool));
			Assert.False(System.IO.File.Exists(job.AudioPath));
		}

		[Fact]
		public void StopsAtTheEncoderFilterWithoutAStreamConfiguration()
		{
			Assert.Equal(-1, (int)Invoke("InitializeEncoder", IntPtr.Zero));
		}

		[Fact]
		public void TheVideoOutputTypeEndsWhereTheMediaHostIsNotAvailable()
		{
			AssertHostRefuses("BuildRenderGraph", IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
		}

		[Fact]
		public void TheAudioEncoderTypeEndsWhereTheMediaHostIsNotAvailable()
		{
			AssertHostRefuses("ApplyEncoderSettings", IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
		}

		[Fact]
		public void TheNextTitlesGraphEndsWhereTheMediaHostIsNotAvailable()
		{
			AssertHostRefuses("BuildNextTitleGraph");
		}

		private static string T(params byte[] bytes)
		{
			return ByteText.Decode(bytes);
		}

		private static string WriteTool(string path)
		{
			System.IO.File.WriteAllText(path, "#!/bin/sh\nprintf '%s\\n' \"$*\" >> \"$0.args\"\n");
			Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
			return path;
		}

		/// <summary>
		/// The tool's command lines. A job can end before its tool has written (the second pass
		/// stops polling at once when its input is missing), so this waits for the first line.
		/// </summary>
		private static string[] Lines(string tool)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!System.IO.File.Exists(tool + ".args") || System.IO.File.ReadAllText(tool + ".args").IndexOf('\n') < 0)
			{
				Assert.True(watch.ElapsedMilliseconds < 20000);
				Thread.Sleep(20);
			}
			return System.IO.File.ReadAllLines(tool + ".args");
		}

		/// <summary>The intermediate file the first tool run was given after the expected start.</summary>
		private string Intermediate(string prefix)
		{
			string first = Lines(tool)[0];
			Assert.StartsWith(prefix, first);
			return first.Substring(prefix.Length, first.Length - prefix.Length - End.Length);
		}

		private string File(string name)
		{
			string path = Path.Combine(dir, name);
			System.IO.File.WriteAllBytes(path, new byte[1000]);
			return path;
		}

		private MuxJob AddJob(string video, string audio)
		{
			MuxJob job = new MuxJob { InputPath = video, AudioPath = audio, OutputPath = Path.Combine(dir, "out" + form.jobs.Count + ".mkv") };
			form.jobs.Add(job);
			return job;
		}

		private void Run(MuxJob job)
		{
			Invoke("StartJob", job);
			Wait();
		}

		/// <summary>
		/// Waits until the last job has ended: its count is given back before its files are
		/// removed, and the window closes once they are.
		/// </summary>
		private void Wait()
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!form.IsDisposed && watch.ElapsedMilliseconds < 20000)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Assert.True(form.IsDisposed);
			Assert.Equal(0, form.activeJobs);
		}

		/// <summary>
		/// Calls the form's own method. The workers report back through this thread's messages,
		/// one at a time as on the program's window thread; Wait lets them through.
		/// </summary>
		private object Invoke(string method, params object[] args)
		{
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			return TestHelpers.Call(form, method, args);
		}

		/// <summary>
		/// The job gets the host's failure back and returns it with no output.
		/// </summary>
		private void AssertHostRefuses(string method, params object[] args)
		{
			Assert.True((int)Invoke(method, args) < 0);
			if (args.Length > 0)
			{
				Assert.Equal(IntPtr.Zero, (IntPtr)args[args.Length - 1]);
			}
		}
	}
}
