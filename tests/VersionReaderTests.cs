using System;
using System.Collections.Generic;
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

		/// <summary>
		/// No graphics device here (the Windows host stand-in answers as a machine without one):
		/// both the DXGI and the Direct3D 9Ex path end in the empty list, not in an exception.
		/// </summary>
		[Fact]
		public void WithoutAGraphicsDeviceNoModulesAreListed()
		{
			List<string> names = new List<string> { "d3d11.dll" };
			Assert.Empty(VersionReader.ReadStrings(new OutputQuery { Kind = 11 }, names));
			Assert.Empty(VersionReader.ReadStrings(new OutputQuery { Kind = 9 }, names));
		}
	}
}
