using System;
using Xunit;

namespace App.Tests
{
	public class VersionReaderTests
	{
		[Fact]
		public void ReadsTheVersionOfAFileAndZeroForAMissingOne()
		{
			int major, minor, build;
			VersionReader.GetFileVersion(typeof(VersionReader).Assembly.Location, out major, out minor, out build);
			Version expected = typeof(VersionReader).Assembly.GetName().Version;
			Assert.Equal(new[] { expected.Major, expected.Minor, expected.Build }, new[] { major, minor, build });

			VersionReader.GetProductVersion(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N")), out major, out minor, out build);
			Assert.Equal(new[] { 0, 0, 0 }, new[] { major, minor, build });
		}

		[Fact]
		public void AnUnregisteredClassHasNoVersion()
		{
			int major, minor, build;
			VersionReader.GetProductVersion(Guid.NewGuid(), out major, out minor, out build);
			Assert.Equal(new[] { 0, 0, 0 }, new[] { major, minor, build });
		}
	}
}
