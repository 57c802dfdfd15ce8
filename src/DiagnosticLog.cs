using System;
using System.IO;

namespace App
{
	/// <summary>
	/// The program's diagnostic log. A line is written only when its level is one of the levels
	/// switched on in Levels, and only when FilePath names a file. Lines are appended, one per call,
	/// from any thread.
	/// </summary>
	internal static class DiagnosticLog
	{
		private static readonly object writeLock = new object();

		/// <summary>The levels that are written (the profile's log mode). None writes nothing.</summary>
		internal static BorderFlags Levels;

		/// <summary>The log file (the profile's log path). An empty path writes nothing.</summary>
		internal static string FilePath = "";

		/// <summary>
		/// Appends the text with the time and level in front. A file that cannot be written loses
		/// the line; the caller goes on.
		/// </summary>
		internal static void WriteLog(BorderFlags level, string text)
		{
			if ((Levels & level) == 0 || string.IsNullOrEmpty(FilePath))
			{
				return;
			}
			string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + LevelName(level) + " " + text + Environment.NewLine;
			lock (writeLock)
			{
				try
				{
					File.AppendAllText(FilePath, line);
				}
				catch (IOException)
				{
				}
			}
		}

		/// <summary>
		/// The level's own name; ToString could give a border flag that shares the value.
		/// </summary>
		private static string LevelName(BorderFlags level)
		{
			switch (level)
			{
				case BorderFlags.Info: return "Info";
				case BorderFlags.Error: return "Error";
				case BorderFlags.Verbose: return "Verbose";
				case BorderFlags.Trace: return "Trace";
				case BorderFlags.Debug: return "Debug";
				case BorderFlags.Detail: return "Detail";
				default: return ((int)level).ToString("X");
			}
		}
	}
}
