using System;
using System.Security;
using System.Windows.Forms;
using Microsoft.Win32;

namespace App
{
	/// <summary>
	/// Text and number helpers shared by the forms: XML escaping of free text, result codes for
	/// the log, display and pixel aspect ratios, the UAC state and the program's own path.
	/// </summary>
	internal static class ErrorFormatter
	{
		/// <summary>
		/// The text with the five XML special characters escaped, so it can stand as element
		/// text; InnerText gives it back unchanged.
		/// </summary>
		internal static string EscapeXml(string value)
		{
			return SecurityElement.Escape(value);
		}

		/// <summary>
		/// A result code as eight hex digits, for log lines.
		/// </summary>
		internal static string FormatResult(int hr)
		{
			return "0x" + hr.ToString("X8");
		}

		/// <summary>
		/// The display aspect ratio of a frame of the given size whose pixels have the given
		/// aspect ratio, in lowest terms. A zero ratio counts as square pixels.
		/// </summary>
		internal static void GetDisplayAspect(uint width, uint height, uint pixelNumerator, uint pixelDenominator, out uint displayNumerator, out uint displayDenominator)
		{
			if (pixelNumerator == 0 || pixelDenominator == 0)
			{
				pixelNumerator = 1;
				pixelDenominator = 1;
			}
			Reduce((ulong)width * pixelNumerator, (ulong)height * pixelDenominator, out displayNumerator, out displayDenominator);
		}

		/// <summary>
		/// The pixel aspect ratio that shows a frame of the given size at the given display
		/// aspect ratio, in lowest terms. A zero ratio or size gives square pixels.
		/// </summary>
		internal static void GetPixelAspect(uint width, uint height, uint displayNumerator, uint displayDenominator, out uint pixelNumerator, out uint pixelDenominator)
		{
			if (width == 0 || height == 0 || displayNumerator == 0 || displayDenominator == 0)
			{
				pixelNumerator = 1;
				pixelDenominator = 1;
				return;
			}
			Reduce((ulong)displayNumerator * height, (ulong)displayDenominator * width, out pixelNumerator, out pixelDenominator);
		}

		private static void Reduce(ulong numerator, ulong denominator, out uint reducedNumerator, out uint reducedDenominator)
		{
			ulong a = numerator;
			ulong b = denominator;
			while (b != 0)
			{
				ulong t = a % b;
				a = b;
				b = t;
			}
			if (a == 0)
			{
				a = 1;
			}
			reducedNumerator = (uint)(numerator / a);
			reducedDenominator = (uint)(denominator / a);
		}

		/// <summary>
		/// True when User Account Control is on (EnableLUA is not 0). A value that can't be read
		/// counts as off.
		/// </summary>
		internal static bool IsUacEnabled()
		{
			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System"))
				{
					return key != null && Convert.ToInt32(key.GetValue("EnableLUA", 0)) != 0;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The full path of the program's own executable, which the forms start again with
		/// arguments.
		/// </summary>
		internal static string GetExecutablePath()
		{
			return Application.ExecutablePath;
		}

		/// <summary>
		/// Called by a 64-bit process before it picks its components. The code gives it no step
		/// of its own, so nothing is done.
		/// </summary>
		internal static void tat()
		{
		}
	}
}
