using System;
using System.Reflection;
using System.Runtime.InteropServices;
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
				IntPtr block = Marshal.AllocHGlobal(4 + text.Length);
				NativeMessage data = new NativeMessage { DataSize = (uint)(4 + text.Length), DataPointer = block };
				IntPtr message = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeMessage)));
				try
				{
					Marshal.WriteInt32(block, text.Length);
					Marshal.Copy(text, 0, block + 4, text.Length);
					Marshal.StructureToPtr(data, message, false);
					Message copy = Message.Create(helper.Handle, 74, IntPtr.Zero, message);
					TestHelpers.Call(helper, "WndProc", copy);
				}
				finally
				{
					Marshal.FreeHGlobal(message);
					Marshal.FreeHGlobal(block);
				}
				Assert.True(closed);
				Assert.Equal("", helper.Session.SourcePath);
			}
		}
	}
}
