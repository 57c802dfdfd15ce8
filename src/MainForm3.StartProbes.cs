/*
 * Probes video encoder classes by creating each one as a COM object, configuring it and briefly
 * starting it. It also samples counters on a worker, checks the registry for a device, and handles
 * the file context menu and file drag and drop. Every probe follows the same order: create the
 * class, call EnablePolicy, query the codec interface, build and set the output media type, build
 * and set the input media type, send the start messages and then the stop messages. Each probe
 * holds its COM references in IntPtr locals that its finally block releases. The menu and drop
 * handlers share one extension test, applied to the registered groups and to dropped paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm3 : Form
    {
        //------------------------------

        /// <summary>
        /// 動作環境を判定する。
        /// </summary>
        /// <returns>判定結果(true/false)</returns>
        private bool TryStartCapture()
        {
            // Tests one fixed encoder class with 720×480 NV12 input and H264 output. It returns
            // true only when creation, the B-picture count, both media types and the two start
            // messages all return 0. All four pointers start at IntPtr.Zero, so on an early return
            // the finally block releases only what was obtained. Nothing from the probe outlives
            // the call.
            int result = 0;
            IntPtr transformPtr = IntPtr.Zero;
            IntPtr attributesPtr = IntPtr.Zero;
            IntPtr inputTypePtr = IntPtr.Zero;
            IntPtr outputTypePtr = IntPtr.Zero;
            try
            {
                // Any nonzero creation result counts as failure and ends the probe with false.
                result = ComHelpers.CreateClassFactoryInstance(IntPtr.Zero, EncoderGuidSet.AmdH264Encoder, out transformPtr);
                if (result != 0)
                {
                    // The failure message is two ByteText.lot pieces around result, which is
                    // formatted with a third ByteText.lot format string. Every failure log in this
                    // file is built the same way.
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 93, 35, 41, 41, 40, 33, 58, 94, 36, 95, 95, 38, 124, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 13, 91, 13 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }

                // EnablePolicy gets the raw pointer before it is wrapped or used for anything
                // else. Its return value is not read.
                ComHelpers.EnablePolicy(transformPtr);
                FrameSink transform = new FrameSink(transformPtr);

                // attributesPtr is a second reference from the same object, so finally releases it
                // separately from transformPtr.
                ComInterop.QueryInterface(transformPtr, CoreGuids.CodecApiInterface, out attributesPtr);
                AttributeSet attributes = new AttributeSet(attributesPtr);
                PropVariant value;

                // A single PropVariant tagged as a 32-bit unsigned value carries the setting and
                // is passed by ref.
                value = new PropVariant();
                value.VarType = PropertyType.UInt32;
                value.UIntValue = 2u;
                // Here a rejected B-picture count stops the probe before any media type is made.
                // The typed probe sends the same setting but ignores its result.
                result = attributes.SetValue(AttributeKeys.DefaultBPictureCount, ref value);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 13, 32, 95, 60, 124, 13, 35, 39, 38, 125, 13, 58, 94, 38, 95, 91, 40, 124, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 13, 91, 13 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }

                // 出力のメディアタイプを設定する。
                result = FactoryProvider.CreateMediaType(out outputTypePtr);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 123, 36, 125, 42, 92, 13, 60, 34, 39, 93, 39, 34, 96, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 13, 91, 13 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }
                // The output type is 720×480 at 30000/1001 frames per second (about 29.97), pixel
                // ratio 40:30, average bitrate 2000000, subtype H264 and Profile 77. The input
                // type below repeats the size, rate, ratio and bitrate, so the two blocks have to
                // be edited together to stay matched.
                PropertyBag outputType = new PropertyBag(outputTypePtr);
                outputType.SetGuid(GuidKeys.MajorType, SubtypeIds.Video);
                // SetSize and SetRatio take the raw pointer, while the other setters go through
                // the PropertyBag wrapper. Both write to the same media type object.
                MediaAttributeHelper.SetSize(outputTypePtr, GuidKeys.FrameSize, 720u, 480u);
                MediaAttributeHelper.SetRatio(outputTypePtr, GuidKeys.FrameRate, 30000u, 1001u);
                MediaAttributeHelper.SetRatio(outputTypePtr, GuidKeys.PixelAspectRatio, 40u, 30u);
                outputType.SetUInt32(GuidKeys.InterlaceMode, 2u);
                outputType.SetUInt32(GuidKeys.AverageBitrate, 2000000u);
                outputType.SetGuid(GuidKeys.Subtype, SubtypeIds.H264);
                outputType.SetUInt32(GuidKeys.Profile, 77u);

                // The output type is set on stream 0 with flags 0 before any input type exists.
                // All four probes keep this output-then-input order.
                result = transform.SetOutputType(0u, outputTypePtr, 0u);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 32, 40, 34, 60, 62, 37, 123, 125, 42, 91, 59, 125, 13, 13, 95, 58, 37, 126, 124, 59, 62, 63, 35, 9, 9, 96, 9, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }

                // 入力のメディアタイプを設定する。
                result = FactoryProvider.CreateMediaType(out inputTypePtr);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 93, 35, 41, 41, 92, 34, 60, 62, 95, 34, 9, 9, 92, 95, 58, 94, 33, 35, 37, 38, 126, 93, 93, 10, 33, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }
                // The input describes uncompressed NV12 frames at the output's size, rate and
                // ratio. The stride and sample size below are derived from that size.
                PropertyBag inputType = new PropertyBag(inputTypePtr);
                inputType.SetGuid(GuidKeys.MajorType, SubtypeIds.Video);
                inputType.SetGuid(GuidKeys.Subtype, SubtypeIds.Nv12);
                MediaAttributeHelper.SetSize(inputTypePtr, GuidKeys.FrameSize, 720u, 480u);
                MediaAttributeHelper.SetRatio(inputTypePtr, GuidKeys.FrameRate, 30000u, 1001u);
                MediaAttributeHelper.SetRatio(inputTypePtr, GuidKeys.PixelAspectRatio, 40u, 30u);
                inputType.SetUInt32(GuidKeys.InterlaceMode, 2u);
                inputType.SetUInt32(GuidKeys.AverageBitrate, 2000000u);
                // Set to the frame width, 720, so it must track the width passed to SetSize.
                inputType.SetUInt32(GuidKeys.DefaultStride, 720u);
                // FixedSizeSamples and AllSamplesIndependent are both 1, so with SampleSize each
                // sample is declared as one whole frame of constant length.
                inputType.SetUInt32(GuidKeys.FixedSizeSamples, 1u);
                inputType.SetUInt32(GuidKeys.AllSamplesIndependent, 1u);
                // 518400 equals 720 × 480 × 3 / 2, derived from the frame size set above. It must
                // change together with the size and the 720 written to DefaultStride.
                inputType.SetUInt32(GuidKeys.SampleSize, 518400u);
                // VideoNominalRange is written as 0 and is the last attribute set before
                // SetInputType.
                inputType.SetUInt32(GuidKeys.VideoNominalRange, 0u);

                result = transform.SetInputType(0u, inputTypePtr, 0u);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 63, 126, 60, 60, 96, 39, 36, 9, 32, 125, 33, 93, 96, 32, 95, 91, 39, 126, 58, 58, 34, 63, 91, 10, 125, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }

                // 画像転送を開始する。
                result = transform.ProcessMessage(TransformMessage.NotifyBeginStreaming, IntPtr.Zero);
                // NotifyStartOfStream is sent only when NotifyBeginStreaming returned 0. So result
                // holds the first failing start code, or 0 when both succeeded.
                if (result == 0) result = transform.ProcessMessage(TransformMessage.NotifyStartOfStream, IntPtr.Zero);
                // The end, drain and flush messages are sent on every path that reaches here, even
                // after a failed start, and their results are discarded. The outcome rests only on
                // the two start messages: for example, begin 0, start 0 and flush nonzero still
                // returns true.
                transform.ProcessMessage(TransformMessage.NotifyEndStreaming, IntPtr.Zero);
                transform.ProcessMessage(TransformMessage.CommandDrain, IntPtr.Zero);
                transform.ProcessMessage(TransformMessage.CommandFlush, IntPtr.Zero);
                if (result == 0)
                {
                    return true;
                }
                return false;
            }
            finally
            {
                // Release runs in the order input type, output type, attributes, transform, each
                // only if the pointer is nonzero. If SetOutputType fails, inputTypePtr is still
                // Zero and is skipped.
                if (inputTypePtr != IntPtr.Zero) Marshal.Release(inputTypePtr);
                if (outputTypePtr != IntPtr.Zero) Marshal.Release(outputTypePtr);
                if (attributesPtr != IntPtr.Zero) Marshal.Release(attributesPtr);
                if (transformPtr != IntPtr.Zero) Marshal.Release(transformPtr);
            }
        }

        /// <summary>
        /// 入力のメディアタイプを設定し直して画像転送を開始する。
        /// </summary>
        /// <param name="sink">変換器(nullの場合は新規に生成する)</param>
        /// <param name="started">結果(true/false)</param>
        private void TryRestartCapture(FrameSink sink, out bool started)
        {
            // Rebuilds the input type on a transform and restarts it, reporting through the out
            // parameter instead of a return value. With a caller-supplied sink, only a new input
            // type is built and set. With null, a different encoder class is created and given an
            // HEVC output type first, without any codec setting. started becomes true only if both
            // start messages return 0 and DeviceProfile.Entries.Driver.StartConfirmed is true
            // afterwards.
            int result = 0;
            IntPtr transformPtr = IntPtr.Zero;
            IntPtr attributesPtr = IntPtr.Zero;
            IntPtr inputTypePtr = IntPtr.Zero;
            IntPtr outputTypePtr = IntPtr.Zero;
            // started is set to false before the try, so every early return reports failure to the
            // caller.
            started = false;
            try
            {
                // StartConfirmed is cleared before anything is sent, so a true left over from an
                // earlier attempt cannot make this one succeed. Only a value set again during the
                // calls below counts.
                DeviceProfile.Entries.Driver.StartConfirmed = false;
                // When the caller passes a sink, transformPtr stays Zero and finally does not
                // release the caller's object. Only references made here are released.
                if (sink == null)
                {
                    result = ComHelpers.CreateClassFactoryInstance(IntPtr.Zero, EncoderGuidSet.AmdH265Encoder, out transformPtr);
                    if (result != 0)
                    {
                        DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 93, 35, 41, 41, 40, 33, 58, 94, 36, 95, 95, 38, 124, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 13, 91, 13 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                        return;
                    }

                    ComHelpers.EnablePolicy(transformPtr);
                    // The new FrameSink goes into the parameter, which is a local copy, so the
                    // caller never receives it. Its pointer is released in finally when the method
                    // ends.
                    sink = new FrameSink(transformPtr);

                    // The codec interface is queried and wrapped, but no value is set through it.
                    // attributesPtr is still released in finally.
                    ComInterop.QueryInterface(transformPtr, CoreGuids.CodecApiInterface, out attributesPtr);
                    new AttributeSet(attributesPtr);

                    // 出力のメディアタイプを設定する。
                    result = FactoryProvider.CreateMediaType(out outputTypePtr);
                    if (result != 0)
                    {
                        DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 123, 36, 125, 42, 92, 13, 60, 34, 39, 93, 39, 34, 96, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 13, 91, 13 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                        return;
                    }
                    PropertyBag outputType = new PropertyBag(outputTypePtr);
                    outputType.SetGuid(GuidKeys.MajorType, SubtypeIds.Video);
                    MediaAttributeHelper.SetSize(outputTypePtr, GuidKeys.FrameSize, 720u, 480u);
                    MediaAttributeHelper.SetRatio(outputTypePtr, GuidKeys.FrameRate, 30000u, 1001u);
                    MediaAttributeHelper.SetRatio(outputTypePtr, GuidKeys.PixelAspectRatio, 40u, 30u);
                    outputType.SetUInt32(GuidKeys.InterlaceMode, 2u);
                    outputType.SetUInt32(GuidKeys.AverageBitrate, 2000000u);
                    // This path uses a different subtype and a value of 1 for Profile, unlike the
                    // first method's H264 and 77.
                    outputType.SetGuid(GuidKeys.Subtype, SubtypeIds.Hevc);
                    // Profile 1 is paired with the Hevc subtype here, as in the typed and sized
                    // probes when kind is not vim.
                    outputType.SetUInt32(GuidKeys.Profile, 1u);

                    // This output type is set only on an encoder created here. A caller-supplied
                    // sink keeps whatever output type it already has.
                    result = sink.SetOutputType(0u, outputTypePtr, 0u);
                    if (result != 0)
                    {
                        DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 32, 40, 34, 60, 62, 37, 123, 125, 42, 91, 59, 125, 13, 13, 95, 58, 37, 126, 124, 59, 62, 63, 35, 9, 9, 96, 9, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                        return;
                    }
                }

                // 入力のメディアタイプを設定する。
                result = FactoryProvider.CreateMediaType(out inputTypePtr);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 93, 35, 41, 41, 92, 34, 60, 62, 95, 34, 9, 9, 92, 95, 58, 94, 33, 35, 37, 38, 126, 93, 93, 10, 33, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return;
                }
                // The input type is the same as in TryStartCapture. For a caller-supplied sink it
                // is the only type set, so it must fit that sink's existing output type.
                PropertyBag inputType = new PropertyBag(inputTypePtr);
                inputType.SetGuid(GuidKeys.MajorType, SubtypeIds.Video);
                inputType.SetGuid(GuidKeys.Subtype, SubtypeIds.Nv12);
                MediaAttributeHelper.SetSize(inputTypePtr, GuidKeys.FrameSize, 720u, 480u);
                MediaAttributeHelper.SetRatio(inputTypePtr, GuidKeys.FrameRate, 30000u, 1001u);
                MediaAttributeHelper.SetRatio(inputTypePtr, GuidKeys.PixelAspectRatio, 40u, 30u);
                inputType.SetUInt32(GuidKeys.InterlaceMode, 2u);
                inputType.SetUInt32(GuidKeys.AverageBitrate, 2000000u);
                inputType.SetUInt32(GuidKeys.DefaultStride, 720u);
                inputType.SetUInt32(GuidKeys.FixedSizeSamples, 1u);
                inputType.SetUInt32(GuidKeys.AllSamplesIndependent, 1u);
                // In NV12, 518400 splits into a 720×480 luma plane of 345600 bytes plus a
                // 172800-byte interleaved chroma plane at half height.
                inputType.SetUInt32(GuidKeys.SampleSize, 518400u);
                inputType.SetUInt32(GuidKeys.VideoNominalRange, 0u);

                result = sink.SetInputType(0u, inputTypePtr, 0u);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 63, 126, 60, 60, 96, 39, 36, 9, 32, 125, 33, 93, 96, 32, 95, 91, 39, 126, 58, 58, 34, 63, 91, 10, 125, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return;
                }

                // 画像転送を開始する。
                result = sink.ProcessMessage(TransformMessage.NotifyBeginStreaming, IntPtr.Zero);
                // The same start rule applies: the start-of-stream message is sent only after a
                // zero from begin-streaming.
                if (result == 0) result = sink.ProcessMessage(TransformMessage.NotifyStartOfStream, IntPtr.Zero);
                sink.ProcessMessage(TransformMessage.NotifyEndStreaming, IntPtr.Zero);
                sink.ProcessMessage(TransformMessage.CommandDrain, IntPtr.Zero);
                sink.ProcessMessage(TransformMessage.CommandFlush, IntPtr.Zero);
                // Both conditions must hold. For example, when both start messages return 0 but
                // nothing set StartConfirmed, started stays false.
                if (result == 0 && DeviceProfile.Entries.Driver.StartConfirmed)
                {
                    started = true;
                }
            }
            finally
            {
                // transformPtr is nonzero only when this call created the encoder. A caller's sink
                // is never released here.
                if (inputTypePtr != IntPtr.Zero) Marshal.Release(inputTypePtr);
                if (outputTypePtr != IntPtr.Zero) Marshal.Release(outputTypePtr);
                if (attributesPtr != IntPtr.Zero) Marshal.Release(attributesPtr);
                if (transformPtr != IntPtr.Zero) Marshal.Release(transformPtr);
            }
        }

        /// <summary>
        /// 種別を指定して画像転送を開始する。
        /// </summary>
        /// <returns>結果(true/false)</returns>
        private bool TryStartTypedCapture(EditorStyle kind)
        {
            // Tests an encoder class chosen by kind at 1280×720. Compared with TryStartCapture, it
            // sends three codec settings whose results are ignored and logs before each major
            // step. Success also requires the shared DeviceProfile.Entries.Driver.tbs field to be
            // nonzero.
            int result = 0;
            IntPtr transformPtr = IntPtr.Zero;
            IntPtr attributesPtr = IntPtr.Zero;
            IntPtr inputTypePtr = IntPtr.Zero;
            IntPtr outputTypePtr = IntPtr.Zero;
            // Both PropVariants are made and tagged before the try. value is reused for two 32-bit
            // settings by changing only UIntValue, while packedValue carries a 64-bit value.
            PropVariant value;
            value = new PropVariant();
            value.VarType = PropertyType.UInt32;
            PropVariant packedValue;
            packedValue = new PropVariant();
            packedValue.VarType = PropertyType.UInt64;
            try
            {
                // The opening log entry is paired with the closing one in finally, which is
                // written on every exit: early returns, success and exceptions.
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 33, 95, 125, 37, 40, 126, 9, 94, 63, 95, 9, 39, 126, 33, 59, 94, 36, 35, 41, 37, 126, 58, 9, 59, 13, 36, 10, 41, 38, 60, 94, 37, 36, 10 }));

                // Only EditorStyle.vim selects IntelH264Encoder. Every other kind value selects
                // IntelH265Encoder.
                if (kind == EditorStyle.vim)
                {
                    result = ComHelpers.CreateClassFactoryInstance(IntPtr.Zero, EncoderGuidSet.IntelH264Encoder, out transformPtr);
                }
                else
                {
                    result = ComHelpers.CreateClassFactoryInstance(IntPtr.Zero, EncoderGuidSet.IntelH265Encoder, out transformPtr);
                }
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 93, 35, 41, 41, 40, 33, 58, 94, 36, 95, 95, 38, 124, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 13, 91, 13 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }

                ComHelpers.EnablePolicy(transformPtr);
                FrameSink transform = new FrameSink(transformPtr);

                ComInterop.QueryInterface(transformPtr, CoreGuids.CodecApiInterface, out attributesPtr);
                AttributeSet attributes = new AttributeSet(attributesPtr);
                // The SetValue results for these three settings are discarded, so the probe goes
                // on whether or not the encoder accepts them.
                value.UIntValue = 2u;
                attributes.SetValue(AttributeKeys.DefaultBPictureCount, ref value);
                // The same PropVariant is reused: 3 replaces the 2 that was passed for the
                // B-picture count.
                value.UIntValue = 3u;
                attributes.SetValue(AttributeKeys.EncoderProperty01, ref value);
                PackedValue packed;
                packed = new PackedValue();
                // The three fields are packed into one value through PackedValue.Value and sent as a single
                // attribute of the type set on packedValue.
                packed.First = 20;
                packed.Second = 18;
                packed.Third = 15;
                // ULongValue receives the combined result of PackedValue.Value, and packedValue
                // was tagged UInt64 before the try, so the tag matches the field written.
                packedValue.ULongValue = packed.Value;
                attributes.SetValue(AttributeKeys.EncoderProperty09, ref packedValue);

                // 出力のメディアタイプを設定する。
                result = FactoryProvider.CreateMediaType(out outputTypePtr);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 123, 36, 125, 42, 92, 13, 60, 34, 39, 93, 39, 34, 96, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 13, 91, 13 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }
                // One PropertyBag variable serves both media types. It wraps the output type here
                // and is reassigned to the input type further down.
                PropertyBag mediaType = new PropertyBag(outputTypePtr);
                mediaType.SetGuid(GuidKeys.MajorType, SubtypeIds.Video);
                // The 1280×720 size here must equal the input frame size below, which also fixes
                // DefaultStride at 1280 and SampleSize at 1382400.
                MediaAttributeHelper.SetSize(outputTypePtr, GuidKeys.FrameSize, 1280u, 720u);
                MediaAttributeHelper.SetRatio(outputTypePtr, GuidKeys.FrameRate, 30000u, 1001u);
                MediaAttributeHelper.SetRatio(outputTypePtr, GuidKeys.PixelAspectRatio, 40u, 30u);
                mediaType.SetUInt32(GuidKeys.InterlaceMode, 2u);
                mediaType.SetUInt32(GuidKeys.AverageBitrate, 2000000u);
                // The choice of subtype and Profile value must follow the same kind test used to pick
                // the class at creation.
                if (kind == EditorStyle.vim)
                {
                    mediaType.SetGuid(GuidKeys.Subtype, SubtypeIds.H264);
                    mediaType.SetUInt32(GuidKeys.Profile, 77u);
                }
                else
                {
                    mediaType.SetGuid(GuidKeys.Subtype, SubtypeIds.Hevc);
                    mediaType.SetUInt32(GuidKeys.Profile, 1u);
                }

                // This log entry comes just before SetOutputType, so the log shows whether the
                // call was reached even when it then fails.
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 32, 40, 34, 60, 62, 37, 123, 125, 42, 96, 60, 94, 37, 36, 10 }));
                result = transform.SetOutputType(0u, outputTypePtr, 0u);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 32, 40, 34, 60, 62, 37, 123, 125, 42, 91, 59, 125, 13, 13, 95, 58, 37, 126, 124, 59, 62, 63, 35, 9, 9, 96, 9, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }

                // 入力のメディアタイプを設定する。
                result = FactoryProvider.CreateMediaType(out inputTypePtr);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 93, 35, 41, 41, 92, 34, 60, 62, 95, 34, 9, 9, 92, 95, 58, 94, 33, 35, 37, 38, 126, 93, 93, 10, 33, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }
                // mediaType now wraps inputTypePtr. The earlier wrapper is no longer used, and
                // outputTypePtr is still released in finally.
                mediaType = new PropertyBag(inputTypePtr);
                mediaType.SetGuid(GuidKeys.MajorType, SubtypeIds.Video);
                mediaType.SetGuid(GuidKeys.Subtype, SubtypeIds.Nv12);
                MediaAttributeHelper.SetSize(inputTypePtr, GuidKeys.FrameSize, 1280u, 720u);
                MediaAttributeHelper.SetRatio(inputTypePtr, GuidKeys.FrameRate, 30000u, 1001u);
                MediaAttributeHelper.SetRatio(inputTypePtr, GuidKeys.PixelAspectRatio, 40u, 30u);
                mediaType.SetUInt32(GuidKeys.InterlaceMode, 2u);
                mediaType.SetUInt32(GuidKeys.AverageBitrate, 2000000u);
                // For NV12, the stride equals the width because each luma row is one byte per
                // pixel: 1280.
                mediaType.SetUInt32(GuidKeys.DefaultStride, 1280u);
                mediaType.SetUInt32(GuidKeys.FixedSizeSamples, 1u);
                mediaType.SetUInt32(GuidKeys.AllSamplesIndependent, 1u);
                // 1382400 = 1280 × 720 × 3 / 2. Keep it in step with the 1280 × 720 size and the
                // 1280 written to DefaultStride.
                mediaType.SetUInt32(GuidKeys.SampleSize, 1382400u);
                mediaType.SetUInt32(GuidKeys.VideoNominalRange, 0u);

                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 63, 126, 60, 60, 96, 39, 36, 9, 126, 62, 60, 94, 37 }));
                result = transform.SetInputType(0u, inputTypePtr, 0u);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 63, 126, 60, 60, 96, 39, 36, 9, 32, 125, 33, 93, 96, 32, 95, 91, 39, 126, 58, 58, 34, 63, 91, 10, 125, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }

                // 画像転送を開始する。
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 96, 38, 95, 44, 37, 40, 94, 60, 59, 38, 34, 95, 42, 92, 96, 60, 124, 39, 91, 41, 126, 62, 60, 10 }));
                // Same message order as the other probes: the second start message depends on the
                // first, and the three closing messages are always sent and ignored.
                result = transform.ProcessMessage(TransformMessage.NotifyBeginStreaming, IntPtr.Zero);
                if (result == 0) result = transform.ProcessMessage(TransformMessage.NotifyStartOfStream, IntPtr.Zero);
                transform.ProcessMessage(TransformMessage.NotifyEndStreaming, IntPtr.Zero);
                transform.ProcessMessage(TransformMessage.CommandDrain, IntPtr.Zero);
                transform.ProcessMessage(TransformMessage.CommandFlush, IntPtr.Zero);

                // The return value depends on both result and this shared field. A failed start
                // call returns false, and a successful one returns false if the field is zero.
                if (result == 0 && DeviceProfile.Entries.Driver.tbs != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                // Releases follow the same guarded order as the other probes, before the closing
                // log entry.
                if (inputTypePtr != IntPtr.Zero) Marshal.Release(inputTypePtr);
                if (outputTypePtr != IntPtr.Zero) Marshal.Release(outputTypePtr);
                if (attributesPtr != IntPtr.Zero) Marshal.Release(attributesPtr);
                if (transformPtr != IntPtr.Zero) Marshal.Release(transformPtr);
                // Written after the releases, this entry appears last on every path, including the
                // returns inside the try.
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 33, 95, 125, 37, 40, 126, 9, 94, 63, 95, 9, 39, 126, 33, 59, 94, 36, 35, 41, 37, 126, 58, 9, 59, 13, 36, 10, 41, 39, 94, 59, 38, 63, 10 }));
            }
        }

        /// <summary>
        /// 種別と設定値を指定して画像転送を開始する。
        /// </summary>
        /// <returns>結果(true/false)</returns>
        private bool TryStartSizedCapture(EditorStyle kind, uint size)
        {
            // Same creation, media types and start rule as TryStartTypedCapture at 1280×720. The
            // only codec setting is the caller's size, written to AttributeKeys.cmd. The size also
            // appears in the opening log entry.
            int result = 0;
            IntPtr transformPtr = IntPtr.Zero;
            IntPtr attributesPtr = IntPtr.Zero;
            IntPtr inputTypePtr = IntPtr.Zero;
            IntPtr outputTypePtr = IntPtr.Zero;
            PropVariant value;
            value = new PropVariant();
            value.VarType = PropertyType.UInt32;
            try
            {
                // size.ToString() is inserted between two ByteText.lot pieces. For example, a size
                // of 8 puts the text 8 between them.
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 33, 95, 125, 37, 40, 126, 125, 94, 126, 94, 95, 125, 10 }) + size.ToString() + ByteText.lot(new byte[] { 94, 93 }));

                if (kind == EditorStyle.vim)
                {
                    result = ComHelpers.CreateClassFactoryInstance(IntPtr.Zero, EncoderGuidSet.IntelH264Encoder, out transformPtr);
                }
                else
                {
                    result = ComHelpers.CreateClassFactoryInstance(IntPtr.Zero, EncoderGuidSet.IntelH265Encoder, out transformPtr);
                }
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 93, 35, 41, 41, 40, 33, 58, 94, 36, 95, 95, 38, 124, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 13, 91, 13 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }

                ComHelpers.EnablePolicy(transformPtr);
                FrameSink transform = new FrameSink(transformPtr);

                ComInterop.QueryInterface(transformPtr, CoreGuids.CodecApiInterface, out attributesPtr);
                AttributeSet attributes = new AttributeSet(attributesPtr);
                // size goes through unchanged as a 32-bit unsigned value. Any uint, 0 included, is
                // sent.
                value.UIntValue = size;
                // result is reassigned by CreateMediaType on the next step, so a rejected size
                // does not end the probe on its own.
                result = attributes.SetValue(AttributeKeys.cmd, ref value);

                // 出力のメディアタイプを設定する。
                result = FactoryProvider.CreateMediaType(out outputTypePtr);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 123, 36, 125, 42, 92, 13, 60, 34, 39, 93, 39, 34, 96, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 13, 91, 13 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }
                // The output block matches the typed probe's: 1280×720, 30000/1001, 40:30, bitrate
                // 2000000, with the subtype and Profile chosen by the same vim test.
                PropertyBag mediaType = new PropertyBag(outputTypePtr);
                mediaType.SetGuid(GuidKeys.MajorType, SubtypeIds.Video);
                MediaAttributeHelper.SetSize(outputTypePtr, GuidKeys.FrameSize, 1280u, 720u);
                MediaAttributeHelper.SetRatio(outputTypePtr, GuidKeys.FrameRate, 30000u, 1001u);
                MediaAttributeHelper.SetRatio(outputTypePtr, GuidKeys.PixelAspectRatio, 40u, 30u);
                mediaType.SetUInt32(GuidKeys.InterlaceMode, 2u);
                mediaType.SetUInt32(GuidKeys.AverageBitrate, 2000000u);
                if (kind == EditorStyle.vim)
                {
                    mediaType.SetGuid(GuidKeys.Subtype, SubtypeIds.H264);
                    mediaType.SetUInt32(GuidKeys.Profile, 77u);
                }
                else
                {
                    mediaType.SetGuid(GuidKeys.Subtype, SubtypeIds.Hevc);
                    mediaType.SetUInt32(GuidKeys.Profile, 1u);
                }

                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 32, 40, 34, 60, 62, 37, 123, 125, 42, 96, 60, 94, 37, 36, 10 }));
                result = transform.SetOutputType(0u, outputTypePtr, 0u);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 32, 40, 34, 60, 62, 37, 123, 125, 42, 91, 59, 125, 13, 13, 95, 58, 37, 126, 124, 59, 62, 63, 35, 9, 9, 96, 9, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }

                // 入力のメディアタイプを設定する。
                result = FactoryProvider.CreateMediaType(out inputTypePtr);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 93, 35, 41, 41, 92, 34, 60, 62, 95, 34, 9, 9, 92, 95, 58, 94, 33, 35, 37, 38, 126, 93, 93, 10, 33, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }
                mediaType = new PropertyBag(inputTypePtr);
                mediaType.SetGuid(GuidKeys.MajorType, SubtypeIds.Video);
                mediaType.SetGuid(GuidKeys.Subtype, SubtypeIds.Nv12);
                MediaAttributeHelper.SetSize(inputTypePtr, GuidKeys.FrameSize, 1280u, 720u);
                MediaAttributeHelper.SetRatio(inputTypePtr, GuidKeys.FrameRate, 30000u, 1001u);
                MediaAttributeHelper.SetRatio(inputTypePtr, GuidKeys.PixelAspectRatio, 40u, 30u);
                mediaType.SetUInt32(GuidKeys.InterlaceMode, 2u);
                mediaType.SetUInt32(GuidKeys.AverageBitrate, 2000000u);
                mediaType.SetUInt32(GuidKeys.DefaultStride, 1280u);
                mediaType.SetUInt32(GuidKeys.FixedSizeSamples, 1u);
                mediaType.SetUInt32(GuidKeys.AllSamplesIndependent, 1u);
                mediaType.SetUInt32(GuidKeys.SampleSize, 1382400u);
                mediaType.SetUInt32(GuidKeys.VideoNominalRange, 0u);

                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 63, 126, 60, 60, 96, 39, 36, 9, 126, 62, 60, 94, 37 }));
                result = transform.SetInputType(0u, inputTypePtr, 0u);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 63, 36, 9, 63, 126, 60, 60, 96, 39, 36, 9, 32, 125, 33, 93, 96, 32, 95, 91, 39, 126, 58, 58, 34, 63, 91, 10, 125, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return false;
                }

                // 画像転送を開始する。
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 96, 38, 95, 44, 37, 40, 94, 60, 59, 38, 34, 95, 42, 92, 96, 60, 124, 39, 91, 41, 126, 62, 60, 10 }));
                // The outcome rests on these two start messages and on the tbs field checked
                // below.
                result = transform.ProcessMessage(TransformMessage.NotifyBeginStreaming, IntPtr.Zero);
                if (result == 0) result = transform.ProcessMessage(TransformMessage.NotifyStartOfStream, IntPtr.Zero);
                transform.ProcessMessage(TransformMessage.NotifyEndStreaming, IntPtr.Zero);
                transform.ProcessMessage(TransformMessage.CommandDrain, IntPtr.Zero);
                transform.ProcessMessage(TransformMessage.CommandFlush, IntPtr.Zero);

                // As in the typed variant, the outcome needs a zero result from the start calls
                // and a nonzero shared field.
                if (result == 0 && DeviceProfile.Entries.Driver.tbs != 0)
                {
                    // Reached only when result is 0 and tbs is nonzero. The closing log entry in
                    // finally still runs after this return.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                // Guarded releases in the same order as the other probes. A creation failure
                // leaves all four pointers Zero, so nothing is released.
                if (inputTypePtr != IntPtr.Zero) Marshal.Release(inputTypePtr);
                if (outputTypePtr != IntPtr.Zero) Marshal.Release(outputTypePtr);
                if (attributesPtr != IntPtr.Zero) Marshal.Release(attributesPtr);
                if (transformPtr != IntPtr.Zero) Marshal.Release(transformPtr);
                // The closing log entry differs from the opening one and is written on every exit.
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 33, 95, 125, 37, 40, 126, 125, 94, 126, 94, 95, 62, 126, 60, 58, 13 }));
            }
        }

        /// <summary>
        /// パフォーマンスカウンタ値取得
        /// </summary>
        private void SampleCounters(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs as a DoWork handler and calls NextValue once on each entry in counters,
            // discarding the values. An exception from any counter ends the loop and is swallowed,
            // leaving the later counters unsampled.
            try
            {
                for (int index = 0; index < counters.Count; index++)
                {
                    counters[index].NextValue();
                }
            }
            catch
            {
            }
            // countersReady is set after the try/catch, so it becomes true even when sampling
            // throws. WaitForCounters depends on this to stop waiting.
            countersReady = true;
        }

        /// <summary>
        /// バックグラウンドワーカー実行終了待機
        /// </summary>
        private void WaitForCounters()
        {
            // Returns at once when countersReady is already true. Otherwise it blocks the calling
            // thread in 10 ms sleeps, so SampleCounters must have been started or the loop never
            // ends.
            if (!countersReady)
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                while (!countersReady) System.Threading.Thread.Sleep(10);
                watch.Stop();
            }
        }

        /// <summary>
        /// レジストリ上のデバイス確認
        /// </summary>
        /// <returns>結果(true/false)</returns>
        private bool HasDeviceInRegistry()
        {
            // Opens a fixed key under HKLM read-only and reads a count and a series of indexed
            // path values from it. It returns true once at least one listed path's own key holds
            // targetId in a multi-string value. Any exception is swallowed, and the answer then
            // rests on the paths found before it.
            Microsoft.Win32.RegistryKey rootKey = null;
            Microsoft.Win32.RegistryKey deviceKey = null;
            string devicePath = "";
            string targetId = "";
            int count = 0;
            string[] defaultIds = new string[0];
            List<string> found = new List<string>();
            try
            {
                rootKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(ByteText.lot(new byte[] { 124, 96, 10, 34, 93, 62, 91, 36, 9, 94, 124, 93, 125, 36, 91, 93, 9, 34, 126, 93, 63, 13, 39, 94, 124, 34, 10, 34, 10, 36, 91, 35, 124, 94, 91, 93, 125, 32, 37 }), false);
                if (rootKey != null)
                {
                    // The default for a missing value is -1, which gives no loop passes. If the
                    // value exists but is not a DWORD, the (int) cast throws and the catch leads
                    // to false.
                    count = (int)rootKey.GetValue(ByteText.lot(new byte[] { 124, 34, 13, 36, 13, 32, 40, 91, 59, 124, 63, 35, 95, 42, 91, 60, 60, 34, 35, 35, 93, 38, 126, 63, 10 }), -1);
                    targetId = ByteText.lot(new byte[] { 58, 94, 39, 95, 63, 42, 126, 59, 58, 62, 13, 35, 60 });
                    // The bound is inclusive: a count of 2 reads three values, whose names end in
                    // 0, 1 and 2.
                    for (int index = 0; index <= count; index++)
                    {
                        // A missing indexed value gives "" through the default and is skipped.
                        devicePath = (string)rootKey.GetValue(ByteText.lot(new byte[] { 126, 62, 91, 95, 125, 42, 32, 124, 58, 59, 63, 34, 37, 34, 32, 124, 58, 62, 63, 35, 44 }) + index.ToString(), "");
                        if (devicePath != "")
                        {
                            // The kept text starts one character past the start of the marker's
                            // first match. If the marker is absent, IndexOf gives -1 and -1 + 1 =
                            // 0 keeps the whole string. For example, a marker at index 5 keeps the
                            // text from index 6.
                            devicePath = devicePath.Substring(devicePath.IndexOf(ByteText.lot(new byte[] { 126, 62, 124, 36, 63, 41, 40, 33, 58, 34, 35, 34, 37 })) + 1);
                            // The trimmed text is opened as a path under HKLM read-only. A path
                            // that does not exist gives null and is passed over.
                            deviceKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(devicePath, false);
                            if (deviceKey != null)
                            {
                                // When the value is absent, the default is an empty list and
                                // no id is checked for this key.
                                foreach (string id in (string[])deviceKey.GetValue(ByteText.lot(new byte[] { 124, 94, 36, 123, 95, 42, 92, 96, 59, 62, 35, 95, 125, 38, 91, 93, 59, 94, 38, 36, 10, 40, 92, 96, 61, 94, 91, 123, 93, 39, 126, 35, 58, 34, 38, 123, 95 }), defaultIds))
                                {
                                    // This is an exact, case-sensitive string comparison.
                                    if (id == targetId)
                                    {
                                        // Either way, the scan of this key's ids stops at the
                                        // first match. Contains keeps a single entry when two
                                        // indexes lead to the same path.
                                        if (found.Contains(devicePath)) break;
                                        found.Add(devicePath);
                                        break;
                                    }
                                }
                                // The key is closed and set to null here, so finally closes only a
                                // key left open by an exception.
                                deviceKey.Close();
                                deviceKey = null;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (rootKey != null) rootKey.Close();
                if (deviceKey != null) deviceKey.Close();
            }
            // Only whether found is nonempty matters. The paths themselves are not returned.
            if (found.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// メニュー表示
        /// </summary>
        private void OnMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The wait cursor covers the two calls and the checks. WaitForFileCopy runs before
            // StartRegisterWorker, and both run before the menu state is decided.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            WaitForFileCopy();
            StartRegisterWorker();

            // The whole context menu is disabled while any group's first file has the excluded
            // extension.
            if (HasFilteredFile())
            {
                footerContextMenu.Enabled = false;
            }
            else
            {
                footerContextMenu.Enabled = true;
                // The third item is enabled only with no groups and reportItem unchecked. For
                // example, one loaded group disables it even when reportItem is off.
                if (fileGroups.Count == 0 && !reportItem.Checked)
                {
                    footerThirdItem.Enabled = true;
                }
                else
                {
                    footerThirdItem.Enabled = false;
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// ドラックエンターイベント
        /// </summary>
        private void OnFileDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Copy is offered only when no registered group has the excluded extension and the
            // data holds a file list. Otherwise the effect is None and Windows Forms raises no
            // drop for it.
            if (!HasFilteredFile() && e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// ドロップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFileDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Excluded paths are removed first. A null result means nothing is left, and the
            // method returns before the cursor is changed.
            string[] dropped = FilterFiles((string[])e.Data.GetData(DataFormats.FileDrop, false));
            if (dropped == null) return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            WaitForFileCopy();
            StartRegisterWorker();

            // The lock is held across special-file handling and AddFiles. The returns inside it
            // release the lock as they leave the block.
            lock (syncLock)
            {
                // TryHandleSpecialFiles sees the filtered list first. When it returns true,
                // nothing else is added here.
                if (!TryHandleSpecialFiles(dropped))
                {
                    List<string> files = new List<string>();
                    for (int index = 0; index < dropped.Length; index++)
                    {
                        // Existing files are kept in drop order and directories are expanded. An
                        // entry that is neither is dropped without notice.
                        if (File.Exists(dropped[index]))
                        {
                            files.Add(dropped[index]);
                        }
                        else if (Directory.Exists(dropped[index]))
                        {
                            try
                            {
                                // Only the directory's top level is searched, by a search pattern.
                                // The files found go to AddFiles as found and do not pass through
                                // FilterFiles.
                                string[] found = Directory.GetFiles(dropped[index], ByteText.lot(new byte[] { 94, 9, 36, 91, 33 }), SearchOption.TopDirectoryOnly);
                                for (int j = 0; j < found.Length; j++)
                                {
                                    files.Add(found[j]);
                                }
                            }
                            catch (Exception ex)
                            {
                                // If a directory cannot be listed, the error is shown and the
                                // method returns without adding anything, including files already
                                // collected from earlier entries.
                                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                return;
                            }
                        }
                    }

                    // When every entry was missing or every directory had no match, nothing is
                    // added and only the form cursor is reset.
                    if (files.Count == 0)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }

                    // The collected list is copied to an array for AddFiles, which is called with
                    // "" and null as its other arguments.
                    string[] paths = new string[files.Count];
                    for (int index = 0; index < files.Count; index++)
                    {
                        paths[index] = files[index];
                    }

                    AddFiles(paths, "", null);
                }
            }

            // Both the form and the grid cursors are reset on the normal path.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            fileGrid.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 対象外の拡張子のファイルが登録済みか判定する。
        /// </summary>
        /// <returns>結果(true/false)</returns>
        private bool HasFilteredFile()
        {
            // Checks only the first file of each group, comparing its lowercased extension, and
            // returns true at the first match. Every group must hold at least one file, or
            // Files[0] throws.
            if (fileGroups.Count > 0)
            {
                for (int index = 0; index < fileGroups.Count; index++)
                {
                    if (Path.GetExtension(fileGroups[index].Files[0].SourcePath).ToLower() == ByteText.lot(new byte[] { 94, 38, 13, 35, 9, 39, 9 }))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 対象外の拡張子のファイルを除外する。
        /// </summary>
        /// <returns>結果(String[])</returns>
        private string[] FilterFiles(string[] files)
        {
            // Keeps the paths whose lowercased extension differs from the excluded one, in their
            // original order. The input array must not be null.
            string[] filtered = null;
            List<string> list = new List<string>();
            for (int index = 0; index < files.Length; index++)
            {
                // As in HasFilteredFile, this comparison ignores case.
                if (Path.GetExtension(files[index]).ToLower() != ByteText.lot(new byte[] { 94, 38, 13, 35, 9, 39, 9 }))
                {
                    list.Add(files[index]);
                }
            }
            // When nothing passes, the result is null rather than an empty array, so callers must
            // test for null, as OnFileDrop does.
            if (list.Count > 0)
            {
                filtered = new string[list.Count];
                for (int index = 0; index < list.Count; index++)
                {
                    filtered[index] = list[index];
                }
            }
            return filtered;
        }
    }
}
