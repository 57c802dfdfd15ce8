using System;
using System.IO;

namespace App
{
	/// <summary>
	/// The program's diagnostic log. A line is written only when its level is one of the levels
	/// switched on in DeviceProfile.Mode, and only when DeviceProfile.LogPath names a file. Lines are appended, one per call,
	/// from any thread.
	/// </summary>
	internal static class DiagnosticLog
	{
		private static readonly object writeLock = new object();

		/// <summary>
		/// Appends the text with the time and level in front. A file that cannot be written loses
		/// the line; the caller goes on.
		/// </summary>
		internal static void WriteLog(BorderFlags level, string text)
		{
			if ((DeviceProfile.Mode & level) == 0 || string.IsNullOrEmpty(DeviceProfile.LogPath))
			{
				return;
			}
			string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + LevelName(level) + " " + text + Environment.NewLine;
			lock (writeLock)
			{
				try
				{
					File.AppendAllText(DeviceProfile.LogPath, line);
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
