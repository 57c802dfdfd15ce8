using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
	public partial class CaptureForm : Form
	{
		/// <summary>E_NOTIMPL, returned for a transform that cannot work with Direct3D 9.</summary>
		private const int NotImplemented = unchecked((int)0x80004001);

		/// <summary>
		/// Writes a mux job's progress to the log, the job's title and the percent, and reports the
		/// percent to the main window.
		/// </summary>
		private void OnJobProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			MuxJob job = (MuxJob)e.UserState;
			DiagnosticLog.WriteLog(BorderFlags.Verbose, job.Title + e.ProgressPercentage.ToString());
			this.ReportProgress(e.ProgressPercentage);
		}

		/// <summary>
		/// Hands on a job that FinishJob has cleaned up: its output is reported as the file written.
		/// Once no job runs any more, the capture is over: the row's output is reported with
		/// success, which makes the row Ready, and the window closes.
		/// </summary>
		private void CompleteJob(MuxJob job)
		{
			this.ReportWrittenFile(job.OutputPath);
			if (this.activeJobs <= 0)
			{
				this.ReportOutput(job.OutputPath);
				this.Close();
			}
		}

		/// <summary>
		/// Whether audio delays are applied: the number of tracks of the first title that have a
		/// delay, 0 when none has.
		/// </summary>
		private int GetChapterMode()
		{
			int count = 0;
			foreach (TrackInfo track in this.Session.Titles[0].Tracks)
			{
				if (track.Delay != 0L)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Ends the capture after the last chapter: recording and the graph stop, and the first job,
		/// which carries every recorded stream, goes to the muxer.
		/// </summary>
		private void CompleteCapture()
		{
			this.CloseSegmentFile();
			this.StartJob(this.jobs[0]);
		}

		/// <summary>
		/// Ends the capture after a cancel: recording and the graph stop and the window closes,
		/// with nothing muxed.
		/// </summary>
		private void AbortCapture()
		{
			this.CloseSegmentFile();
			this.Close();
		}

		/// <summary>
		/// Stops recording the current chapter: the sinks take no more samples.
		/// </summary>
		private void StopSegment()
		{
			this.EnableVideoSink(false);
			this.EnableAudioSink(false);
		}

		/// <summary>
		/// Ends the current chapter's own file: recording stops and the graph that writes it stops.
		/// </summary>
		private void CloseSegmentFile()
		{
			this.StopSegment();
			if (this.hostHandle != IntPtr.Zero)
			{
				new ComObject2(this.hostHandle).Stop();
			}
		}

		/// <summary>
		/// Adds the start of the chapter just recorded, on the output's timeline, to the first job's
		/// timestamps, from which the second pass writes the chapter marks.
		/// </summary>
		private void WriteSegmentExtras()
		{
			ChapterInfo chapter = this.Session.Titles[this.Session.TitleIndex].Chapters[this.chapterIndex];
			this.jobs[0].Timestamps.Add(this.recordedLength);
			this.recordedLength += chapter.End - chapter.Start;
		}

		/// <summary>
		/// Starts (true) or stops (false) the video samples of the capture filter's settings
		/// interfaces that the video set-up kept.
		/// </summary>
		private void EnableVideoSink(bool enable)
		{
			EnableSink(this.previewSinkPointer, enable);
			EnableSink(this.xor, enable);
		}

		private void EnableAudioSink(bool enable)
		{
			EnableSink(this.audioSinkPointer, enable);
		}

		private static void EnableSink(IntPtr pointer, bool enable)
		{
			if (pointer == IntPtr.Zero)
			{
				return;
			}
			NativeComWrapper sink = new NativeComWrapper(pointer);
			if (enable)
			{
				sink.CallNoArgs();
			}
			else
			{
				sink.CallNoArgsAlt();
			}
		}

		/// <summary>
		/// Whether the sources can be started at the chapter: there must be a seeker, and the
		/// chapter must start before the primary seeker's stop position. A resumed step, or the
		/// first chapter of a new title, is taken as it is.
		/// </summary>
		private bool SeekToChapter(bool resume, long start, NativeVtableWrapper secondary, NativeVtableWrapper primary)
		{
			long current;
			long stop;
			if (primary == null && secondary == null)
			{
				return false;
			}
			if (resume || primary == null)
			{
				return true;
			}
			primary.InvokeSlot16(out current, out stop);
			return start < stop;
		}

		/// <summary>
		/// The stop position for the secondary source: the primary's remaining span, counted from
		/// the secondary's current position.
		/// </summary>
		private long ComputeStopPosition(long current, long stop, long secondaryCurrent)
		{
			return secondaryCurrent + (stop - current);
		}

		/// <summary>
		/// Puts a new filter graph, and its control, in place of the current one for the next
		/// title. Returns the HRESULT; on failure the current graph stays.
		/// </summary>
		private int BuildNextTitleGraph()
		{
			IntPtr graph;
			IntPtr control;
			int hr = Cleanup.CoCreateInstance(CategoryGuids.FilterGraph, IntPtr.Zero, ClassContext2.InprocServer, ComInterface.GraphBuilder, out graph);
			if (hr < 0)
			{
				return hr;
			}
			hr = ComInterop.QueryInterface(graph, ComObject2.InterfaceId, out control);
			if (hr < 0)
			{
				Marshal.Release(graph);
				return hr;
			}
			ReleasePointer(ref this.hostHandle);
			ReleasePointer(ref this.folderPointer);
			this.folderPointer = graph;
			this.hostHandle = control;
			return 0;
		}

		/// <summary>
		/// Hands a transform that can work with Direct3D 9 a device manager of its own
		/// (MFT_MESSAGE_SET_D3D_MANAGER). Returns the HRESULT.
		/// </summary>
		private int EnableAcceleration(IntPtr transformPointer)
		{
			uint resetToken;
			IntPtr manager;
			if ((ComHelpers.GetCapabilities(transformPointer) & Capabilities.Direct3D9) == 0)
			{
				return NotImplemented;
			}
			int hr = SharedSurfaceApi.CreateDeviceManager(out resetToken, out manager);
			if (hr < 0)
			{
				return hr;
			}
			try
			{
				return new FrameSink(transformPointer).ProcessMessage(TransformMessage.SetD3DManager, manager);
			}
			finally
			{
				Marshal.Release(manager);
			}
		}

		/// <summary>
		/// Lets a video processor apply the rotation written to its output type when the profile
		/// rotates the picture (IMFVideoProcessorControl). Returns the HRESULT; a transform without
		/// that interface returns the failed query.
		/// </summary>
		private int ApplyProcessing(IntPtr transformPointer)
		{
			IntPtr control;
			int hr = ComInterop.QueryInterface(transformPointer, ProcessorControl.InterfaceId, out control);
			if (hr < 0)
			{
				return hr;
			}
			try
			{
				return new ProcessorControl(control).SetRotation(this.Session.Edit.Config.Rotation != 0 ? 1 : 0);
			}
			finally
			{
				Marshal.Release(control);
			}
		}

		/// <summary>
		/// The pixel aspect the session asks for in place of the source's: a set aspect
		/// (AspectX:AspectY) as it is, or for a set frame size the pixel aspect that shows the
		/// source's picture at that size. False when neither is set.
		/// </summary>
		private bool TryGetAspectOverride(IntPtr mediaType, out uint numerator, out uint denominator)
		{
			numerator = 0u;
			denominator = 0u;
			if (this.Session.Source.AspectX != 0 && this.Session.Source.AspectY != 0)
			{
				numerator = this.Session.Source.AspectX;
				denominator = this.Session.Source.AspectY;
				return true;
			}
			if (this.Session.Source.FrameWidth != 0u && this.Session.Source.FrameHeight != 0u)
			{
				this.ComputeScaledRect(mediaType, this.Session.Source.FrameWidth, this.Session.Source.FrameHeight, out numerator, out denominator);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Resets the profile's filter tuning offsets (inferred: the reset the AMD encoder kinds
		/// need while the filter is on and the session runs).
		/// </summary>
		private void ResetTuningOffsets()
		{
			SettingsFile.ResetTuningOffsets(ref this.Session.Edit.Config.Offsets);
		}

		/// <summary>
		/// Writes the transform's current input and output types to the log.
		/// </summary>
		private void LogTransformTypes(IntPtr transformPointer)
		{
			IntPtr mediaType;
			FrameSink transform = new FrameSink(transformPointer);
			if (transform.GetInputCurrentType(0u, out mediaType) >= 0)
			{
				this.LogMediaType(mediaType, "Input type");
				Marshal.Release(mediaType);
			}
			if (transform.GetOutputCurrentType(0u, out mediaType) >= 0)
			{
				this.LogMediaType(mediaType, "Output type");
				Marshal.Release(mediaType);
			}
		}

		/// <summary>
		/// Writes a media type's main attributes to the log under the title: major type, subtype,
		/// frame size and rate, sample rate and channels (0 where the type has none).
		/// </summary>
		private void LogMediaType(IntPtr mediaType, string title)
		{
			PropertyBag attributes = new PropertyBag(mediaType);
			Guid majorType;
			Guid subtype;
			uint width = 0u;
			uint height = 0u;
			uint rateNumerator = 0u;
			uint rateDenominator = 0u;
			uint sampleRate;
			uint channels;
			attributes.GetGuid(GuidKeys.MajorType, out majorType);
			attributes.GetGuid(GuidKeys.Subtype, out subtype);
			MediaAttributeHelper.GetSize(mediaType, GuidKeys.FrameSize, ref width, ref height);
			MediaAttributeHelper.GetRatio(mediaType, GuidKeys.FrameRate, ref rateNumerator, ref rateDenominator);
			attributes.GetUInt32(GuidKeys.SamplesPerSecond, out sampleRate);
			attributes.GetUInt32(GuidKeys.ChannelCount, out channels);
			DiagnosticLog.WriteLog(BorderFlags.Error, title + Environment.NewLine + majorType.ToString() + Environment.NewLine + subtype.ToString() + Environment.NewLine + width.ToString() + "x" + height.ToString() + Environment.NewLine + rateNumerator.ToString() + "/" + rateDenominator.ToString() + Environment.NewLine + sampleRate.ToString() + Environment.NewLine + channels.ToString());
		}
	}
}
