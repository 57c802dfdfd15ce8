/*
 * Prepares a media transform for one stream before capture starts. Each method wraps the source in
 * a CaptureGraph, gets a transform pointer from it and queries further interfaces on that pointer.
 * It then pushes settings through a NativeComWrapper, sets the input type on a FrameSink and reads
 * the output type back into the out parameter. StartRecording takes its settings from
 * Session.Edit.Config, StartWindowCapture from Session.Edit.Runtime, ApplyCodecSetting from a
 * codec GUID, and StartAudioRecording from Session.Audio and the current track. On success, three
 * of the methods keep the native interface in a form field and release the one held before. Every
 * method returns an HRESULT-style int and releases its local COM pointers in a finally block.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
	public partial class CaptureForm : Form
	{
		/// <summary>
		/// Sets up a video transform from Session.Edit.Config and stores the native interface in
		/// xor on success. A negative hr from getting the transform or the filter interface is
		/// returned at once. After that, most calls overwrite hr, so the sink steps depend on the
		/// last assignment before them: the colour-settings call. Failures of earlier calls such as
		/// CallIntAlt or CallThreeStructs are replaced by later values and do not stop the start.
		/// </summary>
		private int StartRecording(System.IntPtr source, System.IntPtr mediaType, out System.IntPtr output)
		{
			int hr = 0;
			System.IntPtr graphPointer = System.IntPtr.Zero;
			System.IntPtr filterPointer = System.IntPtr.Zero;
			System.IntPtr nativePointer = System.IntPtr.Zero;
			Guid subtype = new Guid();
			// margins holds the crop amounts and area the size after crop or resize; only Right
			// and Bottom of area are set. extent holds the output size. All three go to
			// CallThreeStructs together, so any field left unset is passed as constructed.
			ElementHandle margins = new ElementHandle();
			ElementHandle area = new ElementHandle();
			Extent extent = new Extent();
			uint sourceWidth = 0u;
			uint sourceHeight = 0u;
			uint targetWidth = 0u;
			uint targetHeight = 0u;
			int frameValue = 0;
			// Assigned first so that the early returns leave the out parameter as zero.
			output = System.IntPtr.Zero;
			int result;
			try
			{
				DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 13, 32, 58, 60, 34, 63, 36, 95, 39, 40, 38, 124, 96, 40, 34, 10, 41, 32, 94, 60, 96, 38, 95, 44, 37, 40, 94, 60, 59, 38, 35, 44, 41, 13 }));
				// Decides whether ResetTuningOffsets runs. Kinds matched by neither branch leave
				// it false.
				bool needsReset = false;
				// A reset applies to the primary kinds always, and to the default and fallback
				// kinds only when the adapter's vendor id is 4098. It runs only if the filter is on
				// and the session is running.
				if (this.Session.Source.Encoder == SourceKind.Amd || this.Session.Source.Encoder == SourceKind.AmdAlt)
				{
					needsReset = true;
				}
				else if (this.Session.Source.Encoder == SourceKind.Default || this.Session.Source.Encoder == SourceKind.Software || this.Session.Source.Encoder == SourceKind.SoftwareAlt || this.Session.Source.Encoder == SourceKind.SoftwareLegacy)
				{
					if (this.Session.Source.Adapter.VendorId == 4098u)
					{
						needsReset = true;
					}
				}
				if (needsReset && this.Session.Edit.Config.Filter.Enabled && this.Session.State == RunState.Running)
				{
					this.ResetTuningOffsets();
				}
				// CaptureGraph wraps the source pointer, and GetTransform fills graphPointer. Even
				// on the early return, the finally block releases any non-zero pointer obtained so
				// far.
				CaptureGraph graph = new CaptureGraph(source);
				hr = graph.GetTransform(out graphPointer);
				if (hr < 0)
				{
					result = hr;
					return result;
				}
				// The filter interface comes from graphPointer. The FrameSink built on it is used
				// only at the end, for the input and output types.
				hr = ComInterop.QueryInterface(graphPointer, FilterIds.Transform, out filterPointer);
				if (hr < 0)
				{
					result = hr;
					return result;
				}
				// Wraps the media type so its attributes can be read; later it is read only for
				// the subtype.
				PropertyBag mediaProperties = new PropertyBag(mediaType);
				FrameSink sink = new FrameSink(filterPointer);
				ComHelpers.EnablePolicy(filterPointer);
				ComInterop.QueryInterface(graphPointer, FrameReaderIds.usn, out nativePointer);
				NativeComWrapper native = new NativeComWrapper(nativePointer);
				// Hands the form's window handle to the native interface before any mode or size
				// is set.
				native.CallPointer(base.Handle);
				if (this.Session.acjk.wyp == 3)
				{
					native.CallIntD(3);
				}
				// The edition picks the start mode. Advanced uses Primary with vendor id 4098 and
				// Secondary otherwise, Premium uses Tertiary, and every other edition uses
				// Primary.
				switch (this.Session.Edition)
				{
				case EditionKind.Advanced:
					if (this.Session.Source.Adapter.VendorId == 4098u)
					{
						hr = native.CallStructIn(StartMode.Primary);
					}
					else
					{
						hr = native.CallStructIn(StartMode.Secondary);
					}
					break;
				case EditionKind.Premium:
					hr = native.CallStructIn(StartMode.Tertiary);
					break;
				default:
					hr = native.CallStructIn(StartMode.Primary);
					break;
				}
				// frameValue is passed on only when QueryFrameSize returns 0; otherwise the call
				// is skipped.
				if (this.QueryFrameSize(true, out frameValue) == 0)
				{
					native.CallInt(frameValue);
					DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 93, 39, 62, 63, 9, 60, 42, 126, 123, 10, 41, 91, 96, 59, 62, 35, 95, 44, 37, 39, 92, 59, 42, 39, 35, 41, 42, 96, 42, 10 }) + frameValue);
				}
				// The native call gets columnIndex minus one, while the log shows the raw value. A
				// columnIndex of 1 sends 0.
				native.CallIntB(this.columnIndex - 1);
				DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 93, 41, 42, 126, 59, 124, 42, 32, 94, 9, 39, 92, 63, 58, 34, 13, 35, 9, 41, 38, 39, 93, 10 }) + this.columnIndex);
				// The acceleration result is only logged. hr is overwritten later, so a failure
				// here does not stop the start.
				hr = this.EnableAcceleration(graphPointer);
				if (hr == 0)
				{
					DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 94, 95, 38, 126, 33, 9, 62, 63, 36, 58, 32, 126, 96, 59, 38, 13, 35, 60, 38, 126, 63, 123, 9, 13, 93, 44, 63, 37 }));
				}
				else
				{
					DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 94, 95, 38, 126, 33, 9, 62, 63, 36, 58, 32, 126, 96, 59, 38, 13, 35, 60, 38, 126, 63, 123, 9, 13, 93, 58, 37, 126, 124, 59, 62, 63, 35, 9, 125, 10 })
						+ hr.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
				}
				graph.SetUInt32(GuidKeys.LowLatency, 1u);
				// Stays false unless a hardware branch below sets it. Those branches test
				// Session.Edit.Runtime, not Config: scaling is chosen only when neither runtime
				// colour nor runtime resize is on.
				bool scaleOutput = false;
				mediaProperties.GetGuid(GuidKeys.Subtype, out subtype);
				native.CallQuery(RenderFlags.All);
				// Each pair of hardware kinds gets its own DrawStage, and the software kinds get
				// Fourth with scaling off. SourceKind.Default matches no case, so no stage or
				// CallQueryAlt call is made for it and scaleOutput stays false.
				switch (this.Session.Source.Encoder)
				{
				case SourceKind.Amd:
				case SourceKind.AmdAlt:
					native.CallSevenArgs(DrawStage.First, System.IntPtr.Zero, 0, false, false, 0);
					if (this.Session.Edit.Runtime.Color.Enabled || this.Session.Edit.Runtime.Resize.Enabled)
					{
						scaleOutput = false;
					}
					else
					{
						scaleOutput = true;
					}
					hr = native.CallQueryAlt(RenderFlags.Default);
					break;
				case SourceKind.Nvidia:
				case SourceKind.NvidiaAlt:
					native.CallSevenArgs(DrawStage.Third, System.IntPtr.Zero, 0, false, false, 0);
					if (this.Session.Edit.Runtime.Color.Enabled || this.Session.Edit.Runtime.Resize.Enabled)
					{
						scaleOutput = false;
					}
					else
					{
						scaleOutput = true;
					}
					hr = native.CallQueryAlt(RenderFlags.Default);
					break;
				case SourceKind.Intel:
				case SourceKind.IntelAlt:
					native.CallSevenArgs(DrawStage.Second, System.IntPtr.Zero, 0, false, false, 0);
					if (this.Session.Edit.Runtime.Color.Enabled || this.Session.Edit.Runtime.Resize.Enabled)
					{
						scaleOutput = false;
					}
					else
					{
						scaleOutput = true;
					}
					hr = native.CallQueryAlt(RenderFlags.Default);
					break;
				case SourceKind.Software:
				case SourceKind.SoftwareAlt:
				case SourceKind.SoftwareLegacy:
					native.CallSevenArgs(DrawStage.Fourth, System.IntPtr.Zero, 0, false, false, 0);
					scaleOutput = false;
					// The result is discarded here, so hr keeps the value from the earlier
					// deinterlace-free steps for software kinds.
					native.CallQueryAlt(RenderFlags.Default);
					break;
				}
				// Sent for every encoder kind, including the false value when no case matched.
				native.CallBool(scaleOutput);
				DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 93, 91, 40, 92, 58, 59, 42, 40, 33, 60, 33, 91, 34, 9, 124, 39, 35, 58, 38, 32, 94, 60, 124, 123, 36, 125, 42, 96, 39, 93, 10 }) + scaleOutput);
				if (scaleOutput)
				{
					// Both sides of the condition test the same value, so in effect this only
					// checks DeviceIndex == 2.
					if (this.Session.Source.DeviceIndex == 2 || this.Session.Source.DeviceIndex == 2)
					{
						native.CallQueryAlt(RenderFlags.HighDetail);
					}
				}
				// 0 means the setting is off; otherwise DoubleRate chooses 2 over 1.
				if (this.Session.Edit.Config.Deinterlace.Enabled)
				{
					// CallIntAlt receives 2 when DoubleRate is set and 1 when it is not.
					if (this.Session.Edit.Config.Deinterlace.DoubleRate)
					{
						hr = native.CallIntAlt(2);
					}
					else
					{
						hr = native.CallIntAlt(1);
					}
				}
				else
				{
					hr = native.CallIntAlt(0);
				}
				// Crop amounts are cast to int. When resize is off, ComputeOffsetRect gets the
				// total horizontal and vertical crop; with Left 8 and Right 8, for example, it
				// gets 16 as the width reduction.
				if (this.Session.Edit.Config.Crop.Enabled)
				{
					margins.Top = (int)this.Session.Edit.Config.Crop.Top;
					margins.Left = (int)this.Session.Edit.Config.Crop.Left;
					margins.Right = (int)this.Session.Edit.Config.Crop.Right;
					margins.Bottom = (int)this.Session.Edit.Config.Crop.Bottom;
					if (!this.Session.Edit.Config.Resize.Enabled)
					{
						this.ComputeOffsetRect(mediaType, margins.Left + margins.Right, margins.Top + margins.Bottom, out targetWidth, out targetHeight);
						extent.Width = (int)targetWidth;
						extent.Height = (int)targetHeight;
					}
				}
				// With resize on, area is the requested size and extent comes from
				// ComputeScaledRect. The rotation value is passed without swapping area, unlike
				// the branch below.
				if (this.Session.Edit.Config.Resize.Enabled)
				{
					area.Right = (int)this.Session.Edit.Config.Resize.Width;
					area.Bottom = (int)this.Session.Edit.Config.Resize.Height;
					this.ComputeScaledRect(mediaType, (uint)area.Right, (uint)area.Bottom, out targetWidth, out targetHeight);
					extent.Width = (int)targetWidth;
					extent.Height = (int)targetHeight;
					if (this.Session.Edit.Config.Rotation != 0)
					{
						hr = native.CallIntC(this.Session.Edit.Config.Rotation);
					}
				}
				else
				{
					this.GetCurrentSize(mediaType, out sourceWidth, out sourceHeight);
					// With no explicit area, the area is the source size minus the margins. For
					// example, a 1920x1080 source with left and right margins of 10 each gives an
					// area width of 1900. Margins stay zero unless the crop is on.
					area.Right = (int)sourceWidth - (margins.Left + margins.Right);
					area.Bottom = (int)sourceHeight - (margins.Top + margins.Bottom);
					if (this.Session.Edit.Config.Rotation != 0)
					{
						// Rotations other than 0 and 2 swap width and height. With rotation 1, an
						// area of 1900x1080 becomes 1080x1900; with rotation 2 it stays 1900x1080.
						if (this.Session.Edit.Config.Rotation != 2)
						{
							int swap = area.Right;
							area.Right = area.Bottom;
							area.Bottom = swap;
						}
						hr = native.CallIntC(this.Session.Edit.Config.Rotation);
					}
				}
				// When TryGetAspectOverride returns true, its size overrides any extent set from
				// margins or area, so it has the final say on output size.
				if (this.TryGetAspectOverride(mediaType, out targetWidth, out targetHeight))
				{
					extent.Width = (int)targetWidth;
					extent.Height = (int)targetHeight;
				}
				// Sends the final crop, area and output size in one call. Its hr is replaced by
				// the colour call below.
				hr = native.CallThreeStructs(margins, area, extent);
				if (this.Session.Edit.Config.Trim.Enabled)
				{
					// The trim start is sent whenever trim is on, even if the duration is zero or
					// negative.
					native.CallLong(this.Session.Edit.Config.Trim.Start);
					// The z-order is set only when the trim duration is positive, and only after a trim start has
					// been applied.
					if (this.Session.Edit.Config.Trim.Duration > 0)
					{
						native.CallStructBool(ZOrderKind.Topmost, this.Session.Edit.Config.Trim.Precise);
					}
				}
				// Premium and Advanced send plain integers. Each value stays 2147483647 unless its
				// group is enabled. From the balance and tint groups, only RedOffset is passed.
				if (this.Session.Edition == EditionKind.Premium || this.Session.Edition == EditionKind.Advanced)
				{
					int cropA = 2147483647;
					int cropB = 2147483647;
					int cropC = 2147483647;
					int cropD = 2147483647;
					int rangeLimit = 2147483647;
					int secondRangeLimit = 2147483647;
					if (this.Session.Edit.Config.Color.Enabled)
					{
						cropA = (int)this.Session.Edit.Config.Color.Brightness;
						cropB = (int)this.Session.Edit.Config.Color.Contrast;
						cropC = (int)this.Session.Edit.Config.Color.Saturation;
						cropD = (int)this.Session.Edit.Config.Color.Hue;
					}
					if (this.Session.Edit.Config.Balance.Enabled)
					{
						rangeLimit = (int)this.Session.Edit.Config.Balance.RedOffset;
					}
					if (this.Session.Edit.Config.Tint.Enabled)
					{
						secondRangeLimit = (int)this.Session.Edit.Config.Tint.RedOffset;
					}
					// The first argument is always -1, and the mode is converted to an unsigned value
					// here; Convert.ToUInt32 throws on a negative or out-of-range value instead of
					// wrapping it.
					hr = native.CallEightInts(-1, Convert.ToUInt32(this.Session.Edit.Config.Mode), cropA, cropB, cropC, cropD, rangeLimit, secondRangeLimit);
				}
				else
				{
					// Other editions send structs converted by ColorConverter.ToFilterValue. A
					// disabled group goes in as default(...), not as 2147483647.
					CropSpec crop = default(CropSpec);
					ColorRange firstRange = default(ColorRange);
					ColorRange secondRange = default(ColorRange);
					ColorRange thirdRange = default(ColorRange);
					ColorRange fourthRange = default(ColorRange);
					if (this.Session.Edit.Config.Color.Enabled)
					{
						crop.Brightness = ColorConverter.ToFilterValue(this.Session.Edit.Config.Color.Brightness);
						crop.Contrast = ColorConverter.ToFilterValue(this.Session.Edit.Config.Color.Contrast);
						crop.Saturation = ColorConverter.ToFilterValue(this.Session.Edit.Config.Color.Saturation);
						crop.Hue = ColorConverter.ToFilterValue(this.Session.Edit.Config.Color.Hue);
					}
					if (this.Session.Edit.Config.Balance.Enabled)
					{
						firstRange.Red = ColorConverter.ToFilterValue(this.Session.Edit.Config.Balance.RedOffset);
						firstRange.Blue = ColorConverter.ToFilterValue(this.Session.Edit.Config.Balance.BlueOffset);
						firstRange.Green = ColorConverter.ToFilterValue(this.Session.Edit.Config.Balance.GreenOffset);
						secondRange.Red = ColorConverter.ToFilterValue(this.Session.Edit.Config.Balance.RedGain);
						secondRange.Blue = ColorConverter.ToFilterValue(this.Session.Edit.Config.Balance.BlueGain);
						secondRange.Green = ColorConverter.ToFilterValue(this.Session.Edit.Config.Balance.GreenGain);
					}
					if (this.Session.Edit.Config.Tint.Enabled)
					{
						thirdRange.Red = ColorConverter.ToFilterValue(this.Session.Edit.Config.Tint.RedOffset);
						thirdRange.Blue = ColorConverter.ToFilterValue(this.Session.Edit.Config.Tint.BlueOffset);
						thirdRange.Green = ColorConverter.ToFilterValue(this.Session.Edit.Config.Tint.GreenOffset);
						fourthRange.Red = ColorConverter.ToFilterValue(this.Session.Edit.Config.Tint.RedGain);
						fourthRange.Blue = ColorConverter.ToFilterValue(this.Session.Edit.Config.Tint.BlueGain);
						fourthRange.Green = ColorConverter.ToFilterValue(this.Session.Edit.Config.Tint.GreenGain);
					}
					hr = native.CallFiveStructs(ref crop, ref firstRange, ref secondRange, ref thirdRange, ref fourthRange);
				}
				// CallBoolA(true) is made only when no window override exists and every listed
				// Config group is off. Trim and Rotation are not part of this test.
				if (!SettingsFile.HasWindowOverrides(this.Session.Edit.Runtime) && !this.Session.Edit.Config.Enabled && !this.Session.Edit.Config.Resize.Enabled && !this.Session.Edit.Config.Crop.Enabled && !this.Session.Edit.Config.Deinterlace.Enabled && !this.Session.Edit.Config.Color.Enabled && !this.Session.Edit.Config.Balance.Enabled && !this.Session.Edit.Config.Tint.Enabled)
				{
					DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 94, 95, 38, 126, 33, 125, 38, 37, 94, 10, 37, 126, 32, 60, 59, 125, 95, 13, 41, 32, 61, 60, 34, 32, 35, 13 }));
					native.CallBoolA(true);
				}
				// For a non-progressive display and three of the hardware kinds, CallBoolB(true)
				// is sent unless a window override or Config deinterlacing already applies. Other
				// kinds get no call.
				if (this.Display.InterlaceMode != ChangeKind.Progressive)
				{
					switch (this.Session.Source.Encoder)
					{
					case SourceKind.Nvidia:
					case SourceKind.AmdAlt:
					case SourceKind.NvidiaAlt:
						if (!SettingsFile.HasWindowOverrides(this.Session.Edit.Runtime) && !this.Session.Edit.Config.Deinterlace.Enabled)
						{
							DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 93, 58, 40, 40, 63, 58, 59, 63, 33, 44, 42, 126, 33, 60, 96, 39, 36, 9, 13, 126, 32, 125, 96, 38, 95, 44, 38, 40, 63, 58, 34, 38, 36, 95, 39, 126, 35, 58, 33 }));
							native.CallBoolB(true);
						}
						break;
					}
				}
				if (hr >= 0)
				{
					// Stream index 0 is used for both the input and output type, and the input
					// must be set before the output type is read.
					hr = sink.SetInputType(0u, mediaType, 0u);
					if (hr != 0)
					{
						DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 13, 32, 58, 60, 34, 63, 36, 95, 39, 40, 38, 125, 38, 37, 123, 10, 9, 91, 124, 59, 38, 37, 123, 125, 42, 91, 33, 61, 94, 37, 95, 125, 9, 92, 95, 58, 94, 33, 35, 37, 38, 126, 93, 94, 37, 13, 10 })
							+ hr.ToString(ByteText.lot(new byte[] { 126, 10 })));
					}
				}
				if (hr >= 0)
				{
					hr = sink.GetOutputCurrentType(0u, out output);
					if (hr != 0)
					{
						DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 13, 32, 58, 60, 34, 63, 36, 95, 39, 40, 38, 125, 38, 37, 123, 10, 9, 91, 61, 60, 62, 39, 36, 10, 42, 126, 33, 125, 62, 41, 36, 10, 38, 124, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 36, 91, 10 })
							+ hr.ToString(ByteText.lot(new byte[] { 126, 10 })));
					}
					// The one-shot session settings are cleared once the output is attached, so
					// the next start does not apply them again. This runs whenever the first sink
					// call succeeded, even if GetOutputCurrentType failed.
					this.Session.Source.FrameWidth = 0u;
					this.Session.Source.FrameHeight = 0u;
					this.Session.Source.AspectX = 0;
					this.Session.Source.AspectY = 0;
					this.Session.Edit.Config.Crop.Enabled = false;
					this.Session.Edit.Config.Deinterlace.Enabled = false;
					this.Session.Edit.Config.Tint.Enabled = false;
					this.Session.Edit.Config.Enabled = false;
					this.Session.Edit.Config.Trim.Enabled = false;
					this.Session.Edit.Config.Balance.Enabled = false;
					this.Session.Edit.Config.Color.Enabled = false;
					this.Session.Edit.Config.Resize.Enabled = false;
					this.Session.Edit.Config.Rotation = 0;
					// The previous reference in xor is released before it is replaced. AddRef
					// balances the release of nativePointer in finally, so the field keeps its own
					// reference after the method returns.
					if (this.xor != System.IntPtr.Zero)
					{
						Marshal.Release(this.xor);
					}
					this.xor = nativePointer;
					Marshal.AddRef(nativePointer);
				}
				result = hr;
			}
			finally
			{
				// Runs on every path, including the early returns, and releases only pointers that
				// were actually filled.
				if (filterPointer != System.IntPtr.Zero)
				{
					Marshal.Release(filterPointer);
				}
				if (nativePointer != System.IntPtr.Zero)
				{
					Marshal.Release(nativePointer);
				}
				if (graphPointer != System.IntPtr.Zero)
				{
					Marshal.Release(graphPointer);
				}
			}
			return result;
		}

        /// <summary>
        /// Sets up a window-capture transform from Session.Edit.Runtime and stores the native
        /// interface in previewSinkPointer on success. Compared with StartRecording, there is no
        /// tuning reset and no window handle. Acceleration is enabled before the native interface
        /// is queried, the start mode is always Default, and colour goes through CallFourInts with
        /// raw values.
        /// </summary>
        private int StartWindowCapture(System.IntPtr source, System.IntPtr mediaType, out System.IntPtr output)
        {
            System.IntPtr graphPointer = System.IntPtr.Zero;
            IntPtr filterPointer = System.IntPtr.Zero;
            IntPtr nativePointer = System.IntPtr.Zero;
            ElementHandle margins = new ElementHandle();
            ElementHandle area = new ElementHandle();
            Extent extent = new Extent();
            uint sourceWidth = 0u;
            uint sourceHeight = 0u;
            uint targetWidth = 0u;
            uint targetHeight = 0u;
            int hr = 0;
            int frameValue = 0;
            output = System.IntPtr.Zero;
            int result;
            try
            {
                DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 13, 32, 58, 60, 34, 63, 36, 95, 39, 40, 38, 125, 59, 40, 34, 10, 41, 32, 94, 60, 96, 38, 95, 44, 37, 37 }));
                CaptureGraph graph = new CaptureGraph(source);
                hr = graph.GetTransform(out graphPointer);
                if (hr < 0)
                {
                    result = hr;
                    return result;
                }
                hr = ComInterop.QueryInterface(graphPointer, FilterIds.Transform, out filterPointer);
                if (hr < 0)
                {
                    result = hr;
                    return result;
                }
                FrameSink sink = new FrameSink(filterPointer);
                ComHelpers.EnablePolicy(filterPointer);
                hr = EnableAcceleration(graphPointer);
                if (hr == 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 94, 95, 38, 126, 33, 9, 62, 63, 36, 58, 32, 126, 96, 59, 38, 13, 35, 60, 38, 126, 63, 123, 9, 13, 93, 44, 63, 37 }));
                }
                else
                {
                    DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 94, 95, 38, 126, 33, 9, 62, 63, 36, 58, 32, 126, 96, 59, 38, 13, 35, 60, 38, 126, 63, 123, 9, 13, 93, 58, 37, 126, 124, 59, 62, 63, 35, 9, 125, 10 }) + hr.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                }
                // The hr from this query is overwritten by later assignments before it is ever
                // tested.
                hr = ComInterop.QueryInterface(graphPointer, FrameReaderIds.usn, out nativePointer);
                NativeComWrapper native = new NativeComWrapper(nativePointer);
                // The start mode and RenderFlags.All are sent before the frame size and column.
                native.CallStructIn(StartMode.Default);
                native.CallQuery(RenderFlags.All);
                if (QueryFrameSize(true, out frameValue) == 0)
                {
                    native.CallInt(frameValue);
                    DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 93, 39, 62, 63, 32, 60, 42, 126, 123, 10, 41, 91, 96, 59, 62, 35, 95, 44, 37, 39, 92, 59, 42, 39, 35, 41, 42, 96, 42, 10 }) + frameValue);
                }
                native.CallIntB(this.columnIndex - 1);
                DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 93, 41, 42, 126, 59, 124, 42, 32, 94, 9, 39, 92, 63, 58, 34, 13, 35, 9, 41, 38, 39, 93, 10 }) + this.columnIndex);
                // Runtime colour values are passed as they are, without ColorConverter.
                if (this.Session.Edit.Runtime.Color.Enabled)
                {
                    native.CallFourInts(this.Session.Edit.Runtime.Color.Brightness, this.Session.Edit.Runtime.Color.Contrast, this.Session.Edit.Runtime.Color.Saturation, this.Session.Edit.Runtime.Color.Hue);
                }
                if (this.Session.Edit.Runtime.Crop.Enabled)
                {
                    margins.Top = (int)this.Session.Edit.Runtime.Crop.Top;
                    margins.Left = (int)this.Session.Edit.Runtime.Crop.Left;
                    margins.Right = (int)this.Session.Edit.Runtime.Crop.Right;
                    margins.Bottom = (int)this.Session.Edit.Runtime.Crop.Bottom;
                    if (!this.Session.Edit.Runtime.Resize.Enabled)
                    {
                        // As in StartRecording, the offset extent is used only when resize is off,
                        // from the summed crop on each axis.
                        this.ComputeOffsetRect(mediaType, margins.Left + margins.Right, margins.Top + margins.Bottom, out targetWidth, out targetHeight);
                        extent.Width = (int)targetWidth;
                        extent.Height = (int)targetHeight;
                    }
                }
                if (this.Session.Edit.Runtime.Resize.Enabled)
                {
                    area.Right = (int)this.Session.Edit.Runtime.Resize.Width;
                    area.Bottom = (int)this.Session.Edit.Runtime.Resize.Height;
                    this.ComputeScaledRect(mediaType, (uint)area.Right, (uint)area.Bottom, out targetWidth, out targetHeight);
                    extent.Width = (int)targetWidth;
                    extent.Height = (int)targetHeight;
                    if (this.Session.Edit.Runtime.Rotation != 0)
                    {
                        hr = native.CallIntC(this.Session.Edit.Runtime.Rotation);
                    }
                }
                else
                {
                    this.GetCurrentSize(mediaType, out sourceWidth, out sourceHeight);
                    // Uses the source size minus crop, with margins zero unless runtime crop is
                    // on; rotations other than 0 and 2 swap the two sides.
                    area.Right = (int)sourceWidth - (margins.Left + margins.Right);
                    area.Bottom = (int)sourceHeight - (margins.Top + margins.Bottom);
                    if (this.Session.Edit.Runtime.Rotation != 0)
                    {
                        if (this.Session.Edit.Runtime.Rotation != 2)
                        {
                            int swap = area.Right;
                            area.Right = area.Bottom;
                            area.Bottom = swap;
                        }
                        hr = native.CallIntC(this.Session.Edit.Runtime.Rotation);
                    }
                }
                // A true result here replaces any extent computed from crop or resize.
                if (this.TryGetAspectOverride(mediaType, out targetWidth, out targetHeight))
                {
                    extent.Width = (int)targetWidth;
                    extent.Height = (int)targetHeight;
                }
                // The hr from this call is not kept; the sink steps depend on the CallQueryAlt
                // result below.
                native.CallThreeStructs(margins, area, extent);
                // Five hardware kinds always get true. SourceKind.Intel gets true except in the
                // Basic edition. The software kinds and Default get no call.
                switch (this.Session.Source.Encoder)
                {
                    case SourceKind.Amd:
                    case SourceKind.Nvidia:
                    case SourceKind.AmdAlt:
                    case SourceKind.IntelAlt:
                    case SourceKind.NvidiaAlt:
                        native.CallBool(true);
                        break;
                    case SourceKind.Intel:
                        if (this.Session.Edition != EditionKind.Basic)
                        {
                            native.CallBool(true);
                        }
                        else
                        {
                            native.CallBool(false);
                        }
                        break;
                }
                if (this.Session.Edit.Runtime.Trim.Enabled)
                {
                    // Only the trim start is sent on this path; no z-order call is made.
                    native.CallLong(this.Session.Edit.Runtime.Trim.Start);
                }
                // This applies only when deinterlacing is set and the OS level is 3 or higher; otherwise no
                // call is made.
                if (this.Session.Edit.Runtime.Deinterlace && (int)DeviceProfile.OsLevel >= 3)
                {
                    native.CallIntAlt(1);
                }
                // A DeviceIndex value of 2 adds the high-detail flag on top of the default.
                if (this.Session.Source.DeviceIndex == 2 || this.Session.Source.DeviceIndex == 2)
                {
                    // Here the high-detail flag is combined with Default in one call.
                    // StartRecording instead sends HighDetail alone as an extra call.
                    hr = native.CallQueryAlt(RenderFlags.HighDetail | RenderFlags.Default);
                }
                else
                {
                    hr = native.CallQueryAlt(RenderFlags.Default);
                }
                // Checks both Config and Runtime deinterlacing; either one being on suppresses
                // CallBoolB.
                if (this.Display.InterlaceMode != ChangeKind.Progressive)
                {
                    switch (this.Session.Source.Encoder)
                    {
                        case SourceKind.Nvidia:
                        case SourceKind.AmdAlt:
                        case SourceKind.NvidiaAlt:
                            if (!this.Session.Edit.Config.Deinterlace.Enabled && !this.Session.Edit.Runtime.Deinterlace)
                            {
                                DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 93, 58, 40, 40, 63, 58, 59, 63, 33, 44, 42, 126, 33, 60, 96, 39, 36, 9, 13, 126, 32, 125, 96, 38, 95, 44, 38, 40, 63, 58, 34, 38, 36, 95, 39, 126, 35, 58, 33 }));
                                native.CallBoolB(true);
                            }
                            break;
                    }
                }
                // hr here is the CallQueryAlt result, so a failure there skips both sink calls and
                // the clearing of settings.
                if (hr >= 0)
                {
                    hr = sink.SetInputType(0u, mediaType, 0u);
                    if (hr != 0)
                    {
                        DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 13, 32, 58, 60, 34, 63, 36, 95, 39, 40, 38, 125, 38, 37, 123, 10, 9, 91, 124, 59, 38, 37, 123, 125, 42, 91, 33, 61, 94, 37, 95, 125, 9, 92, 95, 58, 94, 33, 35, 37, 38, 126, 93, 94, 37, 13, 10 })
                            + hr.ToString(ByteText.lot(new byte[] { 126, 10 })));
                    }
                }
                if (hr >= 0)
                {
                    hr = sink.GetOutputCurrentType(0u, out output);
                    if (hr != 0)
                    {
                        DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 13, 32, 58, 60, 34, 63, 36, 95, 39, 40, 38, 125, 38, 37, 123, 10, 9, 91, 61, 60, 34, 39, 123, 10, 42, 126, 33, 125, 62, 41, 36, 10, 38, 124, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 36, 91, 10 })
                            + hr.ToString(ByteText.lot(new byte[] { 126, 10 })));
                    }
                    // One-shot window settings are cleared once the output step has been
                    // attempted. Deinterlace is set to false twice; once is enough for the result.
                    this.Session.Source.FrameWidth = 0u;
                    this.Session.Source.FrameHeight = 0u;
                    this.Session.Source.AspectX = 0;
                    this.Session.Source.AspectY = 0;
                    this.Session.Edit.Runtime.Color.Enabled = false;
                    this.Session.Edit.Runtime.Crop.Enabled = false;
                    this.Session.Edit.Runtime.Deinterlace = false;
                    this.Session.Edit.Runtime.Trim.Enabled = false;
                    this.Session.Edit.Runtime.Resize.Enabled = false;
                    this.Session.Edit.Runtime.Deinterlace = false;
                    this.Session.Edit.Runtime.Rotation = 0;
                    if (this.previewSinkPointer != System.IntPtr.Zero)
                    {
                        Marshal.Release(this.previewSinkPointer);
                    }
                    // Same exchange as StartRecording, with previewSinkPointer as the field:
                    // release the old pointer, keep nativePointer and add a reference to it.
                    this.previewSinkPointer = nativePointer;
                    Marshal.AddRef(nativePointer);
                }
                result = hr;
            }
            finally
            {
                // Releases each local pointer that was filled, also on the early returns.
                if (graphPointer != System.IntPtr.Zero)
                {
                    Marshal.Release(graphPointer);
                }
                if (filterPointer != System.IntPtr.Zero)
                {
                    Marshal.Release(filterPointer);
                }
                if (nativePointer != System.IntPtr.Zero)
                {
                    Marshal.Release(nativePointer);
                }
            }
            return result;
        }

        /// <summary>
        /// Applies only a codec-specific render flag, with no session settings, crop or colour. It
        /// uses nested branches instead of early returns. Nothing is stored in a field, so the
        /// native reference is released in finally like the others. The start mode is sent before
        /// the window handle here, the reverse of StartRecording.
        /// </summary>
        private int ApplyCodecSetting(System.IntPtr source, System.IntPtr mediaType, Guid codec, out System.IntPtr output)
		{
			System.IntPtr graphPointer = System.IntPtr.Zero;
			System.IntPtr filterPointer = System.IntPtr.Zero;
			System.IntPtr nativePointer = System.IntPtr.Zero;
			int hr = 0;
			int frameValue = 0;
			output = System.IntPtr.Zero;
			int result;
			try
			{
				DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 13, 40, 61, 59, 62, 36, 36, 93, 13, 40, 61, 59, 38, 40, 95, 125, 41, 32, 33, 58, 34, 38, 10 }));
				CaptureGraph graph = new CaptureGraph(source);
				hr = graph.GetTransform(out graphPointer);
				if (hr < 0)
				{
					result = hr;
				}
				else
				{
					hr = ComInterop.QueryInterface(graphPointer, FilterIds.Transform, out filterPointer);
					if (hr < 0)
					{
						result = hr;
					}
					else
					{
						ComHelpers.EnablePolicy(filterPointer);
						// The native interface is queried without checking the HRESULT, and its
						// value is not used.
						ComInterop.QueryInterface(graphPointer, FrameReaderIds.usn, out nativePointer);
						NativeComWrapper native = new NativeComWrapper(nativePointer);
						native.CallStructIn(StartMode.Default);
						native.CallPointer(base.Handle);
						if (this.QueryFrameSize(true, out frameValue) == 0)
						{
							native.CallInt(frameValue);
						}
						native.CallIntB(this.columnIndex - 1);
						// Each GUID is compared in turn and the first match wins; a codec matching
						// none of the seven gets no CallQueryAlt call.
						if (codec == EncoderGuidSet.ttg)
						{
							hr = native.CallQueryAlt(RenderFlags.Default);
						}
						else if (codec == EncoderGuidSet.tth)
						{
							hr = native.CallQueryAlt(RenderFlags.Alternate);
						}
						else if (codec == EncoderGuidSet.ttm)
						{
							hr = native.CallQueryAlt(RenderFlags.Compact);
						}
						else if (codec == EncoderGuidSet.tti)
						{
							hr = native.CallQueryAlt(RenderFlags.Detailed);
						}
						else if (codec == EncoderGuidSet.ttk)
						{
							hr = native.CallQueryAlt(RenderFlags.Fast);
						}
						else if (codec == EncoderGuidSet.ttr)
						{
							hr = native.CallQueryAlt(RenderFlags.Padding);
						}
						else if (codec == EncoderGuidSet.ttq)
						{
							hr = native.CallQueryAlt(RenderFlags.Extended);
						}
						FrameSink sink = new FrameSink(filterPointer);
						// SetInputType runs whatever CallQueryAlt returned, and its hr replaces
						// that result.
						hr = sink.SetInputType(0u, mediaType, 0u);
						if (hr >= 0)
						{
							// The output type is read only when setting the input type did not
							// fail.
							hr = sink.GetOutputCurrentType(0u, out output);
						}
						result = hr;
					}
				}
			}
			finally
			{
				if (nativePointer != System.IntPtr.Zero)
				{
					Marshal.Release(nativePointer);
				}
				if (filterPointer != System.IntPtr.Zero)
				{
					Marshal.Release(filterPointer);
				}
				if (graphPointer != System.IntPtr.Zero)
				{
					Marshal.Release(graphPointer);
				}
			}
			return result;
		}

        /// <summary>
        /// Sets up an audio transform and stores the native interface in audioSinkPointer when the
        /// sink steps succeed. Outside Encode mode it sends flags and the track delay. In Encode
        /// mode it sends a sample rate and channel count worked out from the media type and the
        /// audio settings. The filter interface is queried only after all settings are sent.
        /// </summary>
        private int StartAudioRecording(System.IntPtr source, System.IntPtr mediaType, out System.IntPtr output)
        {
			System.IntPtr graphPointer = System.IntPtr.Zero;
			System.IntPtr nativePointer = System.IntPtr.Zero;
			System.IntPtr filterPointer = System.IntPtr.Zero;
			uint sampleRate = 0u;
			uint channels = 0u;
			int hr = 0;
			int frameValue = 0;
			output = System.IntPtr.Zero;
			int result;
			try
			{
				DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.lot(new byte[] { 126, 59, 124, 35, 125, 42, 91, 96, 60, 34, 63, 95, 63, 40, 39, 13, 60, 124, 36, 35, 95, 38, 126, 32, 60, 59, 36, 36, 93, 36, 9 }));
				CaptureGraph graph = new CaptureGraph(source);
				hr = graph.GetTransform(out graphPointer);
				if (hr < 0)
				{
					result = hr;
				}
				else
				{
					// Here EnablePolicy gets graphPointer itself, not a queried filter pointer.
					ComHelpers.EnablePolicy(graphPointer);
					ComInterop.QueryInterface(graphPointer, FrameReaderIds.usn, out nativePointer);
					NativeComWrapper native = new NativeComWrapper(nativePointer);
					native.CallPointer(base.Handle);
					native.CallStructIn(StartMode.Audio);
					// Audio asks QueryFrameSize with false, where the video methods pass true.
					if (this.QueryFrameSize(false, out frameValue) == 0)
					{
						native.CallInt(frameValue);
						DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.lot(new byte[] { 93, 10, 13, 93, 39, 62, 63, 96, 60, 96, 37, 93, 91, 40, 92, 58, 59, 42, 62, 33, 95, 40, 40, 34, 59, 38, 39, 92, 39 }) + frameValue);
					}
					// In modes other than Encode, CallUintLong is used only when the stream's Delay
					// value is non-zero.
					if (this.Mode != CaptureForm.CaptureMode.Encode)
					{
						// Outside Encode mode, CallBoolC(true) is always sent. CallBoolD(true) is
						// added only for the special format with an AAC or AC-3 subtype.
						native.CallBoolC(true);
						if (CaptureUtil.IsSpecialFormat(this.Session.Settings))
						{
							PropertyBag properties = new PropertyBag(mediaType);
							Guid subtype = Guid.Empty;
							properties.GetGuid(GuidKeys.Subtype, out subtype);
							if (subtype == SubtypeIds.Aac || subtype == MediaTypeIds.DolbyAc3)
							{
								native.CallBoolD(true);
							}
						}
						if (this.Session.Titles[this.Session.TitleIndex].Tracks[this.streamIndex].Delay != 0L)
						{
							// Only the delay is sent; the first three arguments stay zero, leaving
							// the rate and channels unset.
							native.CallUintLong(0u, 0u, 0u, this.Session.Titles[this.Session.TitleIndex].Tracks[this.streamIndex].Delay);
						}
					}
					else
					{
						// In Encode mode, CallBoolD is set only for the stereo target kind with
						// the special format at OS level Medium.
						if (this.Session.Audio.Kind == TargetKind.StereoDevice && CaptureUtil.IsSpecialFormat(this.Session.Settings) && DeviceProfile.OsLevel == FontWeight.Medium)
						{
							native.CallBoolD(true);
						}
						PropertyBag audioProperties = new PropertyBag(mediaType);
						// An explicit setting wins. Otherwise the source rate is rounded to one of
						// two values: 32000 becomes 44100, 44100 stays 44100 and 96000 becomes
						// 48000.
						audioProperties.GetUInt32(GuidKeys.SamplesPerSecond, out sampleRate);
						if (this.Session.Audio.SampleRate == SampleRateKind.Rate44100)
						{
							sampleRate = 44100u;
						}
						else if (this.Session.Audio.SampleRate == SampleRateKind.Rate48000)
						{
							sampleRate = 48000u;
						}
						else if (sampleRate <= 44100u)
						{
							sampleRate = 44100u;
						}
						else
						{
							sampleRate = 48000u;
						}
						// Mono and Stereo force 1 and 2. Otherwise, both stereo target kinds cap
						// the source count at 2, so 6 becomes 2 and 1 stays 1. Surround caps above
						// 6 to 6 only when IsBlockedTarget is true, so 8 becomes 6. Any other kind
						// keeps the source count.
						audioProperties.GetUInt32(GuidKeys.ChannelCount, out channels);
						if (this.Session.Audio.Channels == AudioChannelKind.Mono)
						{
							channels = 1u;
						}
						else if (this.Session.Audio.Channels == AudioChannelKind.Stereo)
						{
							channels = 2u;
						}
						else
						{
							switch (this.Session.Audio.Kind)
							{
							case TargetKind.StereoDevice:
								if (channels >= 2u)
								{
									channels = 2u;
								}
								break;
							case TargetKind.StereoDeviceAlt:
								if (channels >= 2u)
								{
									channels = 2u;
								}
								break;
							case TargetKind.Surround:
								if (CaptureUtil.IsBlockedTarget(this.Session.Audio) && channels > 6u)
								{
									channels = 6u;
								}
								break;
							}
						}
						// Sends the fixed first value 16, the chosen rate and channels, and the
						// current track's delay. Unlike the other branch, this call is made even
						// when the delay is zero.
						native.CallUintLong(16u, sampleRate, channels, this.Session.Titles[this.Session.TitleIndex].Tracks[this.streamIndex].Delay);
					}
					// The filter is queried only now, after every setting has gone to the native
					// interface.
					ComInterop.QueryInterface(graphPointer, FilterIds.Transform, out filterPointer);
					FrameSink sink = new FrameSink(filterPointer);
					// On failure, the media type is also written to the log through LogMediaType,
					// but only when DeviceProfile.Mode includes the Error flag.
					hr = sink.SetInputType(0u, mediaType, 0u);
					if (hr >= 0)
					{
						hr = sink.GetOutputCurrentType(0u, out output);
						if (hr != 0)
						{
							DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.lot(new byte[] { 93, 10, 13, 93, 60, 38, 126, 33, 124, 42, 39, 36, 9, 41, 92, 34, 60, 62, 125, 123, 63, 41, 92, 94, 93, 96, 32, 95, 91, 39, 126, 58, 58, 34, 63, 91, 41, 9, 10 }) + ErrorFormatter.FormatResult(hr));
						}
					}
					else
					{
						DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.lot(new byte[] { 93, 10, 13, 94, 95, 38, 126, 33, 124, 94, 36, 123, 10, 42, 126, 33, 125, 62, 41, 36, 10, 38, 124, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 36, 91, 10 }) + ErrorFormatter.FormatResult(hr));
						if ((DeviceProfile.Mode & BorderFlags.Error) == BorderFlags.Error)
						{
							this.LogMediaType(mediaType, ByteText.lot(new byte[] { 93, 10, 13, 10 }));
						}
					}
					// The native interface is kept only when both sink steps succeeded, with the
					// same release, store and AddRef exchange as the video methods.
					if (hr >= 0)
					{
						if (this.audioSinkPointer != System.IntPtr.Zero)
						{
							Marshal.Release(this.audioSinkPointer);
						}
						this.audioSinkPointer = nativePointer;
						Marshal.AddRef(nativePointer);
					}
					result = hr;
				}
			}
			finally
			{
				// Releases the filter, native and graph pointers that were filled, including after
				// a failed GetTransform.
				if (filterPointer != System.IntPtr.Zero)
				{
					Marshal.Release(filterPointer);
				}
				if (nativePointer != System.IntPtr.Zero)
				{
					Marshal.Release(nativePointer);
				}
				if (graphPointer != System.IntPtr.Zero)
				{
					Marshal.Release(graphPointer);
				}
			}
			return result;
		}
	}
}
