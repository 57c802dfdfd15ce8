using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
	public partial class CaptureForm : Form
	{
		/// <summary>How the picture is fitted. The values are inferred.</summary>
		internal enum DisplayMode
		{
			Default2 = 1,
			Stretch = 2,
		}

		/// <summary>
		/// What the capture does with the audio. The value is inferred; the other modes pass the
		/// stream through.
		/// </summary>
		internal enum CaptureMode
		{
			Encode = 1,
		}

		internal SessionInfo Session;
		internal DisplayInfo Display;
		/// <summary>The caller's view of the capture; null when nobody watches.</summary>
		internal HostInfo Host;
		internal CaptureMode Mode;
		/// <summary>
		/// One job for each audio track of the title; the first also carries the video and muxes
		/// every track.
		/// </summary>
		internal List<MuxJob> jobs;
		internal string tempFolder = DeviceProfile.TempPath;
		/// <summary>The mux jobs running; a chained second pass counts as its own job.</summary>
		internal int activeJobs;
		private int chapterIndex;
		private int columnIndex;
		private int streamIndex;
		/// <summary>1 while ProcessNextChapter is at work, otherwise 0.</summary>
		private int runState;
		private int retryCount;
		private bool cancelRequested;
		private bool resumeRequested;
		private bool stageDone;
		private bool stageFailed;
		private Stopwatch elapsedTimer = new Stopwatch();
		/// <summary>The filter graph (IGraphBuilder) and its control (IMediaControl).</summary>
		private IntPtr folderPointer;
		private IntPtr hostHandle;
		/// <summary>The filter graph of the last chapter's own file, if there is one.</summary>
		private IntPtr lastHandle;
		/// <summary>The capture filter's settings interfaces kept from the video and audio set-up.</summary>
		private IntPtr previewSinkPointer;
		private IntPtr xor;
		private IntPtr audioSinkPointer;
		private CaptureGraph captureGraph;
		/// <summary>The length recorded so far on the output's timeline, in 100-nanosecond ticks.</summary>
		private long recordedLength;

		public CaptureForm()
		{
			this.Session = new SessionInfo();
			this.Display = new DisplayInfo();
			this.jobs = new List<MuxJob>();
		}

		protected override void Dispose(bool disposing)
		{
			ReleasePointer(ref this.previewSinkPointer);
			ReleasePointer(ref this.xor);
			ReleasePointer(ref this.audioSinkPointer);
			ReleasePointer(ref this.hostHandle);
			ReleasePointer(ref this.folderPointer);
			base.Dispose(disposing);
		}

		private static void ReleasePointer(ref IntPtr pointer)
		{
			if (pointer != IntPtr.Zero)
			{
				Marshal.Release(pointer);
				pointer = IntPtr.Zero;
			}
		}
	}
}
