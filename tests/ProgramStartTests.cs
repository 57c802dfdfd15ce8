using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class ProgramStartTests
	{
		[Fact]
		public void AJobHelperWhoseMainWindowCannotBeReachedEndsAtOnce()
		{
			MethodInfo main = typeof(CaptureForm).Assembly.EntryPoint;
			main.Invoke(null, new object[] { new[] { "3", "0" } });
			foreach (Form open in Application.OpenForms)
			{
				Assert.IsNotType<CaptureForm>(open);
			}
		}

		[Fact]
		public void AJobWhoseProfileDoesNotLoadIsReportedAsAFailedStart()
		{
			using (CaptureForm helper = new CaptureForm())
			{
				bool closed = false;
				helper.FormClosed += (sender, e) => closed = true;
				typeof(CaptureForm).GetField("mainWindow", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(helper, new IntPtr(1));
				helper.Show();
				byte[] text = Encoding.Unicode.GetBytes(Guid.NewGuid().ToString("N") + "\nout.mkv\nin.ts");
				NativeMessage.Send(0, new NativeDefinitions.NativeCounter { Value = text.Length }, text, data => TestHelpers.CopyData(helper, IntPtr.Zero, data));
				Assert.True(closed);
				Assert.Equal("", helper.Session.SourcePath);
			}
		}

		/// <summary>
		/// The arguments that LaunchAndClose starts the program with, split at their spaces as the
		/// process start splits them, hand the package's path to LaunchFiles.
		/// </summary>
		[Fact]
		public void ThePackageStartHandsThePackageToLaunchFiles()
		{
			string path = "/tmp/two words/a.pkg";
			string arguments = (string)typeof(MainForm3).GetMethod("PackageArguments", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { path });
			List<object[]> launched = new List<object[]>();
			int exitCode;
			Assert.True(Program.RunLaunchStart(arguments.Split(' '), (files, flag, elevated) => launched.Add(new object[] { files, flag, elevated }), out exitCode));
			Assert.Equal(new object[] { new[] { path }, true, false }, Assert.Single(launched));
			Assert.Equal(0, exitCode);
			Assert.False(Program.RunLaunchStart(new[] { path }, (files, flag, elevated) => launched.Add(null), out exitCode));
			Assert.Single(launched);
		}

		/// <summary>
		/// The elevated helper's window, shown by its start, takes the script that the main window
		/// builds for it, as RunElevatedScript sends it, and runs its files with their flag.
		/// </summary>
		[Fact]
		public void TheElevatedHelperRunsTheFilesOfTheScriptItIsSent()
		{
			string[] sent = { "/tmp/a b.x", "/tmp/<c> & 'd\".y" };
			string script = (string)typeof(MainForm3).GetMethod("BuildScript", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { sent, false });
			string title = null;
			TestHelpers.WhenShown<ElevatedStartForm>(window =>
			{
				title = window.Text;
				byte[] text = Encoding.Unicode.GetBytes(script);
				NativeMessage.Send(0, new NativeDefinitions.NativeCounter { Value = text.Length }, text, data => TestHelpers.CopyData(window, IntPtr.Zero, data));
			});
			object[] launched = null;
			int exitCode;
			Assert.True(Program.RunLaunchStart(new[] { ByteText.Decode(new byte[] { 94, 42, 13, 35, 9, 40, 9 }) }, (files, flag, elevated) => launched = new object[] { files, flag, elevated }, out exitCode));
			Assert.Equal(new object[] { sent, false, true }, launched);
			Assert.Equal(0, exitCode);
			// The title that RunElevatedScript looks for: the product's name and this suffix.
			Assert.EndsWith(ByteText.Decode(new byte[] { 93, 96, 10, 35, 9, 40, 9 }), title);
		}
	}
}
