using System.Collections.Generic;
using System.Diagnostics;

namespace App
{
	/// <summary>
	/// One run of the external muxer: the recorded video and audio files, the output, the
	/// temporaries made on the way and the tool process. An empty path means that file is not
	/// used.
	/// </summary>
	internal class MuxJob
	{
		internal Process ToolProcess;
		internal string Title = "";
		internal string InputPath = "";
		internal string AudioPath = "";
		internal string OutputPath = "";
		/// <summary>The intermediate file of a first pass, which a second pass takes as input.</summary>
		internal string IntermediatePath = "";
		/// <summary>The folder the tool writes segments into.</summary>
		internal string TempFolder = "";
		/// <summary>The chapter or timestamp file written for the tool.</summary>
		internal string ChapterFile = "";
		/// <summary>The collected timestamps, in 100-nanosecond ticks.</summary>
		internal List<long> Timestamps = new List<long>();
		internal int StartCount;
		/// <summary>0 before the first tool run, then 1 and 2 for the two passes of a segmented job.</summary>
		internal int PassNumber;
		/// <summary>Set when the tool's output and error streams are read as they come.</summary>
		internal bool ReadingOutput;
		internal bool OutputDone;
		internal bool ErrorDone;
		private int progress;

		/// <summary>
		/// Makes a new tool process with no file name yet. With redirect, its output and error
		/// streams are read line by line: each line is logged and the last percentage in it is
		/// kept, and the end of each stream sets OutputDone or ErrorDone.
		/// </summary>
		internal void ConfigureProcess(bool redirect)
		{
			this.ToolProcess = new Process();
			this.ToolProcess.StartInfo.UseShellExecute = false;
			this.ToolProcess.StartInfo.CreateNoWindow = true;
			this.ReadingOutput = false;
			this.OutputDone = false;
			this.ErrorDone = false;
			this.progress = 0;
			if (redirect)
			{
				this.ToolProcess.StartInfo.RedirectStandardOutput = true;
				this.ToolProcess.StartInfo.RedirectStandardError = true;
				this.ToolProcess.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e)
				{
					if (e.Data == null)
					{
						this.OutputDone = true;
					}
					else
					{
						this.ReadLine(e.Data);
					}
				};
				this.ToolProcess.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e)
				{
					if (e.Data == null)
					{
						this.ErrorDone = true;
					}
					else
					{
						this.ReadLine(e.Data);
					}
				};
			}
		}

		internal void SetToolPath(string path)
		{
			this.ToolProcess.StartInfo.FileName = path;
		}

		/// <summary>The last percentage the tool wrote, 0 before it wrote one.</summary>
		internal int GetProgress()
		{
			return this.progress;
		}

		private void ReadLine(string line)
		{
			DiagnosticLog.WriteLog(BorderFlags.Verbose, line);
			int end = line.LastIndexOf('%');
			int start = end;
			while (start > 0 && char.IsDigit(line[start - 1]))
			{
				start--;
			}
			if (start < end && end - start <= 3)
			{
				this.progress = int.Parse(line.Substring(start, end - start));
			}
		}
	}
}
