/*
 * Negotiates media types on the transforms of a capture pipeline. ConnectPipeline hands a graph's
 * transform to ConfigureStreamOutput, which builds an NV12 output type from the input and applies
 * the crop, resize, pixel-aspect, deinterlace and frame-rate settings in Session.Edit.Config, then
 * clears those settings once the output type is accepted. StartRenderGraph hands its transform to
 * BuildRenderGraph, which copies rate, size, aspect, rotation and interlacing from the input,
 * picks subtype, bitrate and acceleration by Session.Source.Encoder, sets the output type before
 * the input type, and records what it learns in Session, Host and Display. The small helpers read
 * a value through a named filter, log transform statistics and derive pixel aspect ratios. COM
 * pointers each method obtains are released in finally blocks, but the output type is returned to
 * the caller, who owns it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace App;
public partial class CaptureForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Uses lastHandle only when useLast is set and that handle is nonzero; otherwise it uses
	/// folderPointer, and with neither it returns -1. The filter name searched depends on useLast
	/// alone, so useLast with a zero lastHandle searches folderPointer for the first name. A
	/// negative FindFilter status is returned unchanged; on success the found filter is queried for
	/// the reader interface, value is read through vtable slot 8, and 0 is returned.
	/// </summary>
	private int QueryFrameSize(bool useLast, out int value)
	{
		int hr = 0;
		nint item = (nint)IntPtr.Zero;
		nint reader = (nint)IntPtr.Zero;
		// Cleared first so every early return, including -1 and a failed search, hands back 0
		// rather than an unassigned out value.
		value = 0;
		try
		{
			ShellNamespace folder = null;
			if (useLast && lastHandle != IntPtr.Zero)
			{
				folder = new ShellNamespace(lastHandle);
			}
			else if (folderPointer != IntPtr.Zero)
			{
				folder = new ShellNamespace(folderPointer);
			}
			else
			{
				return -1;
			}
			if (useLast)
			{
				hr = folder.FindFilter(ByteText.Decode(new byte[]
				{
					125,
					38,
					33,
					35,
					9,
					38,
					126,
					61,
					93,
					96,
					124,
					35,
					63,
					40,
					32,
					126,
					10
				}), out item);
			}
			else
			{
				hr = folder.FindFilter(ByteText.Decode(new byte[]
				{
					9,
					94,
					39,
					35,
					9,
					39,
					126,
					61,
					93,
					96,
					124,
					35,
					63,
					40,
					32,
					126,
					10
				}), out item);
			}
			if (hr < 0)
			{
				return hr;
			}
			// The reader interface comes from the filter found above, and the slot-8 read fills
			// value directly.
			ComInterop.QueryInterface(item, FrameReaderIds.Reader, out reader);
			NativeVtableWrapper wrapper = new NativeVtableWrapper(reader);
			wrapper.InvokeSlot8(out value);
			return 0;
		}
		finally
		{
			// Released in finally so both references are dropped on every return path and if the
			// slot call throws.
			if (reader != IntPtr.Zero)
			{
				Marshal.Release(reader);
			}
			if (item != IntPtr.Zero)
			{
				Marshal.Release(item);
			}
		}
	}

	/// <summary>
	/// Gets the graph's transform, queries it for the transform interface and delegates all
	/// media-type work to ConfigureStreamOutput, returning its status and output type. Any
	/// exception is logged with message and stack trace and turned into -1. Both transform pointers
	/// are released here, but outputType is not, so the caller must release it.
	/// </summary>
	private int ConnectPipeline(nint graphPointer, nint inputType, out nint outputType)
	{
		int hr = 0;
		nint transformUnknown = (nint)IntPtr.Zero;
		nint transform = (nint)IntPtr.Zero;
		outputType = (nint)IntPtr.Zero;
		try
		{
			DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
			{
				125,
				59,
				63,
				36,
				9,
				63,
				126,
				60,
				60,
				62,
				63,
				35,
				37,
				63,
				92,
				36,
				125,
				38,
				37,
				123,
				10
			}));
			CaptureGraph graph = new CaptureGraph(graphPointer);
			// A negative status from GetTransform returns at once; the finally block still
			// releases whatever was obtained.
			hr = graph.GetTransform(out transformUnknown);
			if (hr < 0)
			{
				return hr;
			}
			ComInterop.QueryInterface(transformUnknown, FilterIds.Transform, out transform);
			hr = ConfigureStreamOutput(transform, inputType, out outputType);
			return hr;
		}
		catch (Exception ex)
		{
			DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
			{
				93,
				10,
				13,
				94,
				95,
				38,
				126,
				33,
				124,
				94,
				36,
				123,
				9,
				38,
				126,
				58,
				124,
				96,
				40,
				34,
				58,
				41,
				92,
				13,
				9,
				34,
				38,
				123,
				93,
				40,
				40,
				63,
				123,
				9,
				13,
				10
			}) + ex.Message + Environment.NewLine + ex.StackTrace);
			return -1;
		}
		finally
		{
			// Release covers both the unknown and the queried pointer, since each holds its own
			// reference.
			if (transformUnknown != IntPtr.Zero)
			{
				Marshal.Release(transformUnknown);
			}
			if (transform != IntPtr.Zero)
			{
				Marshal.Release(transform);
			}
		}
	}

	/// <summary>
	/// Creates a new output type, copies every input attribute into it, adjusts the input aperture,
	/// sets the input type, then rewrites the output's subtype to NV12 along with its size, pixel
	/// aspect, sample size and optional interlace and frame rate before setting it. Display.Mode
	/// chooses between two branches: Default2 and Stretch ignore the crop margins on the aperture,
	/// while every other mode applies them. A creation, copy or SetInputType failure is logged with
	/// its status and returned early.
	/// </summary>
	private int ConfigureStreamOutput(nint transformPointer, nint inputType, out nint outputType)
	{
		int hr = 0;
		uint width = 0u;
		uint height = 0u;
		uint displayNumerator = 0u;
		uint displayDenominator = 0u;
		uint ratioNumerator = 0u;
		uint ratioDenominator = 0u;
		uint rateNumerator = 0u;
		uint rateDenominator = 0u;
		DrawRegion aperture = default(DrawRegion);
		ElementHandle margins = default(ElementHandle);
		outputType = (nint)IntPtr.Zero;
		hr = ComHelpers.EnablePolicy(transformPointer);
		// From here outputType holds a new reference that this method never releases;
		// ConnectPipeline passes it out to its caller.
		hr = FactoryProvider.CreateMediaType(out outputType);
		if (hr < 0)
		{
			DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
			{
				93,
				10,
				13,
				93,
				95,
				41,
				32,
				94,
				58,
				94,
				39,
				95,
				125,
				32,
				126,
				94,
				58,
				62,
				33,
				35,
				91,
				34,
				92,
				38,
				60,
				96,
				63,
				63,
				10,
				38,
				32,
				96,
				59,
				94,
				35,
				95,
				125,
				38,
				96,
				39,
				93,
				10
			}) + hr.ToString(ByteText.Decode(new byte[]
			{
				126,
				10
			})));
			return hr;
		}
		PropertyBag attributes = new PropertyBag(inputType);
		// Copying every input attribute makes the output start as a duplicate of the input, so
		// only the attributes changed below differ.
		hr = attributes.CopyAllItems(outputType);
		if (hr < 0)
		{
			DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
			{
				93,
				10,
				13,
				93,
				95,
				40,
				40,
				13,
				61,
				94,
				95,
				35,
				125,
				38,
				92,
				124,
				58,
				94,
				125,
				123,
				63,
				41,
				92,
				94,
				93,
				96,
				32,
				95,
				91,
				39,
				126,
				58,
				58,
				34,
				63,
				92,
				33,
				9,
				10
			}) + hr.ToString(ByteText.Decode(new byte[]
			{
				126,
				10
			})));
			return hr;
		}
		FrameSink transform = new FrameSink(transformPointer);
		// Reads the full coded frame size; width and height stay 0 if the input has no frame size.
		MediaAttributeHelper.GetSize(inputType, GuidKeys.FrameSize, ref width, ref height);
		// In Default2 and Stretch the aperture only trims coded padding, so it always starts at
		// 0,0 and the input type's aperture is left unchanged.
		if (Display.Mode == CaptureForm.DisplayMode.Default2 || Display.Mode == CaptureForm.DisplayMode.Stretch)
		{
			if (MediaAttributeHelper.GetAperture(inputType, out aperture) == 0)
			{
				// Coded size beyond the aperture becomes extra right and bottom margin. For
				// example, a 1920x1088 frame with a 1920x1080 aperture adds 8 to Bottom, leaving a
				// 1920x1080 region.
				if ((long)width > (long)aperture.Mode.Width)
				{
					margins.Right += (int)((long)width - (long)aperture.Mode.Width);
				}
				if ((long)height > (long)aperture.Mode.Height)
				{
					margins.Bottom += (int)((long)height - (long)aperture.Mode.Height);
				}
			}
			// The aperture is rebuilt from the frame size minus margins instead of keeping the
			// value read above, so both padding and crop are expressed the same way.
			aperture = default(DrawRegion);
			aperture.Start.Value = 0;
			aperture.End.Value = 0;
			aperture.Mode.Width = (int)((long)width - (long)(margins.Left + margins.Right));
			aperture.Mode.Height = (int)((long)height - (long)(margins.Top + margins.Bottom));
			// With a pixel aspect ratio on the input, the display aspect is derived from the
			// trimmed size and that ratio. Without one, the trimmed width and height serve as the
			// display ratio, which is the same as treating pixels as square.
			if (MediaAttributeHelper.GetRatio(inputType, GuidKeys.PixelAspectRatio, ref ratioNumerator, ref ratioDenominator) == 0)
			{
				ErrorFormatter.GetDisplayAspect((uint)aperture.Mode.Width, (uint)aperture.Mode.Height, ratioNumerator, ratioDenominator, out displayNumerator, out displayDenominator);
			}
			else
			{
				displayNumerator = (uint)aperture.Mode.Width;
				displayDenominator = (uint)aperture.Mode.Height;
			}
		}
		else
		{
			// Outside Default2 and Stretch the configured crop becomes the starting margin, and
			// any coded padding is added on top of the right and bottom values.
			if (Session.Edit.Config.Crop.Enabled)
			{
				margins.Top = (int)Session.Edit.Config.Crop.Top;
				margins.Left = (int)Session.Edit.Config.Crop.Left;
				margins.Right = (int)Session.Edit.Config.Crop.Right;
				margins.Bottom = (int)Session.Edit.Config.Crop.Bottom;
			}
			if (MediaAttributeHelper.GetAperture(inputType, out aperture) == 0)
			{
				if ((long)width > (long)aperture.Mode.Width)
				{
					margins.Right += (int)((long)width - (long)aperture.Mode.Width);
				}
				if ((long)height > (long)aperture.Mode.Height)
				{
					margins.Bottom += (int)((long)height - (long)aperture.Mode.Height);
				}
			}
			aperture = default(DrawRegion);
			// Start takes the left offset and End the top offset, both narrowed to short. For
			// example, crop Left 100, Right 20, Top 0, Bottom 40 on 1920x1080 gives offset 100,0
			// and a 1800x1040 region.
			aperture.Start.Value = (short)margins.Left;
			aperture.End.Value = (short)margins.Top;
			aperture.Mode.Width = (int)((long)width - (long)(margins.Left + margins.Right));
			aperture.Mode.Height = (int)((long)height - (long)(margins.Top + margins.Bottom));
			if (MediaAttributeHelper.GetRatio(inputType, GuidKeys.PixelAspectRatio, ref ratioNumerator, ref ratioDenominator) == 0)
			{
				ErrorFormatter.GetDisplayAspect((uint)aperture.Mode.Width, (uint)aperture.Mode.Height, ratioNumerator, ratioDenominator, out displayNumerator, out displayDenominator);
			}
			else
			{
				displayNumerator = (uint)aperture.Mode.Width;
				displayDenominator = (uint)aperture.Mode.Height;
			}
			// Only this branch writes the cropped aperture back to the input type, before
			// SetInputType, so the transform receives the cropped region.
			MediaAttributeHelper.SetAperture(inputType, aperture);
		}
		// The input is set before the output type is finished, so the output rules below apply to
		// an input the transform has already accepted.
		hr = transform.SetInputType(0u, inputType, 0u);
		if (hr < 0)
		{
			DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
			{
				93,
				10,
				13,
				94,
				95,
				38,
				126,
				33,
				124,
				94,
				36,
				123,
				10,
				42,
				126,
				33,
				124,
				34,
				63,
				35,
				9,
				39,
				126,
				96,
				125,
				62,
				41,
				36,
				10,
				38,
				124,
				10,
				58,
				38,
				13,
				35,
				63,
				40,
				92,
				94,
				58,
				13,
				42,
				91,
				10
			}) + hr.ToString(ByteText.Decode(new byte[]
			{
				126,
				10
			})));
			return hr;
		}
		attributes = new PropertyBag(outputType);
		// Only the subtype is forced to NV12; the major type and other attributes remain as copied
		// from the input.
		attributes.SetGuid(GuidKeys.Subtype, EncoderGuidSet.Nv12);
		if (Display.Mode == CaptureForm.DisplayMode.Default2 || Display.Mode == CaptureForm.DisplayMode.Stretch)
		{
			// A nonzero resize dimension replaces the size, and a zero keeps the current one, so
			// one axis can be resized alone.
			if (Session.Edit.Config.Resize.Enabled)
			{
				if (Session.Edit.Config.Resize.Width != 0u)
				{
					width = Session.Edit.Config.Resize.Width;
				}
				if (Session.Edit.Config.Resize.Height != 0u)
				{
					height = Session.Edit.Config.Resize.Height;
				}
			}
			else if (Session.Edit.Config.Crop.Enabled)
			{
				// Without resize, Default2 and Stretch take the crop off the output size here,
				// because their aperture above was not cropped. For example, 1920 wide with Left
				// 100 and Right 20 becomes 1800.
				width -= Session.Edit.Config.Crop.Left + Session.Edit.Config.Crop.Right;
				height -= Session.Edit.Config.Crop.Top + Session.Edit.Config.Crop.Bottom;
			}
			// The output pixel aspect is recomputed from the new output size and the display
			// aspect found earlier, so that resizing or cropping keeps the picture's shape.
			ErrorFormatter.GetPixelAspect(width, height, displayNumerator, displayDenominator, out ratioNumerator, out ratioDenominator);
			MediaAttributeHelper.SetRatio(outputType, GuidKeys.PixelAspectRatio, ratioNumerator, ratioDenominator);
		}
		else
		{
			if (Session.Edit.Config.Resize.Enabled)
			{
				if (Session.Edit.Config.Resize.Width != 0u)
				{
					width = Session.Edit.Config.Resize.Width;
				}
				if (Session.Edit.Config.Resize.Height != 0u)
				{
					height = Session.Edit.Config.Resize.Height;
				}
				ErrorFormatter.GetPixelAspect(width, height, displayNumerator, displayDenominator, out ratioNumerator, out ratioDenominator);
			}
			else
			{
				// Without resize, the output size equals the cropped aperture, such as 1800x1040
				// in the crop example above.
				width = (uint)aperture.Mode.Width;
				height = (uint)aperture.Mode.Height;
			}
			ErrorFormatter.GetPixelAspect(width, height, displayNumerator, displayDenominator, out ratioNumerator, out ratioDenominator);
			MediaAttributeHelper.SetRatio(outputType, GuidKeys.PixelAspectRatio, ratioNumerator, ratioDenominator);
		}
		// The stride copied from the input is removed because the output size and subtype may
		// differ from the input it described.
		attributes.DeleteItem(GuidKeys.DefaultStride);
		hr = MediaAttributeHelper.SetSize(outputType, GuidKeys.FrameSize, width, height);
		// NV12 stores a full-size luma plane plus chroma at half height, so 1920x1080 gives 1920 ×
		// (1080 + 540) = 3,110,400 bytes; an odd height such as 1081 rounds its half down to 540.
		hr = attributes.SetUInt32(GuidKeys.SampleSize, width * (height + height / 2u));
		if (Session.Edit.Config.Deinterlace.Enabled)
		{
			// With deinterlacing enabled the output is given interlace mode 2 instead of the mode
			// copied from the input.
			hr = attributes.SetUInt32(GuidKeys.InterlaceMode, 2u);
		}
		if (Session.Edit.Config.Trim.Enabled)
		{
			// The frame rate comes from Trim.Start through FactoryProvider.FrameRateFromDuration
			// and is written only when that conversion returns exactly 0.
			hr = FactoryProvider.FrameRateFromDuration((ulong)Session.Edit.Config.Trim.Start, out rateNumerator, out rateDenominator);
			if (hr == 0)
			{
				hr = MediaAttributeHelper.SetRatio(outputType, GuidKeys.FrameRate, rateNumerator, rateDenominator);
			}
		}
		// An accepted output type clears every edit switch, so these settings apply to one
		// successful negotiation and later calls take the no-crop, no-resize paths.
		hr = transform.SetOutputType(0u, outputType, 0u);
		if (hr >= 0)
		{
			Session.Edit.Config.Crop.Enabled = false;
			Session.Edit.Config.Deinterlace.Enabled = false;
			Session.Edit.Config.Tint.Enabled = false;
			Session.Edit.Config.Enabled = false;
			Session.Edit.Config.Trim.Enabled = false;
			Session.Edit.Config.Balance.Enabled = false;
			Session.Edit.Config.Color.Enabled = false;
			Session.Edit.Config.Resize.Enabled = false;
		}
		else
		{
			// On failure the edit switches stay enabled and the negative status is returned after
			// logging.
			DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
			{
				93,
				10,
				13,
				94,
				95,
				38,
				126,
				33,
				124,
				42,
				39,
				36,
				9,
				41,
				92,
				34,
				60,
				62,
				95,
				35,
				125,
				38,
				92,
				124,
				58,
				94,
				125,
				123,
				63,
				41,
				92,
				94,
				93,
				96,
				32,
				95,
				91,
				39,
				126,
				58,
				58,
				34,
				63,
				92,
				33,
				9,
				10
			}) + hr.ToString(ByteText.Decode(new byte[]
			{
				126,
				10
			})));
		}
		return hr;
	}

	/// <summary>
	/// Logs transform statistics only when the transform exposes the statistics interface and
	/// GetInfo succeeds; otherwise it writes only the opening line. All fields go into a single
	/// multi-line log entry, some of them formatted with a format string.
	/// </summary>
	private void LogFilterInfo(nint transformPointer)
	{
		nint infoPointer = (nint)IntPtr.Zero;
		Metrics metrics = default(Metrics);
		try
		{
			DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
			{
				126,
				59,
				96,
				35,
				13,
				38,
				126,
				92,
				59,
				59,
				93,
				35,
				41,
				42,
				92,
				94,
				59,
				62,
				126,
				123,
				10,
				41,
				91,
				92,
				59,
				42,
				63,
				95,
				125,
				37,
				39,
				124,
				59,
				38,
				32,
				95,
				44,
				36,
				9
			}));
			ComInterop.QueryInterface(transformPointer, InfoIds.Statistics, out infoPointer);
			// The zero check comes before GetInfo, so a transform without the interface is skipped
			// rather than wrapped.
			if (infoPointer != IntPtr.Zero && new ComObjectWrapper(infoPointer).GetInfo(out metrics) >= 0)
			{
				DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
				{
					93,
					96,
					96,
					35,
					44,
					38,
					92,
					94,
					58,
					59,
					93,
					35,
					41,
					38,
					32,
					61,
					10
				}) + Environment.NewLine + ByteText.Decode(new byte[]
				{
					93,
					10,
					13,
					93,
					63,
					40,
					32,
					124,
					60,
					62,
					124,
					36,
					9,
					37,
					126,
					33,
					60,
					34,
					38,
					32,
					33,
					9,
					10
				}) + metrics.Total.ToString() + Environment.NewLine + ByteText.Decode(new byte[]
				{
					93,
					10,
					13,
					93,
					63,
					40,
					63,
					95,
					60,
					124,
					13,
					35,
					39,
					38,
					124,
					39,
					93,
					10
				}) + metrics.Width.ToString() + Environment.NewLine + ByteText.Decode(new byte[]
				{
					93,
					10,
					13,
					93,
					63,
					40,
					63,
					95,
					60,
					124,
					13,
					35,
					39,
					38,
					125,
					33,
					61,
					94,
					37,
					95,
					125,
					60,
					62,
					10,
					95,
					96,
					41,
					10
				}) + metrics.Flags.ToString(ByteText.Decode(new byte[]
				{
					126,
					10
				})) + Environment.NewLine + ByteText.Decode(new byte[]
				{
					93,
					10,
					13,
					93,
					44,
					42,
					126,
					33,
					9,
					38,
					38,
					95,
					91,
					40,
					126,
					94,
					123,
					9,
					13,
					10
				}) + metrics.Reserved.ToString() + Environment.NewLine + ByteText.Decode(new byte[]
				{
					93,
					10,
					13,
					93,
					44,
					42,
					126,
					33,
					9,
					38,
					38,
					95,
					91,
					40,
					126,
					94,
					125,
					62,
					41,
					36,
					10,
					38,
					124,
					39,
					93,
					10,
					37,
					123,
					13
				}) + metrics.Options.ToString(ByteText.Decode(new byte[]
				{
					126,
					10
				})) + Environment.NewLine + ByteText.Decode(new byte[]
				{
					93,
					10,
					13,
					93,
					125,
					41,
					32,
					63,
					59,
					42,
					38,
					94,
					95,
					42,
					92,
					96,
					60,
					62,
					39,
					36,
					95,
					60,
					62,
					10,
					10
				}) + metrics.Count.ToString() + Environment.NewLine + ByteText.Decode(new byte[]
				{
					93,
					10,
					13,
					93,
					13,
					41,
					63,
					94,
					60,
					124,
					38,
					95,
					44,
					41,
					63,
					32,
					60,
					62,
					13,
					36,
					9,
					42,
					126,
					32,
					123,
					9,
					13,
					92,
					10,
					44,
					10
				}) + metrics.Limit.ToString(ByteText.Decode(new byte[]
				{
					126,
					10
				})) + Environment.NewLine + ByteText.Decode(new byte[]
				{
					93,
					10,
					13,
					93,
					125,
					41,
					32,
					63,
					59,
					42,
					38,
					94,
					93,
					38,
					126,
					32,
					58,
					34,
					39,
					93,
					95,
					40,
					40,
					34,
					59,
					38,
					39,
					92,
					33,
					9,
					10
				}) + metrics.Cap.ToString());
			}
		}
		finally
		{
			// The queried interface is released even if building the log text throws.
			if (infoPointer != IntPtr.Zero)
			{
				Marshal.Release(infoPointer);
			}
		}
	}

	/// <summary>
	/// Returns the pixel aspect ratio a frame of width by height needs to show the same picture
	/// shape as mediaType. The source size prefers the aperture, a missing pixel ratio counts as
	/// 1:1, the display aspect is derived from both, and GetPixelAspect maps it onto the requested
	/// size.
	/// </summary>
	private void ComputeScaledRect(nint mediaType, uint width, uint height, out uint pixelNumerator, out uint pixelDenominator)
	{
		new PropertyBag(mediaType);
		uint frameWidth = 0u;
		uint frameHeight = 0u;
		uint ratioNumerator = 0u;
		uint ratioDenominator = 0u;
		uint displayNumerator = 0u;
		uint displayDenominator = 0u;
		this.GetCurrentSize(mediaType, out frameWidth, out frameHeight);
		// A nonzero GetRatio result means no ratio could be read, so square pixels are assumed and
		// the derivation still has valid inputs.
		if (MediaAttributeHelper.GetRatio(mediaType, GuidKeys.PixelAspectRatio, ref ratioNumerator, ref ratioDenominator) != 0)
		{
			ratioNumerator = 1u;
			ratioDenominator = 1u;
		}
		ErrorFormatter.GetDisplayAspect(frameWidth, frameHeight, ratioNumerator, ratioDenominator, out displayNumerator, out displayDenominator);
		ErrorFormatter.GetPixelAspect(width, height, displayNumerator, displayDenominator, out pixelNumerator, out pixelDenominator);
	}

	/// <summary>
	/// Same derivation as ComputeScaledRect, but the target size is the source size minus the
	/// offsets. For example, a 1920-wide frame with widthOffset 240 targets 1680; a negative offset
	/// enlarges the target instead.
	/// </summary>
	private void ComputeOffsetRect(nint mediaType, int widthOffset, int heightOffset, out uint pixelNumerator, out uint pixelDenominator)
	{
		new PropertyBag(mediaType);
		uint frameWidth = 0u;
		uint frameHeight = 0u;
		uint ratioNumerator = 0u;
		uint ratioDenominator = 0u;
		uint displayNumerator = 0u;
		uint displayDenominator = 0u;
		this.GetCurrentSize(mediaType, out frameWidth, out frameHeight);
		if (MediaAttributeHelper.GetRatio(mediaType, GuidKeys.PixelAspectRatio, ref ratioNumerator, ref ratioDenominator) != 0)
		{
			ratioNumerator = 1u;
			ratioDenominator = 1u;
		}
		ErrorFormatter.GetDisplayAspect(frameWidth, frameHeight, ratioNumerator, ratioDenominator, out displayNumerator, out displayDenominator);
		// The subtraction runs in long before the cast to uint, so the int offsets are combined
		// with the unsigned frame size without unsigned wraparound in the subtraction itself.
		ErrorFormatter.GetPixelAspect((uint)((long)frameWidth - (long)widthOffset), (uint)((long)frameHeight - (long)heightOffset), displayNumerator, displayDenominator, out pixelNumerator, out pixelDenominator);
	}

	/// <summary>
	/// Returns the aperture size when the media type has one (GetAperture returns 0); otherwise it
	/// falls back to the coded frame size. Width and height start at 0 so a type with neither keeps
	/// that value unless GetSize writes them.
	/// </summary>
	private void GetCurrentSize(nint mediaType, out uint width, out uint height)
	{
		width = 0u;
		height = 0u;
		DrawRegion region;
		if (MediaAttributeHelper.GetAperture(mediaType, out region) == 0)
		{
			width = (uint)region.Mode.Width;
			height = (uint)region.Mode.Height;
			return;
		}
		MediaAttributeHelper.GetSize(mediaType, GuidKeys.FrameSize, ref width, ref height);
	}

	/// <summary>
	/// Gets the graph's transform and queries it, returning any negative status at once, then
	/// builds and sets the media types through BuildRenderGraph. The low-latency flag is written to
	/// the graph only when that call returns exactly 0.
	/// </summary>
	private int StartRenderGraph(nint graphPointer, nint inputType, out nint outputType)
	{
		int hr = 0;
		nint transformUnknown = (nint)IntPtr.Zero;
		nint transform = (nint)IntPtr.Zero;
		outputType = (nint)IntPtr.Zero;
		try
		{
			CaptureGraph graph = new CaptureGraph(graphPointer);
			hr = graph.GetTransform(out transformUnknown);
			if (hr < 0)
			{
				return hr;
			}
			hr = ComInterop.QueryInterface(transformUnknown, FilterIds.Transform, out transform);
			if (hr < 0)
			{
				return hr;
			}
			hr = BuildRenderGraph(transform, inputType, out outputType);
			if (hr == 0)
			{
				switch (Session.Source.Encoder)
				{
				// The hardware source kinds enable low latency; the second pair does so only when
				// Session.Edition is not Basic, and the software kinds never set it.
				case SourceKind.Amd:
				case SourceKind.AmdAlt:
					graph.SetUInt32(GuidKeys.LowLatency, 1u);
					break;
				case SourceKind.Intel:
				case SourceKind.IntelAlt:
					if (Session.Edition != EditionKind.Basic)
					{
						graph.SetUInt32(GuidKeys.LowLatency, 1u);
					}
					break;
				case SourceKind.Nvidia:
				case SourceKind.NvidiaAlt:
					graph.SetUInt32(GuidKeys.LowLatency, 1u);
					break;
				}
			}
			return hr;
		}
		finally
		{
			// The queried interface is released before the unknown it came from; outputType is
			// left for the caller.
			if (transform != IntPtr.Zero)
			{
				Marshal.Release(transform);
			}
			if (transformUnknown != IntPtr.Zero)
			{
				Marshal.Release(transformUnknown);
			}
		}
	}

	/// <summary>
	/// Builds an output type for the transform from inputType and Session.Source, sets output then
	/// input, and returns the transform's own current output type. If a capture graph with a live
	/// handle already exists, the transform's current output type is returned right away and
	/// nothing is reconfigured. Session.Source.FrameRate, Host and Display are updated along the
	/// way.
	/// </summary>
	private int BuildRenderGraph(nint transformPointer, nint inputType, out nint outputType)
	{
		int hr = 0;
		nint pending = (nint)IntPtr.Zero;
		uint first = 0u;
		uint second = 0u;
		outputType = (nint)IntPtr.Zero;
		try
		{
			DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[]
			{
				126,
				59,
				124,
				35,
				125,
				42,
				91,
				35,
				59,
				94,
				63,
				95,
				125,
				40,
				39,
				94,
				59,
				38,
				62,
				35,
				44,
				38,
				92,
				94,
				60,
				124,
				60,
				13
			}));
			FrameSink transform = new FrameSink(transformPointer);
			// Reuse succeeds only when GetOutputCurrentType returns exactly 0; any other result
			// falls through and builds a new type.
			if (captureGraph != null && captureGraph.Handle != IntPtr.Zero)
			{
				hr = transform.GetOutputCurrentType(0u, out outputType);
				if (hr == 0)
				{
					DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
					{
						93,
						10,
						13,
						93,
						60,
						38,
						126,
						33,
						124,
						42,
						39,
						36,
						9,
						41,
						92,
						34,
						60,
						62,
						125,
						123,
						63,
						41,
						92,
						94,
						93,
						96,
						123,
						33,
						35,
						126,
						13
					}));
					return 0;
				}
			}
			PropertyBag inputAttributes = new PropertyBag(inputType);
			hr = FactoryProvider.CreateMediaType(out outputType);
			if (hr < 0)
			{
				DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[]
				{
					93,
					10,
					13,
					93,
					95,
					41,
					32,
					94,
					58,
					94,
					39,
					95,
					125,
					32,
					126,
					94,
					58,
					62,
					33,
					35,
					91,
					34,
					92,
					38,
					60,
					96,
					63,
					32,
					33,
					9,
					91,
					95,
					58,
					94,
					33,
					35,
					37,
					38,
					126,
					93,
					94,
					10
				}) + hr.ToString(ByteText.Decode(new byte[]
				{
					126,
					10
				})) + ByteText.Decode(new byte[]
				{
					94,
					93
				}));
				return hr;
			}
			PropertyBag outputAttributes = new PropertyBag(outputType);
			// Unlike ConfigureStreamOutput, this type starts empty, so each attribute the
			// transform needs is set one by one.
			hr = outputAttributes.SetGuid(GuidKeys.MajorType, SubtypeIds.Video);
			switch (Session.Source.Encoder)
			{
			case SourceKind.Amd:
			case SourceKind.Intel:
			case SourceKind.Software:
			case SourceKind.Nvidia:
				// The output subtype follows the source kind. The primary kinds get NV12, the Alt
				// kinds get RGB32, and SoftwareLegacy gets YUY2. Any other kind leaves the subtype unset.
				hr = outputAttributes.SetGuid(GuidKeys.Subtype, SubtypeIds.Nv12);
				break;
			case SourceKind.AmdAlt:
			case SourceKind.IntelAlt:
			case SourceKind.SoftwareAlt:
			case SourceKind.NvidiaAlt:
				hr = outputAttributes.SetGuid(GuidKeys.Subtype, SubtypeIds.Rgb32);
				break;
			case SourceKind.SoftwareLegacy:
				hr = outputAttributes.SetGuid(GuidKeys.Subtype, SubtypeIds.Yuy2);
				break;
			}
			// The input frame rate is copied unchanged; first and second are reused below for size
			// and aspect values, so their meaning changes with each step.
			hr = MediaAttributeHelper.GetRatio(inputType, GuidKeys.FrameRate, ref first, ref second);
			hr = MediaAttributeHelper.SetRatio(outputType, GuidKeys.FrameRate, first, second);
			// Only a frame rate of 0 in Session.Source is filled in from the stream. Adding 0.5
			// before truncating rounds to the nearest integer, so 30000/1001 (29.97) becomes 30
			// and 25/1 stays 25.
			if (Session.Source.FrameRate == 0u)
			{
				float rate = (float)first / (float)second;
				Session.Source.FrameRate = (uint)(rate + 0.5f);
				// Host is optional, and when present it receives the same rounded rate.
				if (Host != null)
				{
					Host.Source.FrameRate = Session.Source.FrameRate;
				}
				DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
				{
					93,
					96,
					124,
					35,
					125,
					42,
					91,
					123,
					124,
					42,
					9,
					93,
					37,
					38,
					126,
					60,
					58,
					42,
					39,
					95,
					13,
					61,
					9
				}) + Session.Source.FrameRate.ToString());
			}
			// At this point first and second still hold the frame-rate pair, so
			// Display.AspectRatio receives that quotient as a decimal, such as 29.97002997... for
			// 30000/1001.
			Display.AspectRatio = (decimal)first / (decimal)second;
			hr = MediaAttributeHelper.GetSize(inputType, GuidKeys.FrameSize, ref first, ref second);
			DrawRegion region = default(DrawRegion);
			// When an aperture is present its size replaces the coded frame size, so the output
			// covers only the visible region.
			hr = MediaAttributeHelper.GetAperture(inputType, out region);
			if (hr == 0)
			{
				first = (uint)region.Mode.Width;
				second = (uint)region.Mode.Height;
			}
			hr = MediaAttributeHelper.SetSize(outputType, GuidKeys.FrameSize, first, second);
			// For this single source kind the final output size is also stored on Host.
			if (Session.Source.Encoder == SourceKind.Amd && Host != null)
			{
				Host.FrameSize.Width = (int)first;
				Host.FrameSize.Height = (int)second;
			}
			// An override ratio replaces the input's pixel aspect before it is copied, so input
			// and output carry the same value.
			if (this.TryGetAspectOverride(inputType, out first, out second))
			{
				hr = MediaAttributeHelper.SetRatio(inputType, GuidKeys.PixelAspectRatio, first, second);
			}
			hr = MediaAttributeHelper.GetRatio(inputType, GuidKeys.PixelAspectRatio, ref first, ref second);
			hr = MediaAttributeHelper.SetRatio(outputType, GuidKeys.PixelAspectRatio, first, second);
			// Rotation 1, 2 and 3 map to 90, 180 and 270 degrees; any other value leaves rotation
			// unset.
			if (Session.Edit.Config.Rotation == 1)
			{
				hr = outputAttributes.SetUInt32(GuidKeys.VideoRotation, 90u);
			}
			else if (Session.Edit.Config.Rotation == 2)
			{
				hr = outputAttributes.SetUInt32(GuidKeys.VideoRotation, 180u);
			}
			else if (Session.Edit.Config.Rotation == 3)
			{
				hr = outputAttributes.SetUInt32(GuidKeys.VideoRotation, 270u);
			}
			// The input interlace mode is copied to the output and kept as Display.InterlaceMode
			// for the checks below.
			hr = inputAttributes.GetUInt32(GuidKeys.InterlaceMode, out first);
			hr = outputAttributes.SetUInt32(GuidKeys.InterlaceMode, first);
			Display.InterlaceMode = (ChangeKind)first;
			// For this kind, Host is flagged as interlaced for any mode other than progressive.
			if (Session.Source.Encoder == SourceKind.Amd && Host != null && Display.InterlaceMode != ChangeKind.Progressive)
			{
				Host.Interlaced = true;
			}
			if (Session.Source.Encoder == SourceKind.SoftwareLegacy)
			{
				hr = outputAttributes.SetUInt32(GuidKeys.AverageBitrate, (uint)Session.Source.Bitrate);
			}
			else
			{
				hr = outputAttributes.SetUInt32(GuidKeys.AverageBitrate, (uint)Session.Source.Bitrate);
				// A quality of -1 leaves the quality attribute out; any other value is written
				// along with the bitrate.
				if (Session.Source.Quality != -1)
				{
					hr = outputAttributes.SetUInt32(GuidKeys.QualityLevel, (uint)Session.Source.Quality);
				}
			}
			// For this kind with interlaced content, the Mono mode writes the key-frame interval
			// as is and any other enabled mode writes it doubled, so 30 becomes 60. Disabled
			// always writes 0.
			if (Session.Source.Encoder == SourceKind.Amd && Display.InterlaceMode != ChangeKind.Progressive)
			{
				if (Session.Source.RateMode == ChannelMode.Disabled)
				{
					hr = outputAttributes.SetUInt32(GuidKeys.ChannelSetting, 0u);
				}
				else if (Session.Source.RateMode == ChannelMode.Mono)
				{
					hr = outputAttributes.SetUInt32(GuidKeys.ChannelSetting, Session.Source.KeyFrameInterval);
				}
				else
				{
					hr = outputAttributes.SetUInt32(GuidKeys.ChannelSetting, Session.Source.KeyFrameInterval * 2u);
				}
			}
			else if (Session.Source.RateMode == ChannelMode.Disabled)
			{
				// Every other case writes 0 when the mode is Disabled, and the plain key-frame
				// interval otherwise.
				hr = outputAttributes.SetUInt32(GuidKeys.ChannelSetting, 0u);
			}
			else
			{
				hr = outputAttributes.SetUInt32(GuidKeys.ChannelSetting, Session.Source.KeyFrameInterval);
			}
			// Each hardware kind applies ComHelpers.EnablePolicy and then tries
			// EnableAcceleration, logging the outcome. The second pair skips acceleration on the
			// Basic edition, and software kinds do neither.
			switch (Session.Source.Encoder)
			{
			case SourceKind.Amd:
			case SourceKind.AmdAlt:
				ComHelpers.EnablePolicy(transformPointer);
				hr = this.EnableAcceleration(transformPointer);
				if (hr == 0)
				{
					DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
					{
						93,
						10,
						13,
						94,
						95,
						38,
						126,
						33,
						9,
						62,
						63,
						36,
						58,
						32,
						126,
						96,
						59,
						38,
						13,
						35,
						60,
						38,
						126,
						63,
						123,
						9,
						13,
						93,
						44,
						63,
						37
					}));
				}
				else
				{
					DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[]
					{
						93,
						10,
						13,
						94,
						95,
						38,
						126,
						33,
						9,
						62,
						63,
						36,
						58,
						32,
						126,
						96,
						59,
						38,
						13,
						35,
						60,
						38,
						126,
						63,
						123,
						9,
						13,
						93,
						58,
						37,
						126,
						124,
						59,
						62,
						63,
						35,
						9,
						125,
						10
					}) + hr.ToString(ByteText.Decode(new byte[]
					{
						126,
						10
					})) + ByteText.Decode(new byte[]
					{
						94,
						93
					}));
				}
				break;
			case SourceKind.Intel:
			case SourceKind.IntelAlt:
				ComHelpers.EnablePolicy(transformPointer);
				if (Session.Edition != EditionKind.Basic)
				{
					hr = this.EnableAcceleration(transformPointer);
					if (hr == 0)
					{
						DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
						{
							93,
							10,
							13,
							94,
							95,
							38,
							126,
							33,
							9,
							62,
							63,
							36,
							58,
							32,
							126,
							96,
							59,
							38,
							13,
							35,
							60,
							38,
							126,
							63,
							123,
							9,
							13,
							93,
							44,
							63,
							37
						}));
					}
					else
					{
						DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[]
						{
							93,
							10,
							13,
							94,
							95,
							38,
							126,
							33,
							9,
							62,
							63,
							36,
							58,
							32,
							126,
							96,
							59,
							38,
							13,
							35,
							60,
							38,
							126,
							63,
							123,
							9,
							13,
							93,
							58,
							37,
							126,
							124,
							59,
							62,
							63,
							35,
							9,
							125,
							10
						}) + hr.ToString(ByteText.Decode(new byte[]
						{
							126,
							10
						})) + ByteText.Decode(new byte[]
						{
							94,
							93
						}));
					}
				}
				break;
			case SourceKind.Nvidia:
			case SourceKind.NvidiaAlt:
				ComHelpers.EnablePolicy(transformPointer);
				hr = this.EnableAcceleration(transformPointer);
				if (hr == 0)
				{
					DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
					{
						93,
						10,
						13,
						94,
						95,
						38,
						126,
						33,
						9,
						62,
						63,
						36,
						58,
						32,
						126,
						96,
						59,
						38,
						13,
						35,
						60,
						38,
						126,
						63,
						123,
						9,
						13,
						93,
						44,
						63,
						37
					}));
				}
				else
				{
					DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[]
					{
						93,
						10,
						13,
						94,
						95,
						38,
						126,
						33,
						9,
						62,
						63,
						36,
						58,
						32,
						126,
						96,
						59,
						38,
						13,
						35,
						60,
						38,
						126,
						63,
						123,
						9,
						13,
						93,
						58,
						37,
						126,
						124,
						59,
						62,
						63,
						35,
						9,
						125,
						10
					}) + hr.ToString(ByteText.Decode(new byte[]
					{
						126,
						10
					})) + ByteText.Decode(new byte[]
					{
						94,
						93
					}));
				}
				break;
			}
			// The status from ApplyProcessing is replaced by 0, so the output type is always tried
			// next whatever that call returned.
			hr = this.ApplyProcessing(transformPointer);
			hr = 0;
			if (hr >= 0)
			{
				DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
				{
					93,
					10,
					13,
					94,
					95,
					38,
					126,
					33,
					124,
					42,
					39,
					36,
					9,
					41,
					92,
					34,
					60,
					62,
					125,
					123,
					63,
					41,
					92,
					94,
					94,
					37,
					36,
					91,
					41
				}));
				// The output type is set before the input type, the order Media Foundation encoder
				// transforms expect.
				hr = transform.SetOutputType(0u, outputType, 0u);
				if (hr < 0)
				{
					DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[]
					{
						93,
						10,
						13,
						94,
						95,
						38,
						126,
						33,
						124,
						42,
						39,
						36,
						9,
						41,
						92,
						34,
						60,
						62,
						125,
						123,
						63,
						41,
						92,
						94,
						93,
						96,
						32,
						95,
						91,
						39,
						126,
						58,
						58,
						34,
						63,
						91,
						41,
						9,
						10
					}) + ErrorFormatter.FormatResult(hr));
					// If a quality level was set, the attribute is removed and the output type
					// tried once more, so a transform that does not accept that attribute can
					// still be configured.
					if (Session.Source.Quality != -1)
					{
						DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[]
						{
							93,
							10,
							13,
							94,
							95,
							38,
							126,
							33,
							124,
							10,
							38,
							92,
							58,
							59,
							91,
							58,
							58,
							34,
							40,
							95,
							125,
							34,
							92,
							61,
							9,
							94,
							39,
							36,
							9,
							40,
							37
						}));
						hr = outputAttributes.DeleteItem(GuidKeys.QualityLevel);
						hr = transform.SetOutputType(0u, outputType, 0u);
						if (hr < 0)
						{
							DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[]
							{
								93,
								10,
								13,
								94,
								95,
								38,
								126,
								33,
								124,
								42,
								39,
								36,
								9,
								41,
								92,
								34,
								60,
								62,
								125,
								123,
								63,
								41,
								92,
								94,
								93,
								96,
								32,
								95,
								91,
								39,
								126,
								58,
								58,
								34,
								63,
								91,
								41,
								9,
								10
							}) + ErrorFormatter.FormatResult(hr));
						}
					}
				}
			}
			if (hr >= 0)
			{
				// After a success, the locally built type is released and replaced by the
				// transform's current output type, which the caller receives and must release.
				if (outputType != IntPtr.Zero)
				{
					Marshal.Release(outputType);
					outputType = (nint)IntPtr.Zero;
				}
				hr = transform.GetOutputCurrentType(0u, out outputType);
				if (hr < 0)
				{
					DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[]
					{
						93,
						10,
						13,
						93,
						60,
						38,
						126,
						33,
						124,
						42,
						39,
						36,
						9,
						41,
						92,
						34,
						60,
						62,
						125,
						123,
						63,
						41,
						92,
						94,
						93,
						96,
						32,
						95,
						91,
						39,
						126,
						58,
						58,
						34,
						63,
						91,
						41,
						9,
						10
					}) + ErrorFormatter.FormatResult(hr));
				}
			}
			if (hr >= 0)
			{
				DiagnosticLog.WriteLog(BorderFlags.Verbose, ByteText.Decode(new byte[]
				{
					93,
					10,
					13,
					94,
					95,
					38,
					126,
					33,
					124,
					94,
					36,
					123,
					10,
					42,
					126,
					33,
					125,
					62,
					41,
					36,
					10,
					38,
					124,
					60,
					94,
					37,
					36,
					10
				}));
				// The input type is set only after the output succeeded; its status becomes the
				// method's result.
				hr = transform.SetInputType(0u, inputType, 0u);
				if (hr < 0)
				{
					DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[]
					{
						93,
						10,
						13,
						94,
						95,
						38,
						126,
						33,
						124,
						94,
						36,
						123,
						10,
						42,
						126,
						33,
						125,
						62,
						41,
						36,
						10,
						38,
						124,
						10,
						58,
						38,
						13,
						35,
						63,
						40,
						92,
						94,
						58,
						13,
						36,
						91,
						10
					}) + ErrorFormatter.FormatResult(hr));
				}
			}
			// Mask 12 tests two mode bits, so Mode 4 or 8 logs the transform's types and Mode 3
			// does not.
			if (((int)DeviceProfile.Mode & 12) > 0)
			{
				this.LogTransformTypes(transformPointer);
			}
		}
		finally
		{
			if (pending != IntPtr.Zero)
			{
				Marshal.Release(pending);
			}
		}
		return hr;
	}
}
