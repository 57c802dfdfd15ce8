using System;
using System.IO;
using Xunit;

namespace App.Tests
{
	public class DiagnosticLogTests
	{
		[Fact]
		public void WritesOnlyTheSwitchedOnLevelsToTheFile()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");
			DeviceProfile.Mode = BorderFlags.Info | BorderFlags.Error;
			DeviceProfile.LogPath = path;
			try
			{
				DiagnosticLog.WriteLog(BorderFlags.Info, "first");
				DiagnosticLog.WriteLog(BorderFlags.Verbose, "skipped");
				DiagnosticLog.WriteLog(BorderFlags.Error, "second");
				string[] lines = File.ReadAllLines(path);
				Assert.Equal(2, lines.Length);
				Assert.EndsWith(" Info first", lines[0]);
				Assert.EndsWith(" Error second", lines[1]);
			}
			finally
			{
				DeviceProfile.Mode = BorderFlags.None;
				DeviceProfile.LogPath = "";
				File.Delete(path);
			}
		}
	}
}
