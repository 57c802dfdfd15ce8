/*
 * Configures an audio encoder on a capture source through raw COM pointers, using settings read
 * from the shared Session object. InitializeEncoder gets the stream-config interface of the source
 * and passes it a pair of minimum and maximum range blocks built from Session.Source.
 * DumpStreamInfo reads metrics through the same interface and writes them to the trace log.
 * CreateEncoderStream gets a transform from a CaptureGraph around the source and hands it to
 * ApplyEncoderSettings. ApplyEncoderSettings builds an audio output media type from Session.Audio
 * and the given input type, then sets the output type before the input type. Each method frees its
 * COM references and unmanaged buffers in a finally block.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Management;
using System.Xml.XPath;

namespace App
{
	public partial class CaptureForm:Form
	{
        /// <summary>
        /// Returns -1 when the source lacks the stream-config interface. Otherwise it returns the
        /// HRESULT from SetRange, or 0 if an exception is thrown before SetRange runs, because the
        /// catch block swallows it.
        /// </summary>
        private Int32 InitializeEncoder(IntPtr source)
        {
            // Stays 0 unless SetRange is reached, so an exception caught below makes the method
            // report 0.
            Int32 hr = 0;
            // All pointers start as Zero so the finally block frees only what was actually
            // allocated or queried.
            IntPtr configPtr = System.IntPtr.Zero;
            IntPtr minPtr = System.IntPtr.Zero;
            IntPtr maxPtr = System.IntPtr.Zero;
            LargeRecord record = new LargeRecord();
            IntPtr recordPtr = System.IntPtr.Zero;
            IntPtr firstRef = System.IntPtr.Zero;
            IntPtr secondRef = System.IntPtr.Zero;
            try
            {
                DiagnosticLog.WriteLog(BorderFlags.Trace, ByteText.Decode(new byte[] { 125, 59, 63, 36, 9, 33, 125, 32, 125, 38, 91, 35, 41, 37, 40, 61, 58, 62, 63, 36, 93 }));
                // A negative HRESULT means the query failed. The method returns -1 rather than
                // that code, and the finally block still runs and skips the Zero configPtr.
                if (ComInterop.QueryInterface(source, InfoIds.StreamConfig, out configPtr) < 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Trace, ByteText.Decode(new byte[] { 93, 10, 13, 94, 125, 40, 32, 32, 60, 34, 37, 123, 10, 40, 40, 63, 60, 62, 63, 35, 9, 9, 91, 94, 59, 38, 62, 35, 44, 38, 92, 94, 60, 124, 93, 35, 41, 42, 92, 94, 60, 124, 13, 35, 58, 37, 126, 92, 58, 33 }));
                    return -1;
                }

                ComObjectWrapper config = new ComObjectWrapper(configPtr);
                record.Identifier.Tag = ResourceId.Cdop;
                // The header records the marshaled size of LargeRecord so the receiver can match
                // the structure layout.
                record.Identifier.Size = (UInt32)Marshal.SizeOf(typeof(LargeRecord));
                // The record's flags depend only on whether the source is surround: Surround when
                // it is, Stereo otherwise.
                if (Session.Source.IsSurround)
                {
                    record.Flags = BlockInfo.Surround;
                }
                else
                {
                    record.Flags = BlockInfo.Stereo;
                }
                // The record is copied into CoTaskMem. firstRef and secondRef each get a
                // pointer-sized slot that holds recordPtr, so both range blocks refer to the same
                // record through one extra level of indirection. fDeleteOld is false because the
                // memory is fresh.
                recordPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(LargeRecord)));
                System.Runtime.InteropServices.Marshal.StructureToPtr(record, recordPtr, false);
                firstRef = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.IntPtr.Size);
                System.Runtime.InteropServices.Marshal.StructureToPtr(recordPtr, firstRef, false);
                secondRef = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.IntPtr.Size);
                System.Runtime.InteropServices.Marshal.StructureToPtr(recordPtr, secondRef, false);
                // A 4-byte IntPtr means a 32-bit process, which uses the RawBlock layout. The else
                // branch fills the identical fields in RawBlockWide for 64-bit.
                if (System.IntPtr.Size == 4)
                {
                    RawBlock minRange;
                    minRange = new RawBlock();
                    RawBlock maxRange;
                    maxRange = new RawBlock();
                    // The minimum kind is always Raw. The maximum comes from Quality: 1 gives Raw,
                    // 2 gives Planar, and 0 or any other value gives Auto.
                    minRange.Primary.Kind = EntryInfo.Raw;
                    switch (Session.Source.Quality)
                    {
                        case 0:
                            maxRange.Primary.Kind = EntryInfo.Auto;
                            break;
                        case 1:
                            maxRange.Primary.Kind = EntryInfo.Raw;
                            break;
                        case 2:
                            maxRange.Primary.Kind = EntryInfo.Planar;
                            break;
                        default:
                            maxRange.Primary.Kind = EntryInfo.Auto;
                            break;
                    }
                    // With ExtraSteps nonzero the range runs from 1 to ExtraSteps+1, so ExtraSteps
                    // 3 gives Steps 1..4. With ExtraSteps 0 both bounds stay 0.
                    if (Session.Source.ExtraSteps != 0)
                    {
                        minRange.Primary.Steps = 1;
                        maxRange.Primary.Steps = (UInt16)(Session.Source.ExtraSteps + 1);
                    }
                    // Only Custom rate mode sets the three QP fields. A value of -1 leaves both
                    // bounds of that field at 0; any other value gives the range 1..value, so
                    // IFrame 28 yields Horizontal 1..28.
                    if (Session.Source.RateMode == ChannelMode.Custom)
                    {
                        if (Session.Source.Qp.IFrame != -1)
                        {
                            minRange.Primary.Horizontal = 1;
                            maxRange.Primary.Horizontal = (UInt16)Session.Source.Qp.IFrame;
                        }
                        if (Session.Source.Qp.PFrame != -1)
                        {
                            minRange.Primary.Vertical = 1;
                            maxRange.Primary.Vertical = (UInt16)Session.Source.Qp.PFrame;
                        }
                        if (Session.Source.Qp.BFrame != -1)
                        {
                            minRange.Primary.Depth = 1;
                            maxRange.Primary.Depth = (UInt16)Session.Source.Qp.BFrame;
                        }
                    }

                    // Each block describes exactly one entry, reached through its own handle slot,
                    // and both slots point at the same record.
                    minRange.Count = 1;
                    maxRange.Count = 1;
                    minRange.Handle = firstRef;
                    maxRange.Handle = secondRef;

                    // SetRange receives these unmanaged copies, not the managed structs.
                    minPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(RawBlock)));
                    System.Runtime.InteropServices.Marshal.StructureToPtr(minRange, minPtr, false);
                    maxPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(RawBlock)));
                    System.Runtime.InteropServices.Marshal.StructureToPtr(maxRange, maxPtr, false);
                }
                else
                {
                    // Same construction as the 32-bit branch, using the wide layout for 8-byte
                    // pointers.
                    RawBlockWide minRangeWide;
                    minRangeWide = new RawBlockWide();
                    RawBlockWide maxRangeWide;
                    maxRangeWide = new RawBlockWide();
                    minRangeWide.Primary.Kind = EntryInfo.Raw;
					switch (Session.Source.Quality)
                    {
                        case 0:
                            maxRangeWide.Primary.Kind = EntryInfo.Auto;
                            break;
                        case 1:
                            maxRangeWide.Primary.Kind = EntryInfo.Raw;
                            break;
                        case 2:
                            maxRangeWide.Primary.Kind = EntryInfo.Planar;
                            break;
                        default:
                            maxRangeWide.Primary.Kind = EntryInfo.Auto;
                            break;
                    }
                    if (Session.Source.ExtraSteps != 0)
                    {
                        minRangeWide.Primary.Steps = 1;
                        maxRangeWide.Primary.Steps = (UInt16)(Session.Source.ExtraSteps + 1);
                    }
					if (Session.Source.RateMode == ChannelMode.Custom)
                    {
                        if (Session.Source.Qp.IFrame != -1)
                        {
                            minRangeWide.Primary.Horizontal = 1;
                            maxRangeWide.Primary.Horizontal = (UInt16)Session.Source.Qp.IFrame;
                        }
                        if (Session.Source.Qp.PFrame != -1)
                        {
                            minRangeWide.Primary.Vertical = 1;
                            maxRangeWide.Primary.Vertical = (UInt16)Session.Source.Qp.PFrame;
                        }
                        if (Session.Source.Qp.BFrame != -1)
                        {
                            minRangeWide.Primary.Depth = 1;
                            maxRangeWide.Primary.Depth = (UInt16)Session.Source.Qp.BFrame;
                        }
                    }

                    minRangeWide.Count = 1;
                    maxRangeWide.Count = 1;
                    minRangeWide.Handle = firstRef;
                    maxRangeWide.Handle = secondRef;

                    minPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(RawBlockWide)));
                    System.Runtime.InteropServices.Marshal.StructureToPtr(minRangeWide, minPtr, false);
                    maxPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(RawBlockWide)));
                    System.Runtime.InteropServices.Marshal.StructureToPtr(maxRangeWide, maxPtr, false);
                }
                // A failing SetRange is only logged, and its HRESULT becomes the return value.
                hr = config.SetRange(minPtr, maxPtr);
                if (hr < 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Trace, ByteText.Decode(new byte[] { 93, 10, 13, 94, 95, 38, 126, 33, 125, 96, 13, 36, 93, 37, 126, 59, 93, 96, 32, 95, 91, 39, 126, 58, 58, 34, 63, 92, 33, 9, 10 }) + hr.ToString(ByteText.Decode(new byte[] { 61, 10 })));
                }
            }
            catch (Exception _except)
            {
                // The exception message and stack trace are logged and the exception is not
                // rethrown.
                DiagnosticLog.WriteLog(BorderFlags.Trace, ByteText.Decode(new byte[] { 93, 10, 13, 93, 125, 41, 32, 63, 59, 42, 38, 92, 33, 9, 10 }) + _except.Message + Environment.NewLine + _except.StackTrace);
            }
            finally
            {
                // Release resource
                if (minPtr != System.IntPtr.Zero)
                {
                    // All five CoTaskMem blocks are freed on every path, including the early
                    // return and any exception.
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(minPtr);
                }
                if (maxPtr != System.IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(maxPtr);
                }
                if (recordPtr != System.IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(recordPtr);
                }
                if (firstRef != System.IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(firstRef);
                }
                if (secondRef != System.IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(secondRef);
                }
                if (configPtr != System.IntPtr.Zero)
                {
                    // Balances the reference added by QueryInterface.
                    System.Runtime.InteropServices.Marshal.Release(configPtr);
                }
            }
            return hr;
        }

        /// <summary>
        /// Writes the stream metrics to the trace log and returns nothing. The QueryInterface
        /// result is ignored and the pointer itself is checked instead. There is no catch block, so
        /// exceptions propagate after configPtr is released.
        /// </summary>
        private void DumpStreamInfo(IntPtr source)
        {
            IntPtr configPtr = System.IntPtr.Zero;
            Metrics metrics;
            metrics = new Metrics();
            try
            {
                DiagnosticLog.WriteLog(BorderFlags.Trace, ByteText.Decode(new byte[] { 126, 59, 96, 35, 13, 38, 126, 92, 59, 59, 93, 35, 41, 42, 92, 94, 59, 62, 9, 34, 95, 34, 63, 94, 59, 38, 62, 35, 44, 38, 92, 94, 60, 124, 96, 35, 44, 38, 92, 94, 58, 59, 93, 35, 41, 38, 32, 61, 126, 33 }));
                ComInterop.QueryInterface(source, InfoIds.StreamConfig, out configPtr);
                if (configPtr != System.IntPtr.Zero)
                {
                    ComObjectWrapper config = new ComObjectWrapper(configPtr);
                    // Logs only when GetMetrics succeeds; a failure produces no output.
                    if (config.GetMetrics(out metrics) >= 0)
                    {
                        // Builds one multi-line trace entry with one field per line. Flags,
                        // Options and Limit use a custom numeric format string; the other fields
                        // use default formatting.
                        DiagnosticLog.WriteLog(BorderFlags.Trace,
                            ByteText.Decode(new byte[] { 93, 96, 96, 35, 44, 38, 92, 94, 58, 59, 93, 35, 41, 38, 32, 61, 10 }) + System.Environment.NewLine
                            + ByteText.Decode(new byte[] { 93, 10, 13, 93, 63, 40, 32, 124, 60, 62, 124, 36, 9, 37, 126, 33, 60, 34, 38, 32, 33, 9, 10 }) + metrics.Total.ToString() + System.Environment.NewLine
                            + ByteText.Decode(new byte[] { 93, 10, 13, 93, 63, 40, 63, 95, 60, 124, 13, 35, 39, 38, 124, 39, 93, 10 }) + metrics.Width.ToString() + System.Environment.NewLine
                            + ByteText.Decode(new byte[] { 93, 10, 13, 93, 63, 40, 63, 95, 60, 124, 13, 35, 39, 38, 125, 33, 61, 94, 37, 95, 125, 60, 62, 10, 95, 96, 41, 10 }) + metrics.Flags.ToString(ByteText.Decode(new byte[] { 126, 10 })) + System.Environment.NewLine
                            + ByteText.Decode(new byte[] { 93, 10, 13, 93, 44, 42, 126, 33, 9, 38, 38, 95, 91, 40, 126, 94, 123, 9, 13, 10 }) + metrics.Reserved.ToString() + System.Environment.NewLine
                            + ByteText.Decode(new byte[] { 93, 10, 13, 93, 44, 42, 126, 33, 9, 38, 38, 95, 91, 40, 126, 94, 125, 62, 41, 36, 10, 38, 124, 39, 93, 10, 37, 123, 13 }) + metrics.Options.ToString(ByteText.Decode(new byte[] { 126, 10 })) + System.Environment.NewLine
                            + ByteText.Decode(new byte[] { 93, 10, 13, 93, 125, 41, 32, 63, 59, 42, 38, 94, 95, 42, 92, 96, 60, 62, 39, 36, 95, 60, 62, 10, 10 }) + metrics.Count.ToString() + System.Environment.NewLine
                            + ByteText.Decode(new byte[] { 93, 10, 13, 93, 13, 41, 63, 94, 60, 124, 38, 95, 44, 41, 63, 32, 60, 62, 13, 36, 9, 42, 126, 32, 123, 9, 13, 92, 10, 44, 10 }) + metrics.Limit.ToString(ByteText.Decode(new byte[] { 126, 10 })) + System.Environment.NewLine
                            + ByteText.Decode(new byte[] { 93, 10, 13, 93, 125, 41, 32, 63, 59, 42, 38, 94, 93, 38, 126, 32, 58, 34, 39, 93, 95, 40, 40, 34, 59, 38, 39, 92, 33, 9, 10 }) + metrics.Cap.ToString());
                    }
                }
            }
            finally
            {
                // Runs whether or not logging succeeded, releasing the queried interface.
                if (configPtr != System.IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.Release(configPtr);
                }
            }

            return;
        }

        /// <summary>
        /// outputType is set to Zero first, so callers see Zero on an early return. A non-Zero
        /// outputType is not released here, so it belongs to the caller.
        /// </summary>
        private Int32 CreateEncoderStream(IntPtr source, IntPtr inputType, out IntPtr outputType)
        {
            Int32 hr = 0;
            IntPtr inner = System.IntPtr.Zero;
            IntPtr transform = System.IntPtr.Zero;
            outputType = System.IntPtr.Zero;

            try
            {
                CaptureGraph graph = new CaptureGraph(source);
                // A failure from GetTransform is returned unchanged before any QueryInterface is
                // attempted.
                hr = graph.GetTransform(out inner);
                if (hr < 0)
                {
                    return hr;
                }

                // The QueryInterface result is not checked, and transform is passed on as it
                // stands.
                ComInterop.QueryInterface(inner, FilterIds.Transform, out transform);

                hr = ApplyEncoderSettings(transform, inputType, out outputType);
                return hr;
            }
            finally
            {
                // The transform and the inner object are released after ApplyEncoderSettings
                // returns, and also when an exception is thrown.
                if (transform != System.IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.Release(transform);
                }
                if (inner != System.IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.Release(inner);
                }
            }
        }

        /// <summary>
        /// Returns the last HRESULT in the chain, or an earlier failure from CreateMediaType. On
        /// success, outputType holds the transform's current output type, which the caller must
        /// release.
        /// </summary>
        private Int32 ApplyEncoderSettings(IntPtr transform, IntPtr inputType, out IntPtr outputType)
        {
            Int32 hr = 0;
            IntPtr mediaType = System.IntPtr.Zero;
            // Stays 0 if the input type has no sample rate, and 0 is then written to the output
            // type.
            UInt32 sampleRate = 0;

            outputType = System.IntPtr.Zero;

            try
            {
                DiagnosticLog.WriteLog(BorderFlags.Trace, ByteText.Decode(new byte[] { 126, 59, 124, 35, 125, 42, 91, 96, 60, 34, 63, 95, 63, 40, 39, 94, 59, 38, 62, 35, 44, 38, 92, 94, 60, 124, 60, 13 }));

                FrameSink sink;

                // All SetOutputType, GetOutputCurrentType and SetInputType calls go through this
                // sink.
                sink = new FrameSink(transform);

                // 创建属性设置接口
                hr = FactoryProvider.CreateMediaType(out mediaType);
                // Returning here leaves mediaType as Zero, so the finally block skips it.
                if (hr < 0)
                {
                    return hr;
                }

                PropertyBag output = new PropertyBag(mediaType);

                // hr is overwritten by every setter, and SetOutputType overwrites it again, so
                // only later calls decide the control flow.
                hr = output.SetGuid(GuidKeys.MajorType, SubtypeIds.Audio);
                // Mp3, Flac and Alac map to their own subtypes; any other kind falls back to AAC.
                if (Session.Audio.Kind == TargetKind.Mp3)
                {
                    hr = output.SetGuid(GuidKeys.Subtype, SubtypeIds.Mp3);
                }
                else if (Session.Audio.Kind == TargetKind.Flac)
                {
                    hr = output.SetGuid(GuidKeys.Subtype, SubtypeIds.Flac);
                }
                else if (Session.Audio.Kind == TargetKind.Alac)
                {
                    hr = output.SetGuid(GuidKeys.Subtype, SubtypeIds.Alac);
                }
                else
                {
                    hr = output.SetGuid(GuidKeys.Subtype, SubtypeIds.Aac);
                }
                // The input type is only read through this wrapper, to copy its audio parameters
                // into the output.
                PropertyBag input = new PropertyBag(inputType);

                //Configure Encoding Settings
                hr = output.SetUInt32(GuidKeys.BitsPerSample, 16);
                // The sample rate is copied from the input, so the encoder does not resample.
                input.GetUInt32(GuidKeys.SamplesPerSecond, out sampleRate);
                hr = output.SetUInt32(GuidKeys.SamplesPerSecond, sampleRate);

                //Number of channels
                UInt32 channels = 0;
                // Stays 0 if the input has no channel count, which also skips the mask step below.
                input.GetUInt32(GuidKeys.ChannelCount, out channels);
                hr = output.SetUInt32(GuidKeys.ChannelCount, channels);

                if (channels > 2)
                {
                    UInt32 channelMask = 0;
                    // The mask is copied only when there are more than two channels and the getter
                    // returns exactly 0.
                    if (input.GetUInt32(GuidKeys.ChannelMask, out channelMask) == 0)
                    {
                        hr = output.SetUInt32(GuidKeys.ChannelMask, channelMask);
                    }
                }

                //Bitrate
                if ((Session.Audio.Kind != TargetKind.Flac) && (Session.Audio.Kind != TargetKind.Alac))
                {
                    if (Session.Audio.Kind == TargetKind.Mp3)
                    {
                        // The clamp writes back into Session.Audio.Bitrate, so it persists for
                        // later uses of that setting. Mono is capped at 256000, and any other
                        // channel count is raised to at least 128000.
                        if (channels == 1)
                        {
                            if (Session.Audio.Bitrate > 256000)
                            {
                                Session.Audio.Bitrate = 256000;
                            }
                        }
                        else
                        {
                            //Minimum value for MP3 is 128kbps
                            if (Session.Audio.Bitrate < 128000)
                            {
                                Session.Audio.Bitrate = 128000;
                            }
                        }
                    }

                    // The attribute takes bytes per second, so the bit rate is divided by 8. For
                    // example, 192000 gives 24000, and integer division drops any remainder.
                    hr = output.SetUInt32(GuidKeys.AverageBytesPerSecond, Session.Audio.Bitrate / 8);
                }

                // PayloadType is set to 1 only for AAC, only when IsSpecialFormat holds for the
                // settings, and only when OsLevel is at least 3.
                if ((Session.Audio.Kind == TargetKind.Aac) && CaptureUtil.IsSpecialFormat(Session.Settings) && (int)DeviceProfile.OsLevel >= 3)
                {
                    hr = output.SetUInt32(GuidKeys.PayloadType, 1);
                }

                // The output type must be set before the input type. SetInputType below runs only
                // if this call succeeds.
                hr = sink.SetOutputType(0, mediaType, 0);
                if (hr >= 0)
                {
                    // The type read back from the transform is what the caller receives. It can
                    // differ from mediaType, which is released in the finally block.
                    hr = sink.GetOutputCurrentType(0, out outputType);
                    if (hr < 0)
                    {
                        DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[] { 93, 10, 13, 93, 60, 38, 126, 33, 124, 42, 39, 36, 9, 41, 92, 34, 60, 62, 125, 123, 63, 41, 92, 94, 93, 96, 32, 95, 91, 39, 126, 58, 58, 34, 63, 91, 41, 9, 10 }) + ErrorFormatter.FormatResult(hr));
                    }
                }
                else if (hr < 0)
                {
                    // Reached only when SetOutputType failed, so the input type is never applied
                    // in that case.
                    DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[] { 93, 10, 13, 94, 95, 38, 126, 33, 124, 42, 39, 36, 9, 41, 92, 34, 60, 62, 125, 123, 63, 41, 92, 94, 93, 96, 32, 95, 91, 39, 126, 58, 58, 34, 63, 91, 41, 9, 10 }) + ErrorFormatter.FormatResult(hr));
                }

                if (hr >= 0)
                {
                    hr = sink.SetInputType(0, inputType, 0);//输入配置
                    if (hr < 0)
                    {
                        DiagnosticLog.WriteLog(BorderFlags.Error, ByteText.Decode(new byte[] { 93, 10, 13, 94, 95, 38, 126, 33, 124, 94, 36, 123, 10, 42, 126, 33, 125, 62, 41, 36, 10, 38, 124, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 36, 91, 10 }) + ErrorFormatter.FormatResult(hr));
                        // The full input media type is dumped only when the Error bit is set in
                        // DeviceProfile.Mode.
                        if ((DeviceProfile.Mode & BorderFlags.Error) == BorderFlags.Error)
                        {
                            LogMediaType(inputType, ByteText.Decode(new byte[] { 93, 10, 13, 10 }));
                        }
                    }
                }

                // The result is from SetInputType when the output step succeeded, and otherwise
                // from the failing output call.
                return hr;
            }
            finally
            {
                if (mediaType != System.IntPtr.Zero)
                {
                    // Frees only the locally created media type; outputType is a separate
                    // reference owned by the caller.
                    System.Runtime.InteropServices.Marshal.Release(mediaType);
                }
            }
        }
	}
}
