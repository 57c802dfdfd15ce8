using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App.Tests
{
	/// <summary>
	/// What several test classes use: a form's own fields and methods, a dialog answered while it
	/// is up, and the start of the program's profile paths.
	/// </summary>
	internal static class TestHelpers
	{
		/// <summary>The owner's non-public instance field.</summary>
		internal static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>Calls the owner's non-public instance method; ref and out arguments come back in args.</summary>
		internal static object Call(object owner, string name, params object[] args)
		{
			return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
		}

		/// <summary>Handles the window messages until done holds, for 20 seconds at the most.</summary>
		internal static void Pump(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Shows the main window and waits for its start-up workers to end, registration among them.
		/// </summary>
		internal static void Open(MainForm3 form)
		{
			form.Show();
			Pump(() => !Get<System.ComponentModel.BackgroundWorker>(form, "registerWorker").IsBusy && !Get<System.ComponentModel.BackgroundWorker>(form, "cleanupWorker").IsBusy);
			Pump(() => Get<bool>(form, "cancelRequested") && !Get<System.ComponentModel.BackgroundWorker>(form, "batchWorker").IsBusy);
		}

		/// <summary>Drops the paths on the main window, as files dragged onto it.</summary>
		internal static void Drop(MainForm3 form, params string[] paths)
		{
			DataObject drop = new DataObject(DataFormats.FileDrop, paths);
			Call(form, "OnFileDrop", form, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		/// <summary>The control of that name anywhere on the form.</summary>
		internal static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Runs act on the first visible open form of type T other than except, once it is shown
		/// (from a timer, so it also runs while a modal dialog holds the message loop).
		/// </summary>
		internal static void WhenShown<T>(Action<T> act, Form except = null) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f != except && f.Visible);
				if (dialog != null)
				{
					timer.Stop();
					act(dialog);
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Hands the window's own WndProc a WM_COPYDATA message (74) from sender that points at data,
		/// as SendMessage does.
		/// </summary>
		internal static void CopyData(Form window, IntPtr sender, NativeMessage data)
		{
			IntPtr block = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeMessage)));
			try
			{
				Marshal.StructureToPtr(data, block, false);
				Call(window, "WndProc", Message.Create(window.Handle, 74, sender, block));
			}
			finally
			{
				Marshal.FreeHGlobal(block);
			}
		}

		/// <summary>
		/// The settings folder and name prefix that SettingsFile's profiles and the main window's
		/// presets folder start with; there Application.ProductName is the program's product name.
		/// </summary>
		internal static string ProfilePrefix()
		{
			string product = ((AssemblyProductAttribute)typeof(SettingsFile).Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false)[0]).Product;
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), product + ByteText.Decode(new byte[] {126, 62, 91, 35, 41, 37, 40, 61, 58, 62, 63, 36, 93, 33, 92, 63, 58, 34, 38, 35, 125, 42, 92, 32, 126, 13}));
		}
	}

	/// <summary>
	/// A settings folder of the test's own: Mono takes ApplicationData from XDG_CONFIG_HOME, which
	/// points into a temporary folder until Dispose removes it with all the program wrote there,
	/// so the user's settings are neither read nor touched.
	/// </summary>
	internal sealed class TempConfigHome : IDisposable
	{
		internal readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "config-" + Guid.NewGuid().ToString("N"))).FullName;
		private readonly string previous = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

		internal TempConfigHome()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", this.Folder);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", this.previous);
			Directory.Delete(this.Folder, true);
		}
	}
}
