/*
 * Probes video encoder components through COM to learn which codec attributes, profiles and
 * formats each one accepts, and sets up an encoder with fixed input and output media types.
 * StartEncoderSession creates an encoder by class ID and reads its capability mask. It then calls
 * QueryMediaCapabilities and ReadExtraCapabilities, which open the codec API interface and collect
 * flag sets, and tries profiles by setting input types on a FrameSink. InitializeEncoder builds
 * the same 1280x720 input type and passes it to ConfigureEncoderOutput, which copies its size,
 * frame rate and aspect ratio into a new output type. DetectSupport asks a device factory whether
 * encoding is supported and available, with TryStartCapture as a fallback. COM pointers are
 * released in finally blocks, so wrappers built on them are valid only inside the method that made
 * them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.IO;

namespace App
{
    public partial class MainForm3 : Form
    {
        /// <summary>
        /// Returns false when the encoder can't be created, when the probes produce no feature
        /// flags, or when the probe media type can't be created; out values filled before that
        /// point keep what they hold. It returns true once the media type exists, even if every
        /// profile is rejected, so callers must read features to learn which profiles worked. The
        /// context argument is touched only when H264EncoderB reports an empty capability mask.
        /// </summary>
        private bool StartEncoderSession(Guid encoderId,DeviceContext context,out ExtendedPropertyFlags properties,out PropertyFlags features,out ExtendedFeatureFlags formats)
        {
            // All pointers start at zero so the finally block releases only what was actually
            // obtained, on every exit path including early returns and exceptions.
            int result = 0;
            IntPtr transform = IntPtr.Zero;
            IntPtr inputPtr = IntPtr.Zero;
            IntPtr outputPtr = IntPtr.Zero;
            IntPtr mediaType = IntPtr.Zero;
            IntPtr library = IntPtr.Zero;
            Capabilities capabilities = 0;
            EditorStyle style = EditorStyle.Standard;
            // The out values are cleared first so any early return reports no capabilities rather
            // than leftover bits.
            properties = 0;
            features = 0;
            formats = 0;
            try
            {
                // Sorts the encoder into a style group: the four H264 IDs map to Standard, the
                // four H265 IDs map to Wide, and any other ID maps to Other. The style is passed
                // on to QueryMediaCapabilities.
                if(encoderId == EncoderGuidSet.H264EncoderA
                || encoderId == EncoderGuidSet.H264EncoderB
                || encoderId == EncoderGuidSet.H264EncoderC
                || encoderId == EncoderGuidSet.H264EncoderD)
                    style = EditorStyle.Standard;
                else if(encoderId == EncoderGuidSet.H265EncoderA
                || encoderId == EncoderGuidSet.H265EncoderB
                || encoderId == EncoderGuidSet.H265EncoderC
                || encoderId == EncoderGuidSet.H265EncoderD)
                    style = EditorStyle.Wide;
                else
                    style = EditorStyle.Other;
                // Log texts are produced at run time by ByteText.Decode; they never affect control
                // flow.
                DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 93, 35, 41, 41, 40, 33, 58, 94, 36, 95, 95, 38, 124, 60, 94, 37, 36, 10}));

                // Success is judged by whether transform came back non-zero, not by result; result
                // is kept only so the failure log can show it.
                result = ComHelpers.CreateClassFactoryInstance(IntPtr.Zero,encoderId,out transform);
                // Only H265EncoderD gets a second attempt, through the overload that takes the
                // encoder category and a name string. Every other ID fails after the single
                // class-ID attempt.
                if(transform == IntPtr.Zero && encoderId == EncoderGuidSet.H265EncoderD)
                    result = ComHelpers.CreateClassFactoryInstance(GuidKeys.EncoderCategory,ByteText.Decode(new byte[]{124, 96, 91, 34, 58, 13, 39, 35, 59, 94, 63, 95, 125, 40, 39, 94, 61, 96, 39, 95, 125, 40, 32, 32, 59, 94, 36, 35, 41, 62, 126, 60, 58, 59, 36, 35, 9, 38, 126, 63, 10}),out transform);
                if(transform == IntPtr.Zero)
                {
                    // The failure log formats result using a decoded format string; the method
                    // then returns false with all out values still zero.
                    DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 93, 35, 41, 41, 40, 33, 58, 94, 36, 95, 95, 38, 124, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 13, 91, 13}) + result.ToString(ByteText.Decode(new byte[]{126, 10})) + ByteText.Decode(new byte[]{94, 93}));
                    return false;
                }
                // The sink wraps the raw transform pointer without taking its own reference in the
                // shown code, and the transform is released in finally. The sink must therefore
                // not outlive this method.
                FrameSink sink = new FrameSink(transform);

                DiagnosticLog.WriteLog(BorderFlags.Debug,ByteText.Decode(new byte[]{124, 34, 92, 94, 9, 34, 126, 60, 59, 62, 36, 35, 95, 39, 38, 60, 94, 37, 36, 10}));
                // EnablePolicy runs before the capability mask is read and before any attributes
                // are probed.
                ComHelpers.EnablePolicy(transform);
                DiagnosticLog.WriteLog(BorderFlags.Debug,ByteText.Decode(new byte[]{124, 34, 92, 94, 9, 34, 126, 60, 59, 62, 36, 35, 95, 39, 40, 94, 58, 13}));

                DiagnosticLog.WriteLog(BorderFlags.Debug,ByteText.Decode(new byte[]{9, 59, 33, 95, 125, 37, 40, 126, 124, 34, 92, 94, 9, 62, 91, 37, 125, 38, 10, 34, 95, 42, 126, 13, 60, 96, 36, 36, 93, 42, 96, 60, 94, 37, 36, 10}));
                // The capability mask is converted to UInt32 only so it can be logged. Its one
                // decision use follows below.
                capabilities = ComHelpers.GetCapabilities(transform);
                DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 62, 63, 36, 58, 33, 40, 34, 60, 96, 37, 95, 44, 41, 32, 33, 123, 33}) + Convert.ToUInt32(capabilities).ToString(ByteText.Decode(new byte[]{126, 10})));

                // An H264EncoderB instance that reports a zero mask makes the method turn the GPU
                // off: it sets the global DeviceProfile flag and calls DisableGpu on the options
                // passed in. Probing continues afterwards rather than returning.
                if(encoderId == EncoderGuidSet.H264EncoderB
                && (int)capabilities == 0)
                {
                    DeviceProfile.Entries.GpuDisabled = true;
                    DisableGpu(ref context.Options);
                }

                // Features can only become non-zero here if the encoder supports EncoderProperty01
                // or EncoderProperty09, because only those trigger the readers that set feature
                // bits. An encoder supporting neither is rejected before its formats or profiles
                // are checked.
                QueryMediaCapabilities(transform,style,out properties,out features);
                if(features == 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{125, 96, 13, 36, 93, 37, 126, 59, 93, 96, 36, 95, 44, 42, 96, 10, 60, 59, 39, 36, 10, 41, 92, 61, 60, 124, 39, 95, 125, 38, 96, 60, 10}));
                    return false;
                }
                // The format flags are gathered through a second codec API query that is separate
                // from the one above.
                ReadExtraCapabilities(transform,out formats);

                // A fresh media type is created for the profile probe; failure returns false, and
                // the flags gathered so far stay in the out values.
                result = FactoryProvider.CreateMediaType(out mediaType);
                if(result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 95, 34, 9, 9, 92, 95, 58, 94, 33, 35, 37, 38, 126, 93, 93, 10, 33, 10}) + result.ToString(ByteText.Decode(new byte[]{126, 10})) + ByteText.Decode(new byte[]{94, 93, 36, 10}));
                    return false;
                }
                // The probe type is fixed: 1280x720, a frame rate of 30000/1001 (about 29.97
                // frames per second), an aspect ratio of 40:30 (which reduces to 4:3), interlace
                // mode 2 and an average bitrate of 2,000,000.
                PropertyBag bag = new PropertyBag(mediaType);
                bag.SetGuid(GuidKeys.MajorType,SubtypeIds.Video);
                MediaAttributeHelper.SetSize(mediaType,GuidKeys.FrameSize,1280,720);
                MediaAttributeHelper.SetRatio(mediaType,GuidKeys.FrameRate,30000,1001);
                MediaAttributeHelper.SetRatio(mediaType,GuidKeys.PixelAspectRatio,40,30);
                bag.SetUInt32(GuidKeys.InterlaceMode,2U);
                bag.SetUInt32(GuidKeys.AverageBitrate,2000000U);
                // H.264 profiles are tried from highest to lowest: 100, then 77, then 66. The
                // first accepted profile also sets the flags of every lower profile. For example,
                // if 100 is rejected and 77 accepted, features gains Profile66 and Profile77; if
                // all three are rejected, no profile flag is added.
                if(encoderId == EncoderGuidSet.H264EncoderA
                || encoderId == EncoderGuidSet.H264EncoderB
                || encoderId == EncoderGuidSet.H264EncoderC
                || encoderId == EncoderGuidSet.H264EncoderD)
                {
                    bag.SetGuid(GuidKeys.Subtype,SubtypeIds.H264);

                    // The same media type object is reused for each attempt; only the profile
                    // attribute is overwritten before SetInputType is called again.
                    bag.SetUInt32(GuidKeys.Profile,100);
                    result = sink.SetInputType(0,mediaType,0);
                    if(result == 0)
                        features |= PropertyFlags.Profile66 | PropertyFlags.Profile77 | PropertyFlags.Profile100;
                    else
                    {
                        bag.SetUInt32(GuidKeys.Profile,77);
                        result = sink.SetInputType(0,mediaType,0);
                        if(result == 0)
                            features |= PropertyFlags.Profile66 | PropertyFlags.Profile77;
                        else
                        {
                            bag.SetUInt32(GuidKeys.Profile,66);
                            result = sink.SetInputType(0,mediaType,0);
                            if(result == 0)
                                features |= PropertyFlags.Profile66;
                        }
                    }
                }
                else if(encoderId == EncoderGuidSet.H265EncoderD
                || encoderId == EncoderGuidSet.H265EncoderA
                || encoderId == EncoderGuidSet.H265EncoderB
                || encoderId == EncoderGuidSet.H265EncoderC)
                {
                    bag.SetGuid(GuidKeys.Subtype,SubtypeIds.Hevc);
                    bag.SetUInt32(GuidKeys.Profile,1U);
                    result = sink.SetInputType(0,mediaType,0);
                    if(result == 0)
                        features |= PropertyFlags.Profile1;
                }
                else if(encoderId == EncoderGuidSet.OtherEncoderA
                || encoderId == EncoderGuidSet.OtherEncoderB)
                {
                    bag.SetGuid(GuidKeys.Subtype,SubtypeIds.AlternateVideo);
                    bag.SetUInt32(GuidKeys.Profile,1U);
                    result = sink.SetInputType(0,mediaType,0);
                    if(result == 0)
                        features |= PropertyFlags.Profile1;
                }
                // True here means the encoder was created and probed. It does not mean any profile
                // was accepted.
                return true;
            }
            finally
            {
                // Releases run in reverse order of acquisition, with the encoder transform
                // released after the media type that was set on it.
                if(mediaType != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.Release(mediaType);
                if(inputPtr != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.Release(inputPtr);
                if(outputPtr != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.Release(outputPtr);
                if(transform != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.Release(transform);
                if(library != IntPtr.Zero)
                    HandleCleanup.FreeLibrary(library);
            }
        }

        /// <summary>
        /// Prepares an encoder for use and returns true only if both the input type and the output
        /// type are accepted. Unlike StartEncoderSession, there is no fallback creation path for
        /// H265EncoderD, and profile 2 is always requested.
        /// </summary>
        private bool InitializeEncoder(Guid encoderId,DeviceContext context,Guid outputSubtype)
        {
            int result = 0;
            IntPtr library = IntPtr.Zero;
            IntPtr transform = IntPtr.Zero;
            IntPtr mediaType = IntPtr.Zero;
            try
            {
                DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 59, 33, 95, 125, 37, 40, 126, 95, 93, 37, 95, 93, 39, 126, 33, 125, 59, 39, 36, 10, 41, 92, 61, 60, 124, 39, 91, 41, 126, 62, 60, 10}));

                result = ComHelpers.CreateClassFactoryInstance(IntPtr.Zero,encoderId,out transform);
                // As in StartEncoderSession, success is decided by the pointer and not by result.
                if(transform == IntPtr.Zero)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 93, 35, 41, 41, 40, 33, 58, 94, 36, 95, 95, 38, 124, 10, 58, 38, 13, 35, 63, 40, 92, 94, 58, 13, 13, 91, 13}) + result.ToString(ByteText.Decode(new byte[]{126, 10})) + ByteText.Decode(new byte[]{94, 93}));
                    return false;
                }
                FrameSink sink = new FrameSink(transform);
                // EnablePolicy is applied before any media type is set, matching the order used in
                // StartEncoderSession.
                ComHelpers.EnablePolicy(transform);

                result = FactoryProvider.CreateMediaType(out mediaType);
                if(result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 95, 34, 9, 9, 92, 95, 58, 94, 33, 35, 37, 38, 126, 93, 93, 10, 33, 10}) + result.ToString(ByteText.Decode(new byte[]{126, 10})) + ByteText.Decode(new byte[]{94, 93, 36, 10}));
                    return false;
                }
                // The input type uses the same fixed values as the probe in StartEncoderSession,
                // so ConfigureEncoderOutput copies 1280x720 at 30000/1001 with a 40:30 aspect
                // ratio.
                PropertyBag bag = new PropertyBag(mediaType);
                bag.SetGuid(GuidKeys.MajorType,SubtypeIds.Video);
                MediaAttributeHelper.SetSize(mediaType,GuidKeys.FrameSize,1280,720);
                MediaAttributeHelper.SetRatio(mediaType,GuidKeys.FrameRate,30000,1001);
                MediaAttributeHelper.SetRatio(mediaType,GuidKeys.PixelAspectRatio,40,30);
                bag.SetUInt32(GuidKeys.InterlaceMode,2U);
                bag.SetUInt32(GuidKeys.AverageBitrate,2000000U);
                // Only H265 A, B and C get the Hevc subtype. Every other ID, including
                // H265EncoderD and the H264 IDs, falls to the AlternateVideo branch.
                if(encoderId == EncoderGuidSet.H265EncoderA
                || encoderId == EncoderGuidSet.H265EncoderB
                || encoderId == EncoderGuidSet.H265EncoderC)
                {
                    bag.SetGuid(GuidKeys.Subtype,SubtypeIds.Hevc);
                    bag.SetUInt32(GuidKeys.Profile,2U);
                    result = sink.SetInputType(0,mediaType,0);
                    if(result != 0)
                        return false;
                }
                else
                {
                    bag.SetGuid(GuidKeys.Subtype,SubtypeIds.AlternateVideo);
                    bag.SetUInt32(GuidKeys.Profile,2U);
                    result = sink.SetInputType(0,mediaType,0);
                    if(result != 0)
                        return false;
                }
                // The output type can be set only after the input type has been accepted, because
                // ConfigureEncoderOutput reads its size, rate and aspect ratio from that input
                // type.
                result = ConfigureEncoderOutput(sink,mediaType,outputSubtype);
                if(result != 0)
                    return false;
                return true;
            }
            finally
            {
                if(mediaType != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.Release(mediaType);
                if(transform != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.Release(transform);
                if(library != IntPtr.Zero)
                    HandleCleanup.FreeLibrary(library);
                // The closing log is written in finally, so it appears on every exit, including
                // each early false return.
                DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 59, 33, 95, 125, 37, 40, 126, 95, 93, 37, 95, 93, 39, 126, 33, 125, 59, 39, 36, 10, 41, 92, 61, 60, 124, 39, 93, 125, 40, 32, 93, 10}));
            }
        }
        /// <summary>
        /// Builds an output type that mirrors the input type's geometry and timing, then applies it
        /// to stream 0 of the sink. Returns -1 if the output type can't be created; otherwise it
        /// returns the sink's own result code, where 0 means accepted.
        /// </summary>
        private int ConfigureEncoderOutput(FrameSink sink,IntPtr inputType,Guid subtype)
        {
            // A new IntPtr equals IntPtr.Zero, so the finally block releases nothing if creation
            // never assigns a pointer.
            IntPtr outputType = new IntPtr();
            uint first = 0;
            uint second = 0;
            try
            {
                if(FactoryProvider.CreateMediaType(out outputType) != 0)
                    return -1;
                PropertyBag bag = new PropertyBag(outputType);
                bag.SetGuid(GuidKeys.MajorType,SubtypeIds.Video);
                bag.SetGuid(GuidKeys.Subtype,subtype);
                // Every output sample is marked fixed-size and independent, with interlace mode 2
                // to match the input.
                bag.SetUInt32(GuidKeys.FixedSizeSamples,1);
                bag.SetUInt32(GuidKeys.AllSamplesIndependent,1);
                bag.SetUInt32(GuidKeys.InterlaceMode,2U);
                // first and second are reused for each copy. After the frame-size read they hold
                // width and height, which the sample-size formula below depends on.
                MediaAttributeHelper.GetRatio(inputType,GuidKeys.PixelAspectRatio,ref first,ref second);
                MediaAttributeHelper.SetRatio(outputType,GuidKeys.PixelAspectRatio,first,second);
                MediaAttributeHelper.GetRatio(inputType,GuidKeys.FrameRate,ref first,ref second);
                MediaAttributeHelper.SetRatio(outputType,GuidKeys.FrameRate,first,second);
                MediaAttributeHelper.GetSize(inputType,GuidKeys.FrameSize,ref first,ref second);
                MediaAttributeHelper.SetSize(outputType,GuidKeys.FrameSize,first,second);
                // The sample size is width times one and a half times height, using integer
                // division for the half. At 1280x720 this gives 1280 * (720 + 360) = 1,382,400
                // bytes, and HighDepthFormat doubles it to 2,764,800. With an odd height such as
                // 721, the half rounds down to 360. The arithmetic is unsigned and wraps silently
                // on overflow.
                if(subtype == SubtypeIds.HighDepthFormat)
                    bag.SetUInt32(GuidKeys.SampleSize,first * (second + (second / 2)) * 2);
                else
                    bag.SetUInt32(GuidKeys.SampleSize,first * (second + (second / 2)));
                return sink.SetOutputType(0U,outputType,0U);
            }
            finally
            {
                if(outputType != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.Release(outputType);
            }
        }

        /// <summary>
        /// Picks one of two decoded strings based on pointer size: IntPtr.Size is 4 in a 32-bit
        /// process, and any other size returns the second string.
        /// </summary>
        private string GetArchitectureLabel()
        {
            if(IntPtr.Size == 4)
                return ByteText.Decode(new byte[]{9, 58, 42, 94, 37, 33, 92, 63, 59, 42, 32, 36, 93, 37, 126, 59, 93, 96, 92, 95, 63, 40, 92, 94, 60, 59, 60, 93, 95, 40, 40, 59, 59, 34, 36, 35, 41, 9, 91, 95, 59, 94, 35, 95, 125, 41, 39, 41, 9, 94, 125, 93, 63, 9, 91, 33, 58, 34, 62, 35, 13, 40, 32, 61, 59, 62, 36, 35, 60, 39, 126, 94, 60, 59, 60, 93, 39, 42, 126, 58, 60, 62, 33, 35, 39, 38, 126, 93, 59, 94, 13, 34, 37, 40, 126, 95, 59, 10, 38, 92, 58, 59, 126, 94, 59, 38, 62, 32, 95, 58, 62, 60, 58, 62, 35, 95, 37});
            return ByteText.Decode(new byte[]{9, 58, 42, 94, 37, 33, 92, 63, 59, 42, 32, 36, 93, 37, 126, 59, 93, 96, 92, 95, 63, 40, 92, 94, 60, 59, 60, 93, 95, 40, 40, 59, 59, 34, 36, 35, 41, 9, 91, 95, 59, 94, 35, 95, 125, 41, 39, 41, 9, 94, 125, 93, 63, 9, 91, 33, 58, 34, 62, 35, 13, 40, 32, 61, 59, 62, 36, 35, 60, 39, 126, 94, 60, 59, 60, 93, 39, 42, 126, 58, 60, 62, 33, 35, 39, 38, 126, 93, 59, 94, 13, 34, 37, 40, 126, 95, 59, 10, 38, 92, 58, 59, 126, 94, 59, 38, 62, 32, 58, 59, 96, 60, 58, 62, 35, 95, 37});
        }

        /// <summary>
        /// Deflate-compresses the list's bytes and returns the raw DEFLATE stream, with no zlib or
        /// gzip header. A null list throws at source.Count. If writing throws, the finally block
        /// closes both streams and the exception propagates.
        /// </summary>
        private byte[] CompressBytes(List<byte> source)
        {
            // The list is copied element by element into an array because DeflateStream.Write
            // needs a contiguous buffer.
            byte[] buffer = new byte[source.Count];
            for(int index = 0;index < source.Count;index++)
                buffer[index] = source[index];
            byte[] compressed = null;
            MemoryStream memory = new MemoryStream();
            System.IO.Compression.DeflateStream deflate = new System.IO.Compression.DeflateStream
                (memory,System.IO.Compression.CompressionMode.Compress);
            try
            {
                deflate.Write(buffer,0,buffer.Length);
                // The deflate stream must be closed before ToArray; closing flushes its final
                // block into memory, and without it the output would be truncated. Setting the
                // variable to null keeps the finally block from closing it a second time.
                deflate.Close();
                deflate = null;
                // MemoryStream.ToArray is read before the memory stream is closed, so the
                // compressed bytes are captured while the stream is still open.
                compressed = memory.ToArray();

                memory.Close();
                memory = null;
            }
            finally
            {
                if(deflate != null)
                    deflate.Close();
                if(memory != null)
                    memory.Close();
            }
            return compressed;
        }

        /// <summary>
        /// Fills properties with one bit for each of twenty encoder attributes the codec API
        /// reports as supported, and features with the results of the two value probes. If the
        /// codec API interface isn't available, both outputs stay zero and only a log entry records
        /// the failure.
        /// </summary>
        private void QueryMediaCapabilities(IntPtr transform,EditorStyle style,out ExtendedPropertyFlags properties,out PropertyFlags features)
        {
            int result = 0;
            IntPtr codecApi = IntPtr.Zero;

            properties = 0;
            features = 0;
            try
            {
                // The codec API is reached through QueryInterface on the transform, which adds a
                // reference; the finally block releases that reference, not the transform itself.
                result = ComInterop.QueryInterface(transform,CoreGuids.CodecApiInterface,out codecApi);
                if(result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 94, 9, 93, 63, 9, 92, 60, 59, 42, 39, 91, 10, 41, 40, 34, 60, 96, 37, 95, 44, 41, 32, 33, 58, 34, 63, 91, 10, 125, 10}) + result.ToString(ByteText.Decode(new byte[]{126, 10})) + ByteText.Decode(new byte[]{94, 93, 36, 10}));
                    return;
                }
                // The attribute set wraps codecApi, so it is valid only until the finally block
                // releases that pointer.
                AttributeSet attributes = new AttributeSet(codecApi);

                // A result of 0 from CheckSupported means the attribute is supported. Any other
                // result leaves that bit clear without a log entry.
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty01);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property01;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty02);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property02;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty03);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property03;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty04);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property04;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty05);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property05;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty06);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property06;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty07);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property07;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty08);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property08;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty09);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property09;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty10);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property10;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty11);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property11;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty12);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property12;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty13);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property13;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty14);
                if (result == 0)
                    properties |= ExtendedPropertyFlags.Property14;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty15);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property15;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty16);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property16;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty17);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property17;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty18);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property18;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty19);
                if(result == 0)
                    properties |= ExtendedPropertyFlags.Property19;
                result = attributes.CheckSupported(AttributeKeys.EncoderProperty20);
                if (result == 0)
                    properties |= ExtendedPropertyFlags.Property20;


                // These two readers write values into the encoder's attributes, not only read
                // them, so probing changes the encoder's settings. They run only when the matching
                // attribute was reported as supported.
                if((properties & ExtendedPropertyFlags.Property01) != 0)
                    features |= ReadCapabilityFlags(attributes);
                if((properties & ExtendedPropertyFlags.Property09) != 0)
                    features |= ReadExtendedFlags(attributes);
            }
            finally
            {
                if(codecApi != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.Release(codecApi);
            }
        }
        /// <summary>
        /// Tests which of the values 0 through 6 EncoderProperty01 will hold. For each value it
        /// writes the value, clears the local copy to 0, reads it back, and sets the mode flag only
        /// when the read-back value equals what was written. The return codes of SetValue and
        /// GetValue are ignored. For example, an encoder that keeps 0 to 2 but clamps 3 to 2 yields
        /// only Mode0, Mode1 and Mode2.
        /// </summary>
        private PropertyFlags ReadCapabilityFlags(AttributeSet attributes)
        {
            PropertyFlags flags = 0;
            PropVariant value = new PropVariant();

            // The variant type is set once before the loop of writes; each read-back then replaces
            // the whole value, because GetValue fills an out parameter.
            value.VarType = PropertyType.UInt32;
            value.UIntValue = 0;
            attributes.SetValue(AttributeKeys.EncoderProperty01,ref value);
            // The local value is cleared before each read so a stale copy of the written value
            // can't make the comparison pass.
            value.UIntValue = 0;
            attributes.GetValue(AttributeKeys.EncoderProperty01,out value);
            if(value.UIntValue == 0)
                flags |= PropertyFlags.Mode0;

            value.UIntValue = 1;
            attributes.SetValue(AttributeKeys.EncoderProperty01,ref value);
            value.UIntValue = 0;
            attributes.GetValue(AttributeKeys.EncoderProperty01,out value);
            if(value.UIntValue == 1)
                flags |= PropertyFlags.Mode1;

            value.UIntValue = 2;
            attributes.SetValue(AttributeKeys.EncoderProperty01,ref value);
            value.UIntValue = 0;
            attributes.GetValue(AttributeKeys.EncoderProperty01,out value);
            if(value.UIntValue == 2)
                flags |= PropertyFlags.Mode2;

            value.UIntValue = 3;
            attributes.SetValue(AttributeKeys.EncoderProperty01,ref value);
            value.UIntValue = 0;
            attributes.GetValue(AttributeKeys.EncoderProperty01,out value);
            if(value.UIntValue == 3)
                flags |= PropertyFlags.Mode3;

            value.UIntValue = 4;
            attributes.SetValue(AttributeKeys.EncoderProperty01,ref value);
            value.UIntValue = 0;
            attributes.GetValue(AttributeKeys.EncoderProperty01,out value);
            if(value.UIntValue == 4)
                flags |= PropertyFlags.Mode4;

            value.UIntValue = 5;
            attributes.SetValue(AttributeKeys.EncoderProperty01,ref value);
            value.UIntValue = 0;
            attributes.GetValue(AttributeKeys.EncoderProperty01,out value);
            if(value.UIntValue == 5)
                flags |= PropertyFlags.Mode5;

            value.UIntValue = 6;
            attributes.SetValue(AttributeKeys.EncoderProperty01,ref value);
            value.UIntValue = 0;
            attributes.GetValue(AttributeKeys.EncoderProperty01,out value);
            // The last attribute written stays at 6 when the method returns; nothing restores it.
            if(value.UIntValue == 6)
                flags |= PropertyFlags.Mode6;
            return flags;
        }
        /// <summary>
        /// Writes 3 to EncoderProperty04 first, then writes a three-field packed value of 30, 31
        /// and 32 to EncoderProperty09. The value is read back only if that write returns 0, and a
        /// flag is set for each field that comes back unchanged. For example, a read-back of 30, 31
        /// and 0 yields PackedFirst and PackedSecond. If the write fails, the result is 0.
        /// </summary>
        private PropertyFlags ReadExtendedFlags(AttributeSet attributes)
        {
            PropertyFlags flags = 0;
            PropVariant value = new PropVariant();

            value.VarType = PropertyType.UInt64;
            value.UIntValue = 3;
            attributes.SetValue(AttributeKeys.EncoderProperty04,ref value);

            // PackedValue combines its three fields into the single 64-bit Value that is written
            // as the attribute.
            PackedValue packed = new PackedValue();
            packed.First = 30;
            packed.Second = 31;
            packed.Third = 32;
            value.ULongValue = packed.Value;

            if(attributes.SetValue(AttributeKeys.EncoderProperty09,ref value) == 0)
            {
                value.ULongValue = 0;
                attributes.GetValue(AttributeKeys.EncoderProperty09,out value);
                // A fresh PackedValue is used for unpacking, so the comparison sees only the
                // fields decoded from the value that was read back.
                packed = new PackedValue();
                packed.Value = value.ULongValue;
                if(packed.First == 30)
                    flags |= PropertyFlags.PackedFirst;
                if(packed.Second == 31)
                    flags |= PropertyFlags.PackedSecond;
                if(packed.Third == 32)
                    flags |= PropertyFlags.PackedThird;
            }
            return flags;
        }
        /// <summary>
        /// Sets one bit in formats for each of the forty-nine format attributes whose
        /// CheckSupported returns 0. If the codec API interface can't be obtained, it returns with
        /// formats at zero and writes no separate error log; the finally log still runs.
        /// </summary>
        private void ReadExtraCapabilities(IntPtr transform,out ExtendedFeatureFlags formats)
        {
            IntPtr codecApi = IntPtr.Zero;
            formats = 0;
            try
            {
                DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 59, 33, 95, 125, 37, 40, 126, 125, 96, 13, 36, 93, 37, 126, 59, 9, 34, 41, 91, 41, 126, 62, 60, 10}));
                // This is a second QueryInterface on the same transform, independent of the one in
                // QueryMediaCapabilities, so it takes and releases its own reference.
                if(ComInterop.QueryInterface(transform,CoreGuids.CodecApiInterface,out codecApi) != 0)
                    return;
                AttributeSet attributes = new AttributeSet(codecApi);

                if(attributes.CheckSupported(AttributeKeys.FormatProperty01) == 0)
                    formats |= ExtendedFeatureFlags.Format01;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty02) == 0)
                    formats |= ExtendedFeatureFlags.Format02;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty03) == 0)
                    formats |= ExtendedFeatureFlags.Format03;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty04) == 0)
                    formats |= ExtendedFeatureFlags.Format04;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty05) == 0)
                    formats |= ExtendedFeatureFlags.Format05;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty06) == 0)
                    formats |= ExtendedFeatureFlags.Format06;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty07) == 0)
                    formats |= ExtendedFeatureFlags.Format07;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty08) == 0)
                    formats |= ExtendedFeatureFlags.Format08;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty09) == 0)
                    formats |= ExtendedFeatureFlags.Format09;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty10) == 0)
                    formats |= ExtendedFeatureFlags.Format10;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty11) == 0)
                    formats |= ExtendedFeatureFlags.Format11;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty12) == 0)
                    formats |= ExtendedFeatureFlags.Format12;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty13) == 0)
                    formats |= ExtendedFeatureFlags.Format13;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty14) == 0)
                    formats |= ExtendedFeatureFlags.Format14;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty15) == 0)
                    formats |= ExtendedFeatureFlags.Format15;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty16) == 0)
                    formats |= ExtendedFeatureFlags.Format16;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty17) == 0)
                    formats |= ExtendedFeatureFlags.Format17;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty18) == 0)
                    formats |= ExtendedFeatureFlags.Format18;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty19) == 0)
                    formats |= ExtendedFeatureFlags.Format19;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty20) == 0)
                    formats |= ExtendedFeatureFlags.Format20;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty21) == 0)
                    formats |= ExtendedFeatureFlags.Format21;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty22) == 0)
                    formats |= ExtendedFeatureFlags.Format22;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty23) == 0)
                    formats |= ExtendedFeatureFlags.Format23;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty24) == 0)
                    formats |= ExtendedFeatureFlags.Format24;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty25) == 0)
                    formats |= ExtendedFeatureFlags.Format25;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty26) == 0)
                    formats |= ExtendedFeatureFlags.Format26;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty27) == 0)
                    formats |= ExtendedFeatureFlags.Format27;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty28) == 0)
                    formats |= ExtendedFeatureFlags.Format28;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty29) == 0)
                    formats |= ExtendedFeatureFlags.Format29;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty30) == 0)
                    formats |= ExtendedFeatureFlags.Format30;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty31) == 0)
                    formats |= ExtendedFeatureFlags.Format31;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty32) == 0)
                    formats |= ExtendedFeatureFlags.Format32;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty33) == 0)
                    formats |= ExtendedFeatureFlags.Format33;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty34) == 0)
                    formats |= ExtendedFeatureFlags.Format34;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty35) == 0)
                    formats |= ExtendedFeatureFlags.Format35;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty36) == 0)
                    formats |= ExtendedFeatureFlags.Format36;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty37) == 0)
                    formats |= ExtendedFeatureFlags.Format37;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty38) == 0)
                    formats |= ExtendedFeatureFlags.Format38;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty39) == 0)
                    formats |= ExtendedFeatureFlags.Format39;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty40) == 0)
                    formats |= ExtendedFeatureFlags.Format40;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty41) == 0)
                    formats |= ExtendedFeatureFlags.Format41;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty42) == 0)
                    formats |= ExtendedFeatureFlags.Format42;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty43) == 0)
                    formats |= ExtendedFeatureFlags.Format43;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty44) == 0)
                    formats |= ExtendedFeatureFlags.Format44;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty45) == 0)
                    formats |= ExtendedFeatureFlags.Format45;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty46) == 0)
                    formats |= ExtendedFeatureFlags.Format46;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty47) == 0)
                    formats |= ExtendedFeatureFlags.Format47;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty48) == 0)
                    formats |= ExtendedFeatureFlags.Format48;
                if(attributes.CheckSupported(AttributeKeys.FormatProperty49) == 0)
                    formats |= ExtendedFeatureFlags.Format49;
            }
            finally
            {
                if(codecApi != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.Release(codecApi);
                // The closing log is written in finally, so it appears on the silent early return
                // as well.
                DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 59, 33, 95, 125, 37, 40, 126, 125, 96, 13, 36, 93, 37, 126, 59, 9, 34, 41, 93, 125, 40, 32, 93, 10}));
            }
        }

        /// <summary>
        /// Reports whether encoding is supported (hardware) and whether the encoder can be opened
        /// (available). Each step in the chain runs only if the previous one returned 0: load the
        /// enumerator, get an adapter, create a device, create a service, then run both checks. If
        /// the chain breaks, hardware comes from TryStartCapture and available stays false.
        /// Exceptions are caught and logged, and outputs already assigned keep their values.
        /// </summary>
        private void DetectSupport(out bool hardware,out bool available)
        {
            NativeResult result = 0;
            DeviceEnumerator2 enumerator = null;
            IntPtr library = IntPtr.Zero;
            IntPtr factoryPtr = IntPtr.Zero;
            IntPtr devicePtr = IntPtr.Zero;
            MediaSourceHandle device = null;
            // fallback is cleared only after both checks have run on a fully created service, so
            // any earlier failure, including Load returning false, leads to TryStartCapture.
            bool fallback = true;
            hardware = false;
            available = false;

            try
            {
                DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 59, 33, 95, 125, 37, 40, 126, 9, 94, 63, 95, 9, 39, 126, 33, 59, 94, 36, 35, 41, 37, 126, 58, 9, 59, 13, 36, 10, 41, 38, 60, 94, 37, 36, 10}));

                MediaSourceFactory factory = null;
                enumerator = new DeviceEnumerator2();
                if(enumerator.Load())
                {
                    UInt64 adapterId = 0;
                    // Results are cast to NativeResult and compared with 0, so 0 is the only value
                    // treated as success throughout the chain.
                    result = (NativeResult)enumerator.GetAdapter(out adapterId);
                    if(result == 0)
                        result = (NativeResult)enumerator.CreateDevice(adapterId,out factoryPtr);
                    if(result == 0)
                    {
                        factory = new MediaSourceFactory(factoryPtr);
                        result = (NativeResult)factory.CreateService(out devicePtr);
                    }
                    if(result == 0)
                    {
                        device = new MediaSourceHandle(devicePtr);
                        // Both checks use the same factory and service pointer. The service
                        // wrapper is closed in finally only after both have returned.
                        hardware = IsHardwareEncoder(factory,devicePtr);
                        available = IsEncoderAvailable(factory,devicePtr);
                        fallback = false;
                    }
                }
                if(fallback)
                    hardware = TryStartCapture();
                return;
            }
            catch(Exception ex)
            {
                // The exception's message is appended to a decoded prefix. If the exception comes
                // from the second check, the hardware value from the first check is kept.
                DiagnosticLog.WriteLog(BorderFlags.Info,ByteText.Decode(new byte[]{9, 34, 38, 123, 93, 40, 40, 63, 123, 33}) + ex.Message);
                return;
            }
            finally
            {
                if(device != null)
                    device.Close();
                if(library != IntPtr.Zero)
                    HandleCleanup.FreeLibrary(library);
                // The enumerator is unloaded last, after the device wrapper has been closed.
                if(enumerator != null)
                    enumerator.Unload();
            }
        }

        /// <summary>
        /// Returns true only when the named component opens, its configuration can be fetched, the
        /// EncoderSupport value reads with result 0, and that value is true. Any failure along the
        /// way returns false. The finally block releases the configuration before the component,
        /// and the release results don't affect the returned value.
        /// </summary>
        private bool IsHardwareEncoder(MediaSourceFactory factory,IntPtr device)
        {
            NativeResult result = 0;
            IntPtr componentPtr = IntPtr.Zero;
            ActivationHandle component = null;
            IntPtr configPtr = IntPtr.Zero;
            ConfigurationHandle config = null;
            try
            {
                // The component name is a decoded string; IsEncoderAvailable opens a different
                // decoded name through the same call.
                result = (NativeResult)factory.OpenComponent(device,ByteText.Decode(new byte[]{9, 94, 95, 33, 58, 34, 32, 124, 58, 62, 63, 35, 44, 62, 126, 60, 58, 59, 36, 35, 9, 38, 126, 63, 125, 38, 96, 33, 125, 36, 39, 96, 125, 38, 96, 13}),out componentPtr);
                if(result == 0)
                {
                    component = new ActivationHandle(componentPtr);
                    result = (NativeResult)component.GetConfiguration(out configPtr);
                }

                if(result == 0)
                {
                    config = new ConfigurationHandle(configPtr);
                    PropertyValueBox value = new PropertyValueBox();
                    value.Kind = ValueKind.Boolean;
                    result = (NativeResult)config.GetValue(PropertyScope.EncoderSupport,out value);
                    // A successful read with a false value returns false, the same as a failed
                    // read.
                    if(result == 0 && value.BoolValue)
                        return true;
                }
                return false;
            }
            finally
            {
                if(config != null)
                    result = (NativeResult)config.Release();
                if(component != null)
                    result = (NativeResult)component.Release();
            }
        }

        /// <summary>
        /// Returns true as soon as the named component opens, without reading any of its settings.
        /// The component is released in finally even on the true path, so only its ability to open
        /// is reported.
        /// </summary>
        private bool IsEncoderAvailable(MediaSourceFactory factory,IntPtr device)
        {
            IntPtr componentPtr = IntPtr.Zero;
            ActivationHandle component = null;
            try
            {
                if(factory.OpenComponent(device,ByteText.Decode(new byte[]{9, 94, 95, 33, 58, 34, 32, 124, 58, 62, 63, 35, 44, 62, 126, 60, 58, 59, 36, 35, 9, 38, 126, 63, 124, 96, 126, 34, 44, 63, 91, 94, 125, 38, 96, 13}),out componentPtr) == 0)
                {
                    component = new ActivationHandle(componentPtr);
                    return true;
                }
                return false;
            }
            finally
            {
                if(component != null)
                    component.Release();
            }
        }
    }
}
