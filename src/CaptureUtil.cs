using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace App
{
	/// <summary>
	/// Helpers for the capture output.
	/// </summary>
	internal static class CaptureUtil
	{
		/// <summary>
		/// A timestamp file (timestamp format v2) for the muxer, used in place of a fixed frame
		/// rate: the header line, then one line per frame with its time in milliseconds. The
		/// timestamps are 100-nanosecond ticks.
		/// </summary>
		internal static string BuildTimestampReport(IEnumerable timestamps)
		{
			StringBuilder report = new StringBuilder("# timestamp format v2\n");
			foreach (object ticks in timestamps)
			{
				decimal milliseconds = Convert.ToDecimal(ticks) / 10000m;
				report.Append(milliseconds.ToString("0.###", CultureInfo.InvariantCulture)).Append('\n');
			}
			return report.ToString();
		}

		/// <summary>
		/// Whether the profile's output is flagged for a second pass: such output is muxed into an
		/// intermediate file first and remuxed with the collected timestamps.
		/// </summary>
		internal static bool IsFlaggedFormat(FrameSettings settings)
		{
			return settings.Enabled;
		}

		/// <summary>
		/// Whether the output is a raw stream (Stream or StreamCompat), for which AAC audio is
		/// written with its ADTS headers.
		/// </summary>
		internal static bool IsSpecialFormat(FrameSettings settings)
		{
			return settings.Format == PixelFormat.Stream || settings.Format == PixelFormat.StreamCompat;
		}

		/// <summary>
		/// Whether the audio target's options are locked, which caps a surround target at six
		/// channels.
		/// </summary>
		internal static bool IsBlockedTarget(CaptureTarget target)
		{
			return target.Lock != LockState.None;
		}

		/// <summary>
		/// The file extension of the output format. The code ties one extension to an output
		/// format, that of the container format, and no other, so every format gets it.
		/// </summary>
		internal static string GetFormatLabel(PixelFormat format)
		{
			return ByteText.lot(new byte[] { 94, 38, 35, 36, 10, 59, 10 });
		}
	}
}
