using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Win32;
namespace App
{
    internal class ShellNative
    {
        internal static uint AsciiToFourCc(string text) {
            return BitConverter.ToUInt32(Encoding.ASCII.GetBytes(text), 0);
        }
        internal static string FourCcToText(uint code) {
            string text = TryFourCcText(code);
            if (text != "") {
                return text;
            }
            switch ((ResultCode)(int)code) {
            case ResultCode.R8G8B8:
                return ByteText.Decode(new byte[]{125, 9, 41, 93, 60, 60, 91, 91, 123, 10});
            case ResultCode.A8R8G8B8:
                return ByteText.Decode(new byte[]{9, 93, 41, 94, 93, 60, 91, 123, 123, 96, 96, 92, 13});
            case ResultCode.X8R8G8B8:
                return ByteText.Decode(new byte[]{126, 10, 41, 94, 93, 60, 91, 123, 123, 96, 96, 92, 13});
            case ResultCode.R5G6B5:
                return ByteText.Decode(new byte[]{125, 9, 39, 33, 60, 59, 63, 91, 95, 33});
            case ResultCode.X1R5G5B5:
                return ByteText.Decode(new byte[]{126, 10, 37, 34, 93, 59, 125, 123, 95, 34, 96, 92, 125});
            case ResultCode.A1R5G5B5:
                return ByteText.Decode(new byte[]{9, 93, 37, 34, 93, 59, 125, 123, 95, 34, 96, 92, 125});
            case ResultCode.A4R4G4B4:
                return ByteText.Decode(new byte[]{9, 93, 39, 94, 93, 59, 91, 123, 95, 62, 96, 92, 9});
            case ResultCode.R3G3B2:
                return ByteText.Decode(new byte[]{125, 9, 38, 33, 60, 58, 39, 91, 95, 9});
            case ResultCode.A8:
                return ByteText.Decode(new byte[]{9, 93, 41, 10});
            case ResultCode.A8R3G3B2:
                return ByteText.Decode(new byte[]{9, 93, 41, 94, 93, 58, 39, 123, 95, 59, 96, 92, 93});
            case ResultCode.X4R4G4B4:
                return ByteText.Decode(new byte[]{126, 10, 39, 94, 93, 59, 91, 123, 95, 62, 96, 92, 9});
            case ResultCode.A2B10G10R10:
                return ByteText.Decode(new byte[]{9, 93, 38, 93, 93, 58, 124, 13, 9, 41, 37, 32, 10, 33, 62, 62, 95, 10});
            case ResultCode.A8B8G8R8:
                return ByteText.Decode(new byte[]{9, 93, 41, 93, 93, 60, 91, 123, 123, 96, 124, 92, 13});
            case ResultCode.X8B8G8R8:
                return ByteText.Decode(new byte[]{126, 10, 41, 93, 93, 60, 91, 123, 123, 96, 124, 92, 13});
            case ResultCode.G16R16:
                return ByteText.Decode(new byte[]{9, 41, 37, 32, 58, 33, 62, 62, 95, 37});
            case ResultCode.A2R10G10B10:
                return ByteText.Decode(new byte[]{9, 93, 38, 94, 93, 58, 124, 13, 9, 41, 37, 32, 10, 13, 62, 62, 95, 10});
            case ResultCode.A16B16G16R16:
                return ByteText.Decode(new byte[]{9, 93, 37, 32, 58, 13, 62, 62, 95, 38, 92, 32, 91, 59, 63, 63, 95, 93, 40, 10});
            case ResultCode.A8P8:
                return ByteText.Decode(new byte[]{9, 93, 41, 94, 10, 60, 10});
            case ResultCode.P8:
                return ByteText.Decode(new byte[]{125, 10, 41, 10});
            case ResultCode.L8:
                return ByteText.Decode(new byte[]{124, 13, 41, 10});
            case ResultCode.A8L8:
                return ByteText.Decode(new byte[]{9, 93, 41, 93, 37, 60, 10});
            case ResultCode.A4L4:
                return ByteText.Decode(new byte[]{9, 93, 39, 93, 37, 59, 10});
            case ResultCode.V8U8:
                return ByteText.Decode(new byte[]{125, 37, 41, 94, 125, 60, 10});
            case ResultCode.L6V5U5:
                return ByteText.Decode(new byte[]{124, 13, 40, 94, 58, 59, 125, 34, 95, 33});
            case ResultCode.X8L8V8U8:
                return ByteText.Decode(new byte[]{126, 10, 41, 93, 37, 60, 91, 35, 123, 96, 125, 32, 13});
            case ResultCode.Q8W8V8U8:
                return ByteText.Decode(new byte[]{125, 93, 41, 94, 60, 60, 91, 35, 123, 96, 125, 32, 13});
            case ResultCode.V16U16:
                return ByteText.Decode(new byte[]{125, 37, 37, 32, 58, 34, 124, 62, 95, 37});
            case ResultCode.A2W10V10U10:
                return ByteText.Decode(new byte[]{9, 93, 38, 94, 60, 58, 124, 13, 125, 37, 37, 32, 10, 34, 124, 62, 95, 10});
            case ResultCode.D16Lockable:
                return ByteText.Decode(new byte[]{9, 13, 37, 32, 58, 36, 39, 58, 124, 42, 96, 33, 35, 13, 125, 91, 124, 62, 91, 13});
            case ResultCode.D32:
                return ByteText.Decode(new byte[]{9, 13, 38, 32, 93});
            case ResultCode.D15S1:
                return ByteText.Decode(new byte[]{9, 13, 37, 32, 125, 33, 38, 62, 10});
            case ResultCode.D24S8:
                return ByteText.Decode(new byte[]{9, 13, 38, 92, 9, 33, 38, 37, 10});
            case ResultCode.D24X8:
                return ByteText.Decode(new byte[]{9, 13, 38, 92, 9, 35, 96, 37, 10});
            case ResultCode.D24X4S4:
                return ByteText.Decode(new byte[]{9, 13, 38, 92, 9, 35, 96, 33, 125, 58, 39, 10});
            case ResultCode.D16:
                return ByteText.Decode(new byte[]{9, 13, 37, 32, 58});
            case ResultCode.D32FLockable:
                return ByteText.Decode(new byte[]{9, 13, 38, 32, 93, 62, 63, 46, 124, 62, 123, 33, 95, 63, 39, 96, 9, 124, 95, 93, 125});
            case ResultCode.D24FS8:
                return ByteText.Decode(new byte[]{9, 13, 38, 92, 9, 62, 63, 32, 123, 10});
            case ResultCode.D32Lockable:
                return ByteText.Decode(new byte[]{9, 13, 38, 32, 93, 36, 39, 58, 124, 42, 96, 33, 35, 13, 125, 91, 124, 62, 91, 13});
            case ResultCode.S8Lockable:
                return ByteText.Decode(new byte[]{125, 58, 41, 94, 44, 32, 91, 61, 9, 59, 94, 33, 91, 13, 63, 58, 9, 33});
            case ResultCode.L16:
                return ByteText.Decode(new byte[]{124, 13, 37, 32, 58});
            case ResultCode.VertexData:
                return ByteText.Decode(new byte[]{125, 38, 91, 34, 93, 34, 91, 94, 126, 96, 91, 93, 91, 34, 91, 96, 10});
            case ResultCode.Index16:
                return ByteText.Decode(new byte[]{124, 94, 123, 93, 9, 62, 125, 37, 95, 93, 40, 10});
            case ResultCode.Index32:
                return ByteText.Decode(new byte[]{124, 94, 123, 93, 9, 62, 125, 37, 95, 58, 38, 10});
            case ResultCode.Q16W16V16U16:
                return ByteText.Decode(new byte[]{125, 93, 37, 32, 58, 34, 38, 62, 95, 38, 126, 92, 91, 59, 63, 34, 95, 93, 40, 10});
            case ResultCode.R16F:
                return ByteText.Decode(new byte[]{125, 9, 37, 32, 58, 62, 13});
            case ResultCode.G16R16F:
                return ByteText.Decode(new byte[]{9, 41, 37, 32, 58, 33, 62, 62, 95, 38, 92, 10});
            case ResultCode.A16B16G16R16F:
                return ByteText.Decode(new byte[]{9, 93, 37, 32, 58, 13, 62, 62, 95, 38, 92, 32, 91, 59, 63, 63, 95, 93, 40, 93, 58});
            case ResultCode.R32F:
                return ByteText.Decode(new byte[]{125, 9, 38, 32, 93, 62, 13});
            case ResultCode.G32R32F:
                return ByteText.Decode(new byte[]{9, 41, 38, 32, 93, 33, 62, 32, 95, 124, 92, 10});
            case ResultCode.A32B32G32R32F:
                return ByteText.Decode(new byte[]{9, 93, 38, 32, 93, 13, 62, 32, 95, 124, 92, 32, 95, 58, 63, 63, 95, 58, 38, 93, 58});
            case ResultCode.CxV8U8:
                return ByteText.Decode(new byte[]{9, 59, 41, 94, 58, 60, 91, 34, 123, 10});
            case ResultCode.A1:
                return ByteText.Decode(new byte[]{9, 93, 37, 13});
            case ResultCode.BinaryBuffer:
                return ByteText.Decode(new byte[]{9, 124, 93, 33, 41, 13, 125, 63, 126, 94, 96, 94, 125, 62, 63, 95, 9, 34, 124, 10});
            default:
                return ByteText.Decode(new byte[]{95, 96, 41, 10}) + code.ToString(ByteText.Decode(new byte[]{61, 10}));
            }
        }
        internal static string TryFourCcText(uint code) {
            string text = "";
            if (code != 0u) {
                byte[] bytes;
                Regex pattern = null;
                try {
                    bytes = BitConverter.GetBytes(code);
                    for (int index = 0; index < bytes.Length; index++) {
                        if (bytes[index] == 0) {
                            return "";
                        }
                    }
                    text = Encoding.ASCII.GetString(bytes);
                    pattern = new Regex(ByteText.Decode(new byte[]{126, 59, 13, 63, 39, 44, 63, 96, 94, 34, 59, 92, 10, 126, 124, 38, 126, 34, 44, 94, 44, 46, 96, 59, 61, 13, 36, 123, 37, 9, 10}));
                    for (int position = 0; position < text.Length; position++) {
                        if (!pattern.IsMatch(text.Substring(position, 1))) {
                            text = "";
                            break;
                        }
                    }
                } catch {
                }
            }
            return text;
        }
        internal static string GuidToName(ref Guid id, bool shortForm) {
            if (id == Guid.Empty) {
                return ByteText.Decode(new byte[]{9, 42, 125, 33, 63, 62, 91, 46, 124, 38, 125, 33, 37, 32, 10});
            }
            if (id == MediaTypeIds.Subtype1) {
                return ByteText.Decode(new byte[]{125, 124, 92, 33, 93, 58, 9});
            }
            if (id == MediaTypeIds.Subtype2) {
                return ByteText.Decode(new byte[]{125, 124, 92, 33, 93, 59, 10});
            }
            if (id == MediaTypeIds.Subtype3 || id == MediaTypeIds.Subtype3Alt) {
                return ByteText.Decode(new byte[]{125, 124, 92, 33, 93, 60, 10});
            }
            if (id == MediaTypeIds.Subtype4 || id == MediaTypeIds.Subtype4Alt) {
                return ByteText.Decode(new byte[]{125, 124, 92, 33, 93, 59, 124, 35, 95, 33});
            }
            if (id == MediaTypeIds.Subtype5 || id == MediaTypeIds.Subtype5Alt) {
                return ByteText.Decode(new byte[]{125, 124, 92, 33, 93, 59, 124, 34, 95, 33});
            }
            if (id == MediaTypeIds.Subtype6 || id == MediaTypeIds.Subtype6Alt) {
                return ByteText.Decode(new byte[]{125, 124, 92, 33, 93, 58, 62, 33, 10});
            }
            if (id == MediaTypeIds.Subtype7 || id == MediaTypeIds.Subtype7Alt) {
                return ByteText.Decode(new byte[]{125, 124, 92, 33, 93, 58, 38, 63, 10});
            }
            if (id == MediaTypeIds.Subtype10) {
                return ByteText.Decode(new byte[]{9, 94, 124, 93, 60, 13, 62, 32, 95, 9});
            }
            if (id == MediaTypeIds.Subtype8) {
                return ByteText.Decode(new byte[]{9, 94, 124, 93, 60, 13, 62, 62, 95, 33, 39, 32, 125});
            }
            if (id == MediaTypeIds.Subtype9) {
                return ByteText.Decode(new byte[]{9, 94, 124, 93, 60, 13, 62, 33, 95, 13, 39, 92, 9});
            }
            if (id == MediaTypeIds.Subtype11) {
                return ByteText.Decode(new byte[]{9, 93, 38, 94, 93, 58, 124, 13, 9, 41, 37, 32, 10, 13, 62, 62, 95, 10});
            }
            if (id == MediaTypeIds.Subtype12) {
                return ByteText.Decode(new byte[]{9, 93, 38, 93, 93, 58, 124, 13, 9, 41, 37, 32, 10, 33, 62, 62, 95, 10});
            }
            byte[] bytes = id.ToByteArray();
            string text;
            if (bytes[4] == 0 && bytes[5] == 0 && bytes[6] == 16 && bytes[7] == 0 && bytes[8] == 128 && bytes[9] == 0 && bytes[10] == 0 && bytes[11] == 170 && bytes[12] == 0 && bytes[13] == 56 && bytes[14] == 155 && bytes[15] == 113) {
                string fourCc = TryFourCcText(BitConverter.ToUInt32(bytes, 0));
                if (fourCc != "") {
                    return fourCc;
                }
            }
            text = id.ToString().ToUpper();
            if (shortForm) {
                string prefix = text.Substring(0, 8).ToLower();
                for (int index = 0; index < prefix.Length - 1; prefix = prefix.Substring(1), index = -1, index++) {
                    if (!prefix.StartsWith(ByteText.Decode(new byte[]{95, 10}))) {
                        break;
                    }
                }
                return ByteText.Decode(new byte[]{95, 96, 41, 10}) + prefix;
            }
            return text;
        }
        internal static uint GuidToFourCc(Guid id) {
            uint code = 0u;
            byte[] bytes = id.ToByteArray();
            if (bytes[4] == 0 && bytes[5] == 0 && bytes[6] == 16 && bytes[7] == 0 && bytes[8] == 128 && bytes[9] == 0 && bytes[10] == 0 && bytes[11] == 170 && bytes[12] == 0 && bytes[13] == 56 && bytes[14] == 155 && bytes[15] == 113) {
                code = BitConverter.ToUInt32(bytes, 0);
            }
            return code;
        }
        internal static void ReleaseItemHandles(ChangeRecord record) {
            if (record.FormatPtr != (IntPtr)0) {
                Marshal.FreeCoTaskMem(record.FormatPtr);
                record.FormatPtr = (IntPtr)0;
            }
            if (record.Unknown != (IntPtr)0) {
                Marshal.Release(record.Unknown);
                record.Unknown = (IntPtr)0;
            }
        }
        /// <summary>
        /// Sorts a filter's pins into three roles by the first media type each pin offers. Each out
        /// pointer holds the first pin of its role and owns one reference the caller must release.
        /// If a video or audio pin is found, any pin in the other role is released and reported as
        /// zero, so the other role is only a fallback when no media pin exists.
        /// </summary>
        internal static void FindSlotsWithThreeRoles(IntPtr filter, out IntPtr otherPin, out IntPtr videoPin, out IntPtr audioPin) {
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            IntPtr typeEnumPtr = (IntPtr)0;
            ChangeRecord mediaType = null;
            AccessMode kind = AccessMode.Other;
            uint fetched = 0u;
            otherPin = (IntPtr)0;
            videoPin = (IntPtr)0;
            audioPin = (IntPtr)0;
            ItemContainer filterWrapper = new ItemContainer(filter);
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            while (pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                pinWrapper.EnumMediaTypes(out typeEnumPtr);
                ChangeEnumerator types = new ChangeEnumerator(typeEnumPtr);
                // Only the first media type is read, and the break below ends the loop after one
                // pass. A pin that offers no types is skipped and released.
                while (types.Next(1u, out mediaType, out fetched) == 0) {
                    kind = GetEntryKind(mediaType);
                    if (kind == AccessMode.Video) {
                        if (videoPin == (IntPtr)0) {
                            videoPin = pin;
                            // Zeroing the local hands the reference to the out parameter, so the
                            // release after the loop does not drop it.
                            pin = (IntPtr)0;
                        }
                    } else if (kind == AccessMode.Audio) {
                        if (audioPin == (IntPtr)0) {
                            audioPin = pin;
                            pin = (IntPtr)0;
                        }
                    } else if (otherPin == (IntPtr)0) {
                        otherPin = pin;
                        pin = (IntPtr)0;
                    }
                    ReleaseItemHandles(mediaType);
                    mediaType = null;
                    break;
                }
                Marshal.Release(typeEnumPtr);
                typeEnumPtr = (IntPtr)0;
                // Reached by pins whose role was already taken, or that offer no media types.
                // Their reference is dropped here.
                if (pin != (IntPtr)0) {
                    Marshal.Release(pin);
                    pin = (IntPtr)0;
                }
            }
            Marshal.Release(pinEnumPtr);
            pinEnumPtr = (IntPtr)0;
            // A media pin takes precedence, so the fallback pin is given up and the caller never
            // gets both.
            if (videoPin != (IntPtr)0 || audioPin != (IntPtr)0) {
                if (otherPin != (IntPtr)0) {
                    Marshal.Release(otherPin);
                    otherPin = (IntPtr)0;
                }
            }
        }
        /// <summary>
        /// Same as FindSlotsWithThreeRoles, but has no fallback role. Pins that are neither video
        /// nor audio are released. The caller owns a reference for each non-zero result.
        /// </summary>
        internal static void FindSlotsWithTwoRoles(IntPtr filter, out IntPtr videoPin, out IntPtr audioPin) {
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            IntPtr typeEnumPtr = (IntPtr)0;
            ChangeRecord mediaType = null;
            AccessMode kind = AccessMode.Other;
            uint fetched = 0u;
            videoPin = (IntPtr)0;
            audioPin = (IntPtr)0;
            ItemContainer filterWrapper = new ItemContainer(filter);
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            while (pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                pinWrapper.EnumMediaTypes(out typeEnumPtr);
                ChangeEnumerator types = new ChangeEnumerator(typeEnumPtr);
                while (types.Next(1u, out mediaType, out fetched) == 0) {
                    kind = GetEntryKind(mediaType);
                    if (kind == AccessMode.Video) {
                        if (videoPin == (IntPtr)0) {
                            videoPin = pin;
                            pin = (IntPtr)0;
                        }
                    } else if (kind == AccessMode.Audio && audioPin == (IntPtr)0) {
                        audioPin = pin;
                        pin = (IntPtr)0;
                    }
                    ReleaseItemHandles(mediaType);
                    mediaType = null;
                    break;
                }
                Marshal.Release(typeEnumPtr);
                typeEnumPtr = (IntPtr)0;
                if (pin != (IntPtr)0) {
                    Marshal.Release(pin);
                    pin = (IntPtr)0;
                }
            }
            Marshal.Release(pinEnumPtr);
            pinEnumPtr = (IntPtr)0;
        }
        /// <summary>
        /// Returns the first pin whose first media type is neither video nor audio, with one
        /// reference the caller must release. Returns zero if there is none.
        /// </summary>
        internal static void FindFirstMatchingItem(IntPtr filter, out IntPtr otherPin) {
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            IntPtr typeEnumPtr = (IntPtr)0;
            ChangeRecord mediaType = null;
            uint fetched = 0u;
            otherPin = (IntPtr)0;
            ItemContainer filterWrapper = new ItemContainer(filter);
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            while (pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                pinWrapper.EnumMediaTypes(out typeEnumPtr);
                ChangeEnumerator types = new ChangeEnumerator(typeEnumPtr);
                while (types.Next(1u, out mediaType, out fetched) == 0) {
                    if (GetEntryKind(mediaType) == AccessMode.Other) {
                        otherPin = pin;
                        pin = (IntPtr)0;
                    }
                    ReleaseItemHandles(mediaType);
                    mediaType = null;
                    break;
                }
                Marshal.Release(typeEnumPtr);
                typeEnumPtr = (IntPtr)0;
                if (pin != (IntPtr)0) {
                    Marshal.Release(pin);
                    pin = (IntPtr)0;
                }
                // Stops at the first match so later pins are never enumerated. Each pin already
                // passed has been released.
                if (otherPin != (IntPtr)0) {
                    break;
                }
            }
            Marshal.Release(pinEnumPtr);
            pinEnumPtr = (IntPtr)0;
        }
        /// <summary>
        /// Returns false as soon as the source pin offers any of the four video format types, or
        /// the target pin offers the audio format type. A zero pin, or one whose type enumeration
        /// fails, adds no restriction, so two zero pins give true.
        /// </summary>
        internal static bool CanModifyEntries(IntPtr sourcePin, IntPtr targetPin) {
            IntPtr typeEnumPtr = (IntPtr)0;
            ChangeRecord mediaType = null;
            uint fetched = 0u;
            try {
                if (sourcePin != (IntPtr)0 && new ChangeSource(sourcePin).EnumMediaTypes(out typeEnumPtr) >= 0) {
                    ChangeEnumerator sourceTypes = new ChangeEnumerator(typeEnumPtr);
                    while (sourceTypes.Next(1u, out mediaType, out fetched) == 0) {
                        if (mediaType.FormatType == CategoryGuids.VideoFormat1 || mediaType.FormatType == CategoryGuids.VideoFormat2 || mediaType.FormatType == CategoryGuids.VideoFormat3 || mediaType.FormatType == CategoryGuids.VideoFormat4) {
                            // The early return leaves the current media type and enumerator to the
                            // finally block, which is why both are tracked in variables rather
                            // than released inline.
                            return false;
                        }
                        ReleaseItemHandles(mediaType);
                        mediaType = null;
                    }
                    Marshal.Release(typeEnumPtr);
                    typeEnumPtr = (IntPtr)0;
                }
                if (targetPin != (IntPtr)0 && new ChangeSource(targetPin).EnumMediaTypes(out typeEnumPtr) >= 0) {
                    ChangeEnumerator targetTypes = new ChangeEnumerator(typeEnumPtr);
                    while (targetTypes.Next(1u, out mediaType, out fetched) == 0) {
                        if (mediaType.FormatType == CategoryGuids.AudioFormat) {
                            return false;
                        }
                        ReleaseItemHandles(mediaType);
                        mediaType = null;
                    }
                    Marshal.Release(typeEnumPtr);
                    typeEnumPtr = (IntPtr)0;
                }
                return true;
            } finally {
                if (mediaType != null) {
                    ReleaseItemHandles(mediaType);
                }
                if (typeEnumPtr != (IntPtr)0) {
                    Marshal.Release(typeEnumPtr);
                }
            }
        }
        /// <summary>
        /// Connects sourcePin straight to an input pin of filter, with no intermediate filters.
        /// Only if that succeeds are the filter's output pins sorted by first media type into one
        /// video and one audio pin, each owned by the caller. The HRESULT from the connect attempt
        /// is returned unchanged, and the out pins stay zero when it fails.
        /// </summary>
        internal static int SplitMatchingItems(IntPtr graph, IntPtr sourcePin, IntPtr filter, out IntPtr videoPin, out IntPtr audioPin) {
            int result = -1;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            uint fetched = 0u;
            AccessFlags4 direction = AccessFlags4.Input;
            IntPtr typeEnumPtr = (IntPtr)0;
            ChangeRecord mediaType = null;
            AccessMode kind = AccessMode.Other;
            videoPin = (IntPtr)0;
            audioPin = (IntPtr)0;
            result = TryMatchItemInList(graph, sourcePin, filter, true);
            if (result >= 0) {
                ItemContainer filterWrapper = new ItemContainer(filter);
                filterWrapper.EnumPins(out pinEnumPtr);
                ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
                while (pins.Next(1u, out pin, out fetched) == 0) {
                    ChangeSource pinWrapper = new ChangeSource(pin);
                    // Only output pins are sorted. Input pins, including the one just connected,
                    // are released below.
                    if (pinWrapper.QueryDirection(out direction) >= 0 && direction == AccessFlags4.Output) {
                        pinWrapper.EnumMediaTypes(out typeEnumPtr);
                        ChangeEnumerator types = new ChangeEnumerator(typeEnumPtr);
                        while (types.Next(1u, out mediaType, out fetched) == 0) {
                            kind = GetEntryKind(mediaType);
                            if (kind == AccessMode.Video && videoPin == (IntPtr)0) {
                                videoPin = pin;
                                pin = (IntPtr)0;
                            } else if (kind == AccessMode.Audio && audioPin == (IntPtr)0) {
                                audioPin = pin;
                                pin = (IntPtr)0;
                            }
                            ReleaseItemHandles(mediaType);
                            mediaType = null;
                            break;
                        }
                        Marshal.Release(typeEnumPtr);
                        typeEnumPtr = (IntPtr)0;
                    }
                    if (pin != (IntPtr)0) {
                        Marshal.Release(pin);
                        pin = (IntPtr)0;
                    }
                }
                Marshal.Release(pinEnumPtr);
                pinEnumPtr = (IntPtr)0;
            }
            return result;
        }
        /// <summary>
        /// Tries each input pin of filter in enumeration order and stops at the first connection
        /// that succeeds. With direct set, no intermediate filters may be inserted. Otherwise the
        /// graph may build a chain between the pins. Returns -1 if the filter has no input pin.
        /// </summary>
        internal static int TryMatchItemInList(IntPtr graph, IntPtr sourcePin, IntPtr filter, bool direct) {
            int result = -1;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            uint fetched = 0u;
            AccessFlags4 direction = AccessFlags4.Input;
            ShellNamespace graphWrapper = new ShellNamespace(graph);
            ItemContainer filterWrapper = new ItemContainer(filter);
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            while (pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                if (pinWrapper.QueryDirection(out direction) == 0 && direction == AccessFlags4.Input) {
                    if (direct) {
                        result = graphWrapper.ConnectDirect(sourcePin, pin, null);
                    } else {
                        result = graphWrapper.Connect(sourcePin, pin);
                    }
                }
                // Each pin is released whether or not it connected. A pin that connected stays
                // held by the graph, not by this method.
                Marshal.Release(pin);
                pin = (IntPtr)0;
                if (result >= 0) {
                    break;
                }
            }
            Marshal.Release(pinEnumPtr);
            pinEnumPtr = (IntPtr)0;
            return result;
        }
        /// <summary>
        /// Mirror of TryMatchItemInList for the other end: tries each output pin of filter against
        /// targetPin until one connects. Returns the last HRESULT, or -1 if no output pin was
        /// tried.
        /// </summary>
        internal static int TryMatchItemByKey(IntPtr graph, IntPtr filter, IntPtr targetPin, bool direct) {
            int result = -1;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            uint fetched = 0u;
            AccessFlags4 direction = AccessFlags4.Input;
            ShellNamespace graphWrapper = new ShellNamespace(graph);
            ItemContainer filterWrapper = new ItemContainer(filter);
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            while (result < 0 && pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                if (pinWrapper.QueryDirection(out direction) == 0 && direction == AccessFlags4.Output) {
                    if (direct) {
                        result = graphWrapper.ConnectDirect(pin, targetPin, null);
                    } else {
                        result = graphWrapper.Connect(pin, targetPin);
                    }
                }
                Marshal.Release(pin);
                pin = (IntPtr)0;
            }
            Marshal.Release(pinEnumPtr);
            pinEnumPtr = (IntPtr)0;
            return result;
        }
        /// <summary>
        /// Tries every output pin of sourceFilter against every input pin of targetFilter and stops
        /// at the first pair that connects. The cost is outputs times inputs connect attempts in
        /// the worst case.
        /// </summary>
        internal static int FindPairedMatch(IntPtr graph, IntPtr sourceFilter, IntPtr targetFilter, bool direct) {
            IntPtr sourceEnumPtr = (IntPtr)0;
            IntPtr targetEnumPtr = (IntPtr)0;
            IntPtr sourcePin = (IntPtr)0;
            IntPtr targetPin = (IntPtr)0;
            uint fetched = 0u;
            int result = -1;
            AccessFlags4 direction = AccessFlags4.Input;
            ShellNamespace graphWrapper = new ShellNamespace(graph);
            ItemContainer sourceWrapper = new ItemContainer(sourceFilter);
            ItemContainer targetWrapper = new ItemContainer(targetFilter);
            sourceWrapper.EnumPins(out sourceEnumPtr);
            ItemEnumerator sourcePins = new ItemEnumerator(sourceEnumPtr);
            targetWrapper.EnumPins(out targetEnumPtr);
            ItemEnumerator targetPins = new ItemEnumerator(targetEnumPtr);
            while (result < 0 && sourcePins.Next(1u, out sourcePin, out fetched) == 0) {
                ChangeSource sourcePinWrapper = new ChangeSource(sourcePin);
                if (sourcePinWrapper.QueryDirection(out direction) == 0 && direction == AccessFlags4.Output) {
                    // The target enumerator is shared across source pins, so it must be rewound
                    // before each inner pass. Without the reset, only the first source pin would
                    // see any target pins.
                    targetPins.Reset();
                    while (result < 0 && targetPins.Next(1u, out targetPin, out fetched) == 0) {
                        ChangeSource targetPinWrapper = new ChangeSource(targetPin);
                        if (targetPinWrapper.QueryDirection(out direction) == 0 && direction == AccessFlags4.Input) {
                            if (direct) {
                                result = graphWrapper.ConnectDirect(sourcePin, targetPin, null);
                            } else {
                                result = graphWrapper.Connect(sourcePin, targetPin);
                            }
                        }
                        Marshal.Release(targetPin);
                    }
                }
                Marshal.Release(sourcePin);
                sourcePin = (IntPtr)0;
            }
            Marshal.Release(sourceEnumPtr);
            sourceEnumPtr = (IntPtr)0;
            Marshal.Release(targetEnumPtr);
            targetEnumPtr = (IntPtr)0;
            return result;
        }
        /// <summary>
        /// Disconnects every link of filter. Outputs are handled first, then all pins, so the
        /// second pass catches input links left after the first. Both ends of each link are
        /// disconnected because removing one side alone leaves the peer still holding the
        /// connection.
        /// </summary>
        internal static void SyncEntries(IntPtr graph, IntPtr filter) {
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            IntPtr connected = (IntPtr)0;
            ItemFields info;
            uint fetched = 0u;
            ShellNamespace graphWrapper = new ShellNamespace(graph);
            ItemContainer filterWrapper = new ItemContainer(filter);
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            while (pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                if (pinWrapper.QueryPinInfo(out info) == 0) {
                    if (info.Direction == AccessFlags4.Output && pinWrapper.ConnectedTo(out connected) >= 0) {
                        graphWrapper.Disconnect(connected);
                        graphWrapper.Disconnect(pin);
                        Marshal.Release(connected);
                        connected = (IntPtr)0;
                    }
                    // The pin info returned carries an AddRef'd owning filter that must be
                    // released on every successful query.
                    Marshal.Release(info.Filter);
                    info.Filter = (IntPtr)0;
                }
                Marshal.Release(pin);
                pin = (IntPtr)0;
            }
            pins.Reset();
            while (pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                if (pinWrapper.ConnectedTo(out connected) >= 0) {
                    graphWrapper.Disconnect(connected);
                    graphWrapper.Disconnect(pin);
                    Marshal.Release(connected);
                    connected = (IntPtr)0;
                }
                Marshal.Release(pin);
                pin = (IntPtr)0;
            }
            Marshal.Release(pinEnumPtr);
            pinEnumPtr = (IntPtr)0;
        }
        /// <summary>
        /// Breaks every connection in the graph but keeps the filters. Each pin and its peer are
        /// disconnected, so a link seen from either side is cleared.
        /// </summary>
        internal static void ClearEntryGroups(IntPtr graph) {
            IntPtr filterEnumPtr = (IntPtr)0;
            IntPtr filter = (IntPtr)0;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            IntPtr connected = (IntPtr)0;
            uint fetched = 0u;
            ShellNamespace graphWrapper = new ShellNamespace(graph);
            if (graphWrapper.EnumFilters(out filterEnumPtr) < 0) {
                return;
            }
            ComCollection filters = new ComCollection(filterEnumPtr);
            while (filters.Next(1u, out filter, out fetched) == 0) {
                ItemContainer filterWrapper = new ItemContainer(filter);
                if (filterWrapper.EnumPins(out pinEnumPtr) >= 0) {
                    ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
                    while (pins.Next(1u, out pin, out fetched) == 0) {
                        ChangeSource pinWrapper = new ChangeSource(pin);
                        if (pinWrapper.ConnectedTo(out connected) >= 0) {
                            graphWrapper.Disconnect(connected);
                        }
                        // Called even on unconnected pins, where the result is ignored.
                        graphWrapper.Disconnect(pin);
                        if (connected != (IntPtr)0) {
                            Marshal.Release(connected);
                            connected = (IntPtr)0;
                        }
                        Marshal.Release(pin);
                        pin = (IntPtr)0;
                    }
                    Marshal.Release(pinEnumPtr);
                    pinEnumPtr = (IntPtr)0;
                }
                Marshal.Release(filter);
                filter = (IntPtr)0;
            }
            Marshal.Release(filterEnumPtr);
            filterEnumPtr = (IntPtr)0;
        }
        /// <summary>
        /// Like TryMatchItemByKey, but also returns the output pin that connected. The caller owns
        /// that reference. matchedPin stays zero on failure.
        /// </summary>
        internal static int FindFirstMatchIndex(IntPtr graph, IntPtr filter, IntPtr targetPin, bool direct, out IntPtr matchedPin) {
            int result = -1;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            uint fetched = 0u;
            AccessFlags4 direction = AccessFlags4.Input;
            ShellNamespace graphWrapper = new ShellNamespace(graph);
            ItemContainer filterWrapper = new ItemContainer(filter);
            matchedPin = (IntPtr)0;
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            while (result < 0 && pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                if (pinWrapper.QueryDirection(out direction) == 0 && direction == AccessFlags4.Output) {
                    if (direct) {
                        result = graphWrapper.ConnectDirect(pin, targetPin, null);
                    } else {
                        result = graphWrapper.Connect(pin, targetPin);
                    }
                    if (result >= 0) {
                        matchedPin = pin;
                        pin = (IntPtr)0;
                    }
                }
                if (pin != (IntPtr)0) {
                    Marshal.Release(pin);
                    pin = (IntPtr)0;
                }
            }
            Marshal.Release(pinEnumPtr);
            pinEnumPtr = (IntPtr)0;
            return result;
        }
        /// <summary>
        /// Finds the filter's first video input pin and polls, with 1 ms sleeps, until its
        /// connection media type, its peer, and the peer's media type are all available.
        /// -2147220983 is the one result treated as not ready yet. Any other failure ends the wait
        /// at once. There is no timeout, so a result that stays not ready blocks the calling thread
        /// forever.
        /// </summary>
        internal static void WaitUntilReady(IntPtr filter) {
            int hr = 0;
            IntPtr pinPtr = (IntPtr)0;
            IntPtr connectedPtr = (IntPtr)0;
            // One record is reused for both media type queries. ReleaseItemHandles frees its
            // format block and unknown pointer between uses.
            ChangeRecord mediaType = new ChangeRecord();
            try {
                pinPtr = FindChildWithState(filter, AccessMode.Video, AccessFlags4.Input);
                // If no video input pin exists, pinPtr is zero and the first call throws. The
                // empty catch turns that into a silent return.
                ChangeSource pin = new ChangeSource(pinPtr);
                while (true) {
                    hr = pin.ConnectionMediaType(mediaType);
                    if (hr >= 0) {
                        ReleaseItemHandles(mediaType);
                        break;
                    }
                    if (hr != -2147220983) {
                        return;
                    }
                    Thread.Sleep(1);
                }
                while (true) {
                    hr = pin.ConnectedTo(out connectedPtr);
                    if (hr >= 0) {
                        break;
                    }
                    if (hr != -2147220983) {
                        return;
                    }
                    Thread.Sleep(1);
                }
                ChangeSource connected = new ChangeSource(connectedPtr);
                while (true) {
                    hr = connected.ConnectionMediaType(mediaType);
                    if (hr >= 0) {
                        ReleaseItemHandles(mediaType);
                        break;
                    }
                    if (hr != -2147220983) {
                        break;
                    }
                    Thread.Sleep(1);
                }
            } catch {
            } finally {
                if (pinPtr != (IntPtr)0) {
                    Marshal.Release(pinPtr);
                }
                if (connectedPtr != (IntPtr)0) {
                    Marshal.Release(connectedPtr);
                }
            }
        }
        /// <summary>
        /// Polls every 1 ms until pin has a peer. Only the result -2147220983 keeps waiting.
        /// Returns 0 with an AddRef'd peer the caller must release, or the first other HRESULT.
        /// There is no timeout.
        /// </summary>
        internal static int WaitForHandle(IntPtr pin, out IntPtr connected) {
            int hr = -1;
            connected = (IntPtr)0;
            ChangeSource pinWrapper = new ChangeSource(pin);
            while (true) {
                hr = pinWrapper.ConnectedTo(out connected);
                // Only an exact 0 counts as success here, so a positive success code is returned
                // as a failure HRESULT.
                if (hr == 0) {
                    return 0;
                }
                if (hr != -2147220983) {
                    return hr;
                }
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// Same polling as WaitForHandle, for the connection media type. On success the caller owns
        /// the record's format block and must pass it to ReleaseItemHandles.
        /// </summary>
        internal static int WaitForItemInfo(IntPtr pin, out ChangeRecord mediaType) {
            int hr = -1;
            mediaType = new ChangeRecord();
            ChangeSource pinWrapper = new ChangeSource(pin);
            while (true) {
                hr = pinWrapper.ConnectionMediaType(mediaType);
                if (hr == 0) {
                    return 0;
                }
                if (hr != -2147220983) {
                    return hr;
                }
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// Strips every filter from the graph. The enumerator is reset after each removal because
        /// the filter list changed under it. The loop ends when Next finds no filter left. If a
        /// removal fails, the same filter comes back first every time and the loop never ends.
        /// </summary>
        internal static void RemoveEntries(IntPtr graph) {
            IntPtr filterEnumPtr = (IntPtr)0;
            IntPtr filter = (IntPtr)0;
            uint fetched = 0u;
            ShellNamespace graphWrapper = new ShellNamespace(graph);
            if (graphWrapper.EnumFilters(out filterEnumPtr) < 0) {
                return;
            }
            ComCollection filters = new ComCollection(filterEnumPtr);
            while (filters.Next(1u, out filter, out fetched) == 0) {
                SyncEntries(graph, filter);
                graphWrapper.RemoveFilter(filter);
                Marshal.Release(filter);
                filter = (IntPtr)0;
                filters.Reset();
            }
            Marshal.Release(filterEnumPtr);
            filterEnumPtr = (IntPtr)0;
        }
        /// <summary>
        /// Creates a filter by class id first. If that fails or clsid is empty, looks it up by
        /// friendly name in the filter category of the system device enumerator. Returns an owned
        /// filter reference, or zero. A clsid that is not a valid GUID string throws from the Guid
        /// constructor before any fallback.
        /// </summary>
        internal static IntPtr CreateComObject(string name, string clsid) {
            IntPtr result = (IntPtr)0;
            if (clsid != "") {
                Cleanup.CoCreateInstance(new Guid(clsid), (IntPtr)0, ClassContext2.InprocServer, ComInterface.BaseFilter, out result);
                if (result != (IntPtr)0) {
                    return result;
                }
            }
            if (name == "") {
                return (IntPtr)0;
            }
            IntPtr devEnumPtr = (IntPtr)0;
            IntPtr monikerEnumPtr = (IntPtr)0;
            IntPtr moniker = (IntPtr)0;
            uint fetched = 0u;
            IntPtr bagPtr = (IntPtr)0;
            object value = null;
            string friendlyName = "";
            try {
                if (Cleanup.CoCreateInstance(CategoryGuids.SystemDeviceEnum, (IntPtr)0, ClassContext2.InprocServer, ComInterface.CreateDevEnum, out devEnumPtr) < 0) {
                    return (IntPtr)0;
                }
                CatalogRoot deviceEnum = new CatalogRoot(devEnumPtr);
                if (deviceEnum.CreateClassEnumerator(CategoryGuids.FilterCategory, out monikerEnumPtr, 0u) == 0) {
                    ComEnumerator2 monikers = new ComEnumerator2(monikerEnumPtr);
                    while (monikers.Next(1u, out moniker, out fetched) == 0) {
                        try {
                            ComItem item = new ComItem(moniker);
                            if (item.BindToStorage((IntPtr)0, (IntPtr)0, ComInterface.PropertyBag, out bagPtr) >= 0) {
                                ComPropertyStore3 bag = new ComPropertyStore3(bagPtr);
                                bag.Read(ByteText.Decode(new byte[]{9, 38, 38, 95, 63, 38, 126, 60, 58, 62, 35, 123, 63, 32, 32, 96, 59, 34, 63, 13}), ref value, (IntPtr)0);
                                friendlyName = (string)value;
                                // The name has to match exactly, and only then is the moniker
                                // bound. The first registered filter with that name wins.
                                if (name == friendlyName && item.BindToObject((IntPtr)0, (IntPtr)0, ComInterface.BaseFilter, out result) >= 0) {
                                    return result;
                                }
                            }
                        } catch {
                            // If reading or binding fails for the filter that was asked for, the
                            // search stops. A failure on any other entry just moves on to the next
                            // moniker.
                            if (name == friendlyName) {
                                break;
                            }
                        } finally {
                            if (bagPtr != (IntPtr)0) {
                                Marshal.Release(bagPtr);
                                bagPtr = (IntPtr)0;
                            }
                            if (moniker != (IntPtr)0) {
                                Marshal.Release(moniker);
                                moniker = (IntPtr)0;
                            }
                        }
                    }
                }
                return (IntPtr)0;
            } catch {
                return (IntPtr)0;
            } finally {
                if (monikerEnumPtr != (IntPtr)0) {
                    Marshal.Release(monikerEnumPtr);
                }
                if (devEnumPtr != (IntPtr)0) {
                    Marshal.Release(devEnumPtr);
                }
            }
        }
        /// <summary>
        /// With no module, creates the class through normal COM registration. With a module, calls
        /// the exported class-object function of that DLL directly, so the filter works without
        /// being registered. In both paths, -2147467262 from creation falls back to hosting the
        /// class in the DMO wrapper filter.
        /// </summary>
        internal static IntPtr QueryComObject(IntPtr module, Guid clsid) {
            int hr = -1;
            IntPtr result = (IntPtr)0;
            IntPtr procAddress = (IntPtr)0;
            IntPtr factoryPtr = (IntPtr)0;
            try {
                if (module == (IntPtr)0) {
                    hr = Cleanup.CoCreateInstance(clsid, (IntPtr)0, ClassContext2.InprocServer, ComInterface.BaseFilter, out result);
                    if (hr == -2147467262) {
                        return CreateViaBroker(clsid);
                    }
                    return result;
                }
                procAddress = HandleCleanup.GetProcAddress(module, ByteText.Decode(new byte[]{9, 62, 35, 95, 37, 62, 40, 94, 60, 62, 96, 35, 37, 37, 126, 32, 60, 59, 123, 35, 93, 39, 32, 94, 58, 59, 39, 10}));
                if (procAddress == (IntPtr)0) {
                    return (IntPtr)0;
                }
                hr = ((CreateInstanceDelegate)Marshal.GetDelegateForFunctionPointer(procAddress, typeof(CreateInstanceDelegate))).Invoke(clsid, ComInterface.ClassFactory, out factoryPtr);
                // Only an exact 0 from the class-object call goes on. The factory reference is
                // released in finally whatever happens.
                if (hr == 0) {
                    ClassObjectWrapper factory = new ClassObjectWrapper(factoryPtr);
                    hr = factory.CreateInstance((IntPtr)0, ComInterface.BaseFilter, out result);
                    if (hr == 0) {
                        return result;
                    }
                    if (hr == -2147467262) {
                        return CreateViaBroker(clsid);
                    }
                }
                return (IntPtr)0;
            } finally {
                if (factoryPtr != (IntPtr)0) {
                    Marshal.Release(factoryPtr);
                }
            }
        }
        /// <summary>
        /// Wraps a DMO class in the DMO wrapper filter and returns the wrapper's base filter
        /// interface, owned by the caller. The init call has to return exactly 0. Otherwise the
        /// wrapper is released and zero returned.
        /// </summary>
        internal static IntPtr CreateViaBroker(Guid clsid) {
            int hr = -1;
            IntPtr wrapper = (IntPtr)0;
            IntPtr wrapperInterface = (IntPtr)0;
            Guid iid = ComInterface.DmoWrapperFilter;
            try {
                hr = Cleanup.CoCreateInstance(CategoryGuids.DmoWrapperFilter, (IntPtr)0, ClassContext2.InprocServer, ComInterface.BaseFilter, out wrapper);
                if (hr >= 0) {
                    hr = Marshal.QueryInterface(wrapper, ref iid, out wrapperInterface);
                }
                if (hr >= 0) {
                    BrokerProxy broker = new BrokerProxy(wrapperInterface);
                    hr = broker.Init(clsid, CategoryGuids.DmoCategory);
                    Marshal.Release(wrapperInterface);
                    wrapperInterface = (IntPtr)0;
                }
                if (hr == 0) {
                    return wrapper;
                }
                if (wrapper != (IntPtr)0) {
                    Marshal.Release(wrapper);
                    wrapper = (IntPtr)0;
                }
                return (IntPtr)0;
            } catch {
                if (wrapperInterface != (IntPtr)0) {
                    Marshal.Release(wrapperInterface);
                }
                if (wrapper != (IntPtr)0) {
                    Marshal.Release(wrapper);
                }
                return (IntPtr)0;
            }
        }
        /// <summary>
        /// Returns the first filter in the given device category whose friendly name equals name
        /// exactly, bound to the base filter interface, or zero. The caller owns the result.
        /// </summary>
        internal static IntPtr FindObjectByName(Guid category, string name) {
            IntPtr devEnumPtr = (IntPtr)0;
            IntPtr monikerEnumPtr = (IntPtr)0;
            IntPtr moniker = (IntPtr)0;
            uint fetched = 0u;
            IntPtr bagPtr = (IntPtr)0;
            IntPtr result = (IntPtr)0;
            object value = null;
            string friendlyName = "";
            string propertyName = ByteText.Decode(new byte[]{9, 38, 38, 95, 63, 38, 126, 60, 58, 62, 35, 123, 63, 32, 32, 96, 59, 34, 63, 13});
            try {
                Cleanup.CoCreateInstance(CategoryGuids.SystemDeviceEnum, (IntPtr)0, ClassContext2.InprocServer, ComInterface.CreateDevEnum, out devEnumPtr);
                CatalogRoot deviceEnum = new CatalogRoot(devEnumPtr);
                if (deviceEnum.CreateClassEnumerator(category, out monikerEnumPtr, 0u) == 0) {
                    ComEnumerator2 monikers = new ComEnumerator2(monikerEnumPtr);
                    while (monikers.Next(1u, out moniker, out fetched) == 0) {
                        ComItem item = new ComItem(moniker);
                        if (item.BindToStorage((IntPtr)0, (IntPtr)0, ComInterface.PropertyBag, out bagPtr) >= 0) {
                            ComPropertyStore3 bag = new ComPropertyStore3(bagPtr);
                            bag.Read(propertyName, ref value, (IntPtr)0);
                            friendlyName = (string)value;
                            // On the match path the moniker and property bag are not released
                            // before returning.
                            if (name == friendlyName) {
                                item.BindToObject((IntPtr)0, (IntPtr)0, ComInterface.BaseFilter, out result);
                                return result;
                            }
                        }
                        if (bagPtr != (IntPtr)0) {
                            Marshal.Release(bagPtr);
                            bagPtr = (IntPtr)0;
                        }
                        if (moniker != (IntPtr)0) {
                            Marshal.Release(moniker);
                            moniker = (IntPtr)0;
                        }
                    }
                }
                return (IntPtr)0;
            } catch {
                return (IntPtr)0;
            } finally {
                if (monikerEnumPtr != (IntPtr)0) {
                    Marshal.Release(monikerEnumPtr);
                }
                if (devEnumPtr != (IntPtr)0) {
                    Marshal.Release(devEnumPtr);
                }
            }
        }
        /// <summary>
        /// Loads fileName into a new file source filter. On success the filter is returned with an
        /// extra AddRef, because finally always drops the creation reference. The caller then holds
        /// exactly one reference. Returns -1 if the source filter cannot be created, otherwise the
        /// HRESULT of the query or the load.
        /// </summary>
        internal static int RegisterComponent(string fileName, out IntPtr filter) {
            int hr = 0;
            IntPtr sourceFilter = (IntPtr)0;
            IntPtr sourceInterface = (IntPtr)0;
            filter = (IntPtr)0;
            try {
                sourceFilter = QueryComObject((IntPtr)0, CategoryGuids.FileSourceFilter);
                if (sourceFilter == (IntPtr)0) {
                    return -1;
                }
                hr = ComInterop.QueryInterface(sourceFilter, ComInterface.FileSourceFilter, out sourceInterface);
                if (hr != 0) {
                    return hr;
                }
                ColumnBinder loader = new ColumnBinder(sourceInterface);
                hr = loader.Load(fileName, (IntPtr)0);
                if (hr == 0) {
                    filter = sourceFilter;
                    // This AddRef balances the unconditional release of sourceFilter in finally.
                    // Removing either one leaks the filter or frees it while the caller still uses
                    // it.
                    Marshal.AddRef(sourceFilter);
                }
                return hr;
            } finally {
                if (sourceInterface != (IntPtr)0) {
                    Marshal.Release(sourceInterface);
                }
                if (sourceFilter != (IntPtr)0) {
                    Marshal.Release(sourceFilter);
                }
            }
        }
        /// <summary>
        /// Lists registered filters that accept the media types offered by pin. It asks the filter
        /// mapper with every distinct major and subtype pair of the pin, above minimumMerit. With
        /// sortByMerit the lists are kept in descending merit order. Entries of equal merit stay in
        /// the order the mapper gave them, because insertion happens only before a strictly lower
        /// merit. names and clsids are always the same length and in the same order.
        /// </summary>
        internal static void ListRegisteredNames(IntPtr pin, ClassContext minimumMerit, bool exactMatch, bool outputNeeded, bool sortByMerit, out List<string> names, out List<string> clsids) {
            IntPtr filterEnumPtr = (IntPtr)0;
            IntPtr moniker = (IntPtr)0;
            IntPtr mapperPtr = (IntPtr)0;
            IntPtr bagPtr = (IntPtr)0;
            uint fetched = 0u;
            IntPtr typeEnumPtr = (IntPtr)0;
            ChangeRecord mediaType = null;
            List<Guid> majorTypes = new List<Guid>();
            List<Guid> subTypes = new List<Guid>();
            Guid[] typePairs = null;
            List<uint> merits = new List<uint>();
            int insertAt = 0;
            names = new List<string>();
            clsids = new List<string>();
            try {
                ChangeSource pinWrapper = new ChangeSource(pin);
                pinWrapper.EnumMediaTypes(out typeEnumPtr);
                ChangeEnumerator types = new ChangeEnumerator(typeEnumPtr);
                while (types.Next(1u, out mediaType, out fetched) == 0) {
                    bool known = false;
                    // Keeps the pair list free of duplicates. majorTypes and subTypes are parallel
                    // lists indexed together.
                    for (int index = 0; index < majorTypes.Count; index++) {
                        if (mediaType.MajorType == majorTypes[index] && mediaType.SubType == subTypes[index]) {
                            known = true;
                            break;
                        }
                    }
                    if (!known) {
                        majorTypes.Add(mediaType.MajorType);
                        subTypes.Add(mediaType.SubType);
                    }
                    ReleaseItemHandles(mediaType);
                    mediaType = null;
                }
                if (majorTypes.Count > 0) {
                    int position = 0;
                    // The mapper expects a flat array of pairs, for example two types give major0,
                    // sub0, major1, sub1. typePairs stays null when the pin offers no types, and
                    // the count passed is then 0.
                    typePairs = new Guid[majorTypes.Count * 2];
                    for (int pairIndex = 0; pairIndex < majorTypes.Count; pairIndex++) {
                        typePairs[position++] = majorTypes[pairIndex];
                        typePairs[position++] = subTypes[pairIndex];
                    }
                }
                if (Cleanup.CoCreateInstance(CategoryGuids.FilterMapper, (IntPtr)0, ClassContext2.InprocServer, ComInterface.FilterMapper2, out mapperPtr) < 0) {
                    return;
                }
                ComSession mapper = new ComSession(mapperPtr);
                if (mapper.EnumMatchingFilters(out filterEnumPtr, 0u, exactMatch, minimumMerit, true, (uint)majorTypes.Count, typePairs, (byte[])null, (IntPtr)0, false, outputNeeded, 0u, (byte[])null, (byte[])null, (IntPtr)0) < 0) {
                    return;
                }
                ComEnumerator2 filterEnum = new ComEnumerator2(filterEnumPtr);
                while (filterEnum.Next(1u, out moniker, out fetched) == 0) {
                    try {
                        string friendlyName = "";
                        string clsidText = "";
                        uint filterMerit = 0u;
                        ComItem item = new ComItem(moniker);
                        object nameValue = null;
                        object clsidValue = null;
                        if (item.BindToStorage((IntPtr)0, (IntPtr)0, ComInterface.PropertyBag, out bagPtr) >= 0) {
                            ComPropertyStore3 bag = new ComPropertyStore3(bagPtr);
                            if (bag.Read(ByteText.Decode(new byte[]{9, 38, 38, 95, 63, 38, 126, 60, 58, 62, 35, 123, 63, 32, 32, 96, 59, 34, 63, 13}), ref nameValue, (IntPtr)0) == 0) {
                                friendlyName = (string)nameValue;
                            }
                            if (bag.Read(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 10}), ref clsidValue, (IntPtr)0) == 0) {
                                clsidText = (string)clsidValue;
                            }
                            // Some monikers lack a class id. The fallback looks it up in the
                            // registry by display name and gives an empty string if no entry
                            // matches.
                            if (clsidText == "" && friendlyName != "") {
                                clsidText = FindClsidByDisplayName(friendlyName);
                            }
                            if (friendlyName != "" || clsidText != "") {
                                if (sortByMerit) {
                                    // A filter with no readable merit gives an empty string here,
                                    // and Convert throws. The per-moniker catch then drops that
                                    // filter from the result.
                                    filterMerit = Convert.ToUInt32(ReadRegisteredValue(clsidText), 16);
                                    insertAt = -1;
                                    for (int slot = 0; slot < merits.Count; slot++) {
                                        if (filterMerit > merits[slot]) {
                                            insertAt = slot;
                                            break;
                                        }
                                    }
                                    if (insertAt == -1) {
                                        names.Add(friendlyName);
                                        clsids.Add(clsidText);
                                        merits.Add(filterMerit);
                                    } else {
                                        names.Insert(insertAt, friendlyName);
                                        clsids.Insert(insertAt, clsidText);
                                        merits.Insert(insertAt, filterMerit);
                                    }
                                } else {
                                    names.Add(friendlyName);
                                    clsids.Add(clsidText);
                                }
                            }
                        }
                    } catch {
                    } finally {
                        if (bagPtr != (IntPtr)0) {
                            Marshal.Release(bagPtr);
                            bagPtr = (IntPtr)0;
                        }
                        if (moniker != (IntPtr)0) {
                            Marshal.Release(moniker);
                            moniker = (IntPtr)0;
                        }
                    }
                }
            } finally {
                if (typeEnumPtr != (IntPtr)0) {
                    Marshal.Release(typeEnumPtr);
                }
                if (filterEnumPtr != (IntPtr)0) {
                    Marshal.Release(filterEnumPtr);
                }
                if (mapperPtr != (IntPtr)0) {
                    Marshal.Release(mapperPtr);
                }
            }
        }
        /// <summary>
        /// Returns the filter's name, or an empty string if the query throws. The graph pointer in
        /// the filter info is AddRef'd by the query and released here.
        /// </summary>
        internal static string GetItemStringProperty(IntPtr filter) {
            ItemStringInfo info = default(ItemStringInfo);
            string name = "";
            try {
                ItemContainer filterWrapper = new ItemContainer(filter);
                filterWrapper.QueryFilterInfo(out info);
                name = info.Name;
            } catch {
            } finally {
                if (info.Graph != (IntPtr)0) {
                    Marshal.Release(info.Graph);
                }
            }
            return name;
        }
        /// <summary>
        /// Returns the first filter in the graph that has no input pins and has a connected output
        /// pin of kind, or of the other kind as a fallback. In effect this is a source filter. The
        /// caller owns the returned filter reference.
        /// </summary>
        internal static IntPtr FindDefaultChild(IntPtr graph, AccessMode kind) {
            int inputCount = 0;
            IntPtr filterEnumPtr = (IntPtr)0;
            IntPtr result = (IntPtr)0;
            IntPtr filter = (IntPtr)0;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            AccessFlags4 direction = AccessFlags4.Input;
            uint fetched = 0u;
            try {
                ShellNamespace graphWrapper = new ShellNamespace(graph);
                graphWrapper.EnumFilters(out filterEnumPtr);
                ComCollection filters = new ComCollection(filterEnumPtr);
                while (filters.Next(1u, out filter, out fetched) == 0) {
                    ItemContainer filterWrapper = new ItemContainer(filter);
                    filterWrapper.EnumPins(out pinEnumPtr);
                    ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
                    while (pins.Next(1u, out pin, out fetched) == 0) {
                        ChangeSource pinWrapper = new ChangeSource(pin);
                        if (pinWrapper.QueryDirection(out direction) >= 0 && direction == AccessFlags4.Input) {
                            inputCount++;
                        }
                        Marshal.Release(pin);
                        pin = (IntPtr)0;
                    }
                    Marshal.Release(pinEnumPtr);
                    pinEnumPtr = (IntPtr)0;
                    // inputCount is per filter. It is reset at the bottom of the loop, and a stale
                    // count would wrongly skip every later filter.
                    if (inputCount == 0) {
                        pin = FindMatchingValue(filter, kind, AccessFlags4.Output);
                        if (pin == (IntPtr)0) {
                            pin = FindMatchingValue(filter, AccessMode.Other, AccessFlags4.Output);
                        }
                        if (pin != (IntPtr)0) {
                            Marshal.Release(pin);
                            pin = (IntPtr)0;
                            // The filter reference moves to result. Zeroing filter keeps both the
                            // loop end and finally from releasing it.
                            result = filter;
                            filter = (IntPtr)0;
                            break;
                        }
                    }
                    Marshal.Release(filter);
                    filter = (IntPtr)0;
                    inputCount = 0;
                }
                return result;
            } finally {
                if (filterEnumPtr != (IntPtr)0) {
                    Marshal.Release(filterEnumPtr);
                }
                if (pinEnumPtr != (IntPtr)0) {
                    Marshal.Release(pinEnumPtr);
                }
                if (filter != (IntPtr)0) {
                    Marshal.Release(filter);
                }
            }
        }
        internal static IntPtr FindChildWithState(IntPtr filter, AccessMode kind, AccessFlags4 direction) {
            int found = -1;
            int typeCount = 0;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            IntPtr typeEnumPtr = (IntPtr)0;
            ChangeRecord mediaType = null;
            AccessFlags4 pinDirection = AccessFlags4.Input;
            uint fetched = 0u;
            ItemContainer filterWrapper = new ItemContainer(filter);
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            try {
                while (found < 0 && pins.Next(1u, out pin, out fetched) == 0) {
                    ChangeSource pinWrapper = new ChangeSource(pin);
                    if (pinWrapper.QueryDirection(out pinDirection) >= 0 && pinDirection == direction) {
                        if (pinWrapper.EnumMediaTypes(out typeEnumPtr) >= 0) {
                            ChangeEnumerator types = new ChangeEnumerator(typeEnumPtr);
                            typeCount = 0;
                            while (found < 0 && types.Next(1u, out mediaType, out fetched) == 0) {
                                typeCount++;
                                if (GetEntryKind(mediaType) == kind) {
                                    found = 0;
                                }
                                ReleaseItemHandles(mediaType);
                                mediaType = null;
                                // Only the first media type is checked, so the loop body runs at
                                // most once and typeCount ends as 0 or 1.
                                break;
                            }
                            Marshal.Release(typeEnumPtr);
                            typeEnumPtr = (IntPtr)0;
                            // A pin of the right direction that lists no media types is accepted,
                            // so a filter whose type list is filled only after connection still
                            // yields a pin.
                            if (typeCount == 0) {
                                found = 0;
                            }
                        } else {
                            found = 0;
                        }
                    }
                    // Once found is set, the current pin is kept and returned rather than
                    // released.
                    if (found < 0) {
                        Marshal.Release(pin);
                        pin = (IntPtr)0;
                    }
                }
            } finally {
                // The pin enumerator is released even when a COM call throws. A pin already picked
                // is still returned, because the finally block does not touch it.
                Marshal.Release(pinEnumPtr);
            }
            return pin;
        }
        internal static IntPtr FindFirstByState(IntPtr filter, AccessFlags4 direction) {
            int found = -1;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            AccessFlags4 pinDirection = AccessFlags4.Input;
            uint fetched = 0u;
            ItemContainer filterWrapper = new ItemContainer(filter);
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            while (found < 0 && pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                if (pinWrapper.QueryDirection(out pinDirection) >= 0 && pinDirection == direction) {
                    found = 0;
                }
                if (found < 0) {
                    Marshal.Release(pin);
                    pin = (IntPtr)0;
                }
            }
            Marshal.Release(pinEnumPtr);
            return pin;
        }
        /// <summary>
        /// Matches on the connection media type, so only connected pins of the given direction can
        /// be returned. The caller owns the returned pin.
        /// </summary>
        internal static IntPtr FindMatchingValue(IntPtr filter, AccessMode kind, AccessFlags4 direction) {
            int found = -1;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            ChangeRecord mediaType = new ChangeRecord();
            AccessFlags4 pinDirection = AccessFlags4.Input;
            uint fetched = 0u;
            ItemContainer filterWrapper = new ItemContainer(filter);
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            while (found < 0 && pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                if (pinWrapper.QueryDirection(out pinDirection) >= 0 && pinDirection == direction && pinWrapper.ConnectionMediaType(mediaType) >= 0) {
                    if (GetEntryKind(mediaType) == kind) {
                        found = 0;
                    }
                    ReleaseItemHandles(mediaType);
                }
                if (found < 0) {
                    Marshal.Release(pin);
                    pin = (IntPtr)0;
                }
            }
            Marshal.Release(pinEnumPtr);
            pinEnumPtr = (IntPtr)0;
            return pin;
        }
        /// <summary>
        /// Returns the first unconnected pin of the given direction that offers any media type of
        /// kind. Unlike most helpers here, all its types are scanned, not just the first. Connected
        /// pins are skipped.
        /// </summary>
        internal static IntPtr FindEntryWithoutDefault(IntPtr filter, AccessMode kind, AccessFlags4 direction) {
            int found = -1;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            IntPtr connected = (IntPtr)0;
            IntPtr typeEnumPtr = (IntPtr)0;
            ChangeRecord mediaType = null;
            AccessFlags4 pinDirection = AccessFlags4.Input;
            uint fetched = 0u;
            ItemContainer filterWrapper = new ItemContainer(filter);
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            while (found < 0 && pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                if (pinWrapper.QueryDirection(out pinDirection) >= 0 && pinDirection == direction) {
                    if (pinWrapper.ConnectedTo(out connected) >= 0) {
                        Marshal.Release(connected);
                        connected = (IntPtr)0;
                    } else {
                        pinWrapper.EnumMediaTypes(out typeEnumPtr);
                        if (typeEnumPtr != (IntPtr)0) {
                            ChangeEnumerator types = new ChangeEnumerator(typeEnumPtr);
                            while (types.Next(1u, out mediaType, out fetched) == 0) {
                                if (GetEntryKind(mediaType) == kind) {
                                    found = 0;
                                }
                                ReleaseItemHandles(mediaType);
                                mediaType = null;
                            }
                            Marshal.Release(typeEnumPtr);
                            typeEnumPtr = (IntPtr)0;
                        }
                    }
                }
                if (found < 0) {
                    Marshal.Release(pin);
                    pin = (IntPtr)0;
                }
            }
            Marshal.Release(pinEnumPtr);
            return pin;
        }
        /// <summary>
        /// Returns the first unconnected output pin in the graph whose first media type is of kind,
        /// owned by the caller. Both loops stop once result is set.
        /// </summary>
        internal static IntPtr FindOwnerItem(IntPtr graph, AccessMode kind) {
            IntPtr filterEnumPtr = (IntPtr)0;
            IntPtr filter = (IntPtr)0;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            IntPtr connected = (IntPtr)0;
            IntPtr result = (IntPtr)0;
            IntPtr typeEnumPtr = (IntPtr)0;
            ChangeRecord mediaType = null;
            AccessFlags4 direction = AccessFlags4.Input;
            uint fetched = 0u;
            ShellNamespace graphWrapper = new ShellNamespace(graph);
            if (graphWrapper.EnumFilters(out filterEnumPtr) < 0) {
                return (IntPtr)0;
            }
            ComCollection filters = new ComCollection(filterEnumPtr);
            while (result == (IntPtr)0 && filters.Next(1u, out filter, out fetched) == 0) {
                ItemContainer filterWrapper = new ItemContainer(filter);
                if (filterWrapper.EnumPins(out pinEnumPtr) >= 0) {
                    ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
                    while (result == (IntPtr)0 && pins.Next(1u, out pin, out fetched) == 0) {
                        ChangeSource pinWrapper = new ChangeSource(pin);
                        if (pinWrapper.QueryDirection(out direction) >= 0 && direction == AccessFlags4.Output) {
                            if (pinWrapper.ConnectedTo(out connected) < 0) {
                                pinWrapper.EnumMediaTypes(out typeEnumPtr);
                                if (typeEnumPtr != (IntPtr)0) {
                                    ChangeEnumerator types = new ChangeEnumerator(typeEnumPtr);
                                    while (types.Next(1u, out mediaType, out fetched) == 0) {
                                        if (GetEntryKind(mediaType) == kind) {
                                            result = pin;
                                            pin = (IntPtr)0;
                                        }
                                        ReleaseItemHandles(mediaType);
                                        mediaType = null;
                                        break;
                                    }
                                    Marshal.Release(typeEnumPtr);
                                    typeEnumPtr = (IntPtr)0;
                                }
                            } else {
                                Marshal.Release(connected);
                                connected = (IntPtr)0;
                            }
                        }
                        if (pin != (IntPtr)0) {
                            Marshal.Release(pin);
                            pin = (IntPtr)0;
                        }
                    }
                    Marshal.Release(pinEnumPtr);
                    pinEnumPtr = (IntPtr)0;
                }
                Marshal.Release(filter);
                filter = (IntPtr)0;
            }
            Marshal.Release(filterEnumPtr);
            filterEnumPtr = (IntPtr)0;
            return result;
        }
        /// <summary>
        /// Looks among filters with no output pins, which are renderers or sinks. Only the first
        /// pin of each is checked, by its first offered type, or by its connection type if it
        /// offers none. Returns that pin, owned by the caller, or zero.
        /// </summary>
        internal static IntPtr FindEmptyGroup(IntPtr graph, AccessMode kind) {
            int found = -1;
            int outputCount = 0;
            IntPtr filterEnumPtr = (IntPtr)0;
            IntPtr filter = (IntPtr)0;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            IntPtr typeEnumPtr = (IntPtr)0;
            ChangeRecord mediaType = null;
            ChangeRecord connectionType = new ChangeRecord();
            AccessFlags4 direction = AccessFlags4.Input;
            uint fetched = 0u;
            int typeCount = 0;
            ShellNamespace graphWrapper = new ShellNamespace(graph);
            graphWrapper.EnumFilters(out filterEnumPtr);
            ComCollection filters = new ComCollection(filterEnumPtr);
            while (found < 0 && filters.Next(1u, out filter, out fetched) == 0) {
                ItemContainer filterWrapper = new ItemContainer(filter);
                filterWrapper.EnumPins(out pinEnumPtr);
                ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
                while (pins.Next(1u, out pin, out fetched) == 0) {
                    ChangeSource pinWrapper = new ChangeSource(pin);
                    if (pinWrapper.QueryDirection(out direction) >= 0 && direction == AccessFlags4.Output) {
                        outputCount++;
                    }
                    Marshal.Release(pin);
                    pin = (IntPtr)0;
                }
                // outputCount is reset for each filter at the bottom of the loop, so a later
                // filter is not judged by an earlier one's outputs.
                if (outputCount == 0) {
                    pins.Reset();
                    while (pins.Next(1u, out pin, out fetched) == 0) {
                        ChangeSource pinWrapper = new ChangeSource(pin);
                        if (pinWrapper.EnumMediaTypes(out typeEnumPtr) >= 0) {
                            ChangeEnumerator types = new ChangeEnumerator(typeEnumPtr);
                            while (types.Next(1u, out mediaType, out fetched) == 0) {
                                typeCount++;
                                if (GetEntryKind(mediaType) == kind) {
                                    found = 0;
                                }
                                ReleaseItemHandles(mediaType);
                                mediaType = null;
                                break;
                            }
                            Marshal.Release(typeEnumPtr);
                            typeEnumPtr = (IntPtr)0;
                        }
                        // typeCount is only zero when the pin offered no types. The connection
                        // type is then used so pins that list types only while disconnected still
                        // classify.
                        if (typeCount == 0 && pinWrapper.ConnectionMediaType(connectionType) >= 0) {
                            if (GetEntryKind(connectionType) == kind) {
                                found = 0;
                            }
                            ReleaseItemHandles(connectionType);
                        }
                        if (found < 0) {
                            Marshal.Release(pin);
                            pin = (IntPtr)0;
                        }
                        break;
                    }
                }
                outputCount = 0;
                typeCount = 0;
                Marshal.Release(pinEnumPtr);
                pinEnumPtr = (IntPtr)0;
                Marshal.Release(filter);
                filter = (IntPtr)0;
            }
            Marshal.Release(filterEnumPtr);
            return pin;
        }
        /// <summary>
        /// Same search as FindEmptyGroup, but returns the owning filter instead of the pin. The
        /// matching filter is not released, so the caller owns that reference. When nothing
        /// matches, zero is returned.
        /// </summary>
        internal static IntPtr FindEmptyGroupLast(IntPtr graph, AccessMode kind) {
            int found = -1;
            int outputCount = 0;
            IntPtr filterEnumPtr = (IntPtr)0;
            IntPtr filter = (IntPtr)0;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            IntPtr typeEnumPtr = (IntPtr)0;
            ChangeRecord mediaType = null;
            ChangeRecord connectionType = new ChangeRecord();
            AccessFlags4 direction = AccessFlags4.Input;
            uint fetched = 0u;
            int typeCount = 0;
            ShellNamespace graphWrapper = new ShellNamespace(graph);
            graphWrapper.EnumFilters(out filterEnumPtr);
            ComCollection filters = new ComCollection(filterEnumPtr);
            while (found < 0 && filters.Next(1u, out filter, out fetched) == 0) {
                ItemContainer filterWrapper = new ItemContainer(filter);
                filterWrapper.EnumPins(out pinEnumPtr);
                ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
                while (pins.Next(1u, out pin, out fetched) == 0) {
                    ChangeSource pinWrapper = new ChangeSource(pin);
                    if (pinWrapper.QueryDirection(out direction) >= 0 && direction == AccessFlags4.Output) {
                        outputCount++;
                    }
                    Marshal.Release(pin);
                    pin = (IntPtr)0;
                }
                if (outputCount == 0) {
                    pins.Reset();
                    while (pins.Next(1u, out pin, out fetched) == 0) {
                        ChangeSource pinWrapper = new ChangeSource(pin);
                        if (pinWrapper.EnumMediaTypes(out typeEnumPtr) >= 0) {
                            ChangeEnumerator types = new ChangeEnumerator(typeEnumPtr);
                            while (types.Next(1u, out mediaType, out fetched) == 0) {
                                typeCount++;
                                if (GetEntryKind(mediaType) == kind) {
                                    found = 0;
                                }
                                ReleaseItemHandles(mediaType);
                                mediaType = null;
                                break;
                            }
                            Marshal.Release(typeEnumPtr);
                            typeEnumPtr = (IntPtr)0;
                        }
                        if (typeCount == 0 && pinWrapper.ConnectionMediaType(connectionType) >= 0) {
                            if (GetEntryKind(connectionType) == kind) {
                                found = 0;
                            }
                            ReleaseItemHandles(connectionType);
                        }
                        Marshal.Release(pin);
                        pin = (IntPtr)0;
                        break;
                    }
                }
                outputCount = 0;
                typeCount = 0;
                Marshal.Release(pinEnumPtr);
                pinEnumPtr = (IntPtr)0;
                if (found == 0) {
                    break;
                }
                Marshal.Release(filter);
                filter = (IntPtr)0;
            }
            Marshal.Release(filterEnumPtr);
            return filter;
        }
        /// <summary>
        /// Counts pins of the given direction that are currently connected. Each peer reference is
        /// dropped as soon as it has been counted.
        /// </summary>
        internal static int CountItemsOfState(IntPtr filter, AccessFlags4 direction) {
            int count = 0;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            IntPtr connected = (IntPtr)0;
            AccessFlags4 pinDirection = AccessFlags4.Input;
            uint fetched = 0u;
            ItemContainer filterWrapper = new ItemContainer(filter);
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            while (pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                if (pinWrapper.QueryDirection(out pinDirection) >= 0 && pinDirection == direction && pinWrapper.ConnectedTo(out connected) >= 0) {
                    count++;
                    Marshal.Release(connected);
                    connected = (IntPtr)0;
                }
                Marshal.Release(pin);
            }
            Marshal.Release(pinEnumPtr);
            return count;
        }
        internal static int CountMatchingItems(IntPtr filter, AccessFlags4 direction) {
            int count = 0;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            AccessFlags4 pinDirection = AccessFlags4.Input;
            uint fetched = 0u;
            ItemContainer filterWrapper = new ItemContainer(filter);
            filterWrapper.EnumPins(out pinEnumPtr);
            ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
            while (pins.Next(1u, out pin, out fetched) == 0) {
                ChangeSource pinWrapper = new ChangeSource(pin);
                if (pinWrapper.QueryDirection(out pinDirection) >= 0 && pinDirection == direction) {
                    count++;
                }
                Marshal.Release(pin);
            }
            Marshal.Release(pinEnumPtr);
            return count;
        }
        /// <summary>
        /// Returns the first pin whose name, lowercased, contains fragment. fragment is not
        /// lowercased here, so it must already be lowercase to match. Returns 0 and an owned pin,
        /// or -1.
        /// </summary>
        internal static int FindItemByNameFragment(IntPtr filter, string fragment, out IntPtr foundPin) {
            int result = -1;
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            ItemFields info = default(ItemFields);
            uint fetched = 0u;
            foundPin = (IntPtr)0;
            try {
                ItemContainer filterWrapper = new ItemContainer(filter);
                filterWrapper.EnumPins(out pinEnumPtr);
                ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
                while (pins.Next(1u, out pin, out fetched) == 0) {
                    ChangeSource pinWrapper = new ChangeSource(pin);
                    if (pinWrapper.QueryPinInfo(out info) == 0 && info.Name.ToLower().Contains(fragment)) {
                        result = 0;
                        foundPin = pin;
                        pin = (IntPtr)0;
                        break;
                    }
                    if (info.Filter != (IntPtr)0) {
                        Marshal.Release(info.Filter);
                        info.Filter = (IntPtr)0;
                    }
                    if (pin != (IntPtr)0) {
                        Marshal.Release(pin);
                        pin = (IntPtr)0;
                    }
                }
            } finally {
                if (info.Filter != (IntPtr)0) {
                    Marshal.Release(info.Filter);
                }
                if (pin != (IntPtr)0) {
                    Marshal.Release(pin);
                }
                if (pinEnumPtr != (IntPtr)0) {
                    Marshal.Release(pinEnumPtr);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the first pin of the given direction whose kernel pin category equals category
        /// and whose first media type's major type matches kind. Only video and audio can match.
        /// For any other kind the method always gives -1.
        /// </summary>
        internal static int FindItemForGuid(IntPtr filter, AccessMode kind, AccessFlags4 direction, Guid category, out IntPtr foundPin) {
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            AccessFlags4 pinDirection = AccessFlags4.Input;
            IntPtr typeEnumPtr = (IntPtr)0;
            ChangeRecord mediaType = null;
            uint fetched = 0u;
            foundPin = (IntPtr)0;
            try {
                ItemContainer filterWrapper = new ItemContainer(filter);
                filterWrapper.EnumPins(out pinEnumPtr);
                ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
                while (foundPin == (IntPtr)0 && pins.Next(1u, out pin, out fetched) == 0) {
                    ChangeSource pinWrapper = new ChangeSource(pin);
                    if (pinWrapper.QueryDirection(out pinDirection) == 0 && pinDirection == direction && HasPinCategory(pin, category)) {
                        pinWrapper.EnumMediaTypes(out typeEnumPtr);
                        ChangeEnumerator types = new ChangeEnumerator(typeEnumPtr);
                        while (types.Next(1u, out mediaType, out fetched) == 0) {
                            if (mediaType.MajorType == KnownGuids.VideoMajor && kind == AccessMode.Video || mediaType.MajorType == KnownGuids.AudioMajor && kind == AccessMode.Audio) {
                                foundPin = pin;
                                pin = (IntPtr)0;
                            }
                            ReleaseItemHandles(mediaType);
                            mediaType = null;
                            break;
                        }
                        Marshal.Release(typeEnumPtr);
                        typeEnumPtr = (IntPtr)0;
                    }
                    if (pin != (IntPtr)0) {
                        Marshal.Release(pin);
                        pin = (IntPtr)0;
                    }
                }
                if (foundPin != (IntPtr)0) {
                    return 0;
                }
                return -1;
            } finally {
                if (mediaType != null) {
                    ReleaseItemHandles(mediaType);
                }
                if (typeEnumPtr != (IntPtr)0) {
                    Marshal.Release(typeEnumPtr);
                }
                if (pin != (IntPtr)0) {
                    Marshal.Release(pin);
                }
                if (pinEnumPtr != (IntPtr)0) {
                    Marshal.Release(pinEnumPtr);
                }
            }
        }
        /// <summary>
        /// Reads the pin's category through the kernel-streaming property set. Pins without that
        /// interface, or where the read fails, never match. The buffer is sized for one GUID.
        /// </summary>
        private static bool HasPinCategory(IntPtr pin, Guid category) {
            int hr = -1;
            bool matches = false;
            IntPtr propertySetPtr = (IntPtr)0;
            IntPtr buffer = (IntPtr)0;
            Guid pinCategory = Guid.Empty;
            uint returned = 0u;
            try {
                buffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(Guid)));
                if (ComInterop.QueryInterface(pin, ComInterface.KsPropertySet, out propertySetPtr) >= 0) {
                    PropertyStoreReader propertySet = new PropertyStoreReader(propertySetPtr);
                    hr = propertySet.Get(CategoryGuids.PinPropertySet, 0u, (IntPtr)0, 0u, buffer, (uint)Marshal.SizeOf(typeof(Guid)), out returned);
                }
                if (hr == 0) {
                    pinCategory = (Guid)Marshal.PtrToStructure(buffer, typeof(Guid));
                    if (category == pinCategory) {
                        matches = true;
                    }
                }
                return matches;
            } finally {
                if (propertySetPtr != (IntPtr)0) {
                    Marshal.Release(propertySetPtr);
                }
                if (buffer != (IntPtr)0) {
                    Marshal.FreeCoTaskMem(buffer);
                }
            }
        }
        /// <summary>
        /// Returns the first pin whose name exactly equals a fixed string, owned by the caller, or
        /// zero.
        /// </summary>
        internal static IntPtr FindIconKey(IntPtr filter) {
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            ItemFields info = default(ItemFields);
            uint fetched = 0u;
            try {
                IntPtr result = (IntPtr)0;
                ItemContainer filterWrapper = new ItemContainer(filter);
                filterWrapper.EnumPins(out pinEnumPtr);
                ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
                while (pins.Next(1u, out pin, out fetched) == 0) {
                    ChangeSource pinWrapper = new ChangeSource(pin);
                    if (pinWrapper.QueryPinInfo(out info) == 0) {
                        if (info.Name == ByteText.Decode(new byte[]{58, 59, 13, 36, 10, 42, 92, 34, 60, 124, 63, 13})) {
                            result = pin;
                            pin = (IntPtr)0;
                            break;
                        }
                        if (info.Filter != (IntPtr)0) {
                            Marshal.Release(info.Filter);
                            info.Filter = (IntPtr)0;
                        }
                    }
                    // On a match the loop breaks before this release, and pin was zeroed so
                    // finally skips it.
                    Marshal.Release(pin);
                    pin = (IntPtr)0;
                }
                return result;
            } finally {
                if (info.Filter != (IntPtr)0) {
                    Marshal.Release(info.Filter);
                }
                if (pin != (IntPtr)0) {
                    Marshal.Release(pin);
                }
                if (pinEnumPtr != (IntPtr)0) {
                    Marshal.Release(pinEnumPtr);
                }
            }
        }
        internal static IntPtr FindSecondaryKey(IntPtr filter) {
            IntPtr pinEnumPtr = (IntPtr)0;
            IntPtr pin = (IntPtr)0;
            ItemFields info = default(ItemFields);
            uint fetched = 0u;
            try {
                IntPtr result = (IntPtr)0;
                ItemContainer filterWrapper = new ItemContainer(filter);
                filterWrapper.EnumPins(out pinEnumPtr);
                ItemEnumerator pins = new ItemEnumerator(pinEnumPtr);
                while (pins.Next(1u, out pin, out fetched) == 0) {
                    ChangeSource pinWrapper = new ChangeSource(pin);
                    if (pinWrapper.QueryPinInfo(out info) == 0) {
                        if (info.Name == ByteText.Decode(new byte[]{60, 96, 38, 95, 125, 42, 32, 124, 58, 34, 40, 13})) {
                            result = pin;
                            pin = (IntPtr)0;
                            break;
                        }
                        if (info.Filter != (IntPtr)0) {
                            Marshal.Release(info.Filter);
                            info.Filter = (IntPtr)0;
                        }
                    }
                    Marshal.Release(pin);
                    pin = (IntPtr)0;
                }
                return result;
            } finally {
                if (info.Filter != (IntPtr)0) {
                    Marshal.Release(info.Filter);
                }
                if (pin != (IntPtr)0) {
                    Marshal.Release(pin);
                }
                if (pinEnumPtr != (IntPtr)0) {
                    Marshal.Release(pinEnumPtr);
                }
            }
        }
        /// <summary>
        /// Major type decides first. The format type is consulted only for a major type that is
        /// neither video, audio nor the other type, so a stream with a known video major type never
        /// reads as audio.
        /// </summary>
        internal static AccessMode GetEntryKind(ChangeRecord record) {
            if (record.MajorType == KnownGuids.VideoMajor) {
                return AccessMode.Video;
            }
            if (record.MajorType == KnownGuids.AudioMajor) {
                return AccessMode.Audio;
            }
            if (record.MajorType == KnownGuids.OtherMajor) {
                return AccessMode.Other;
            }
            if (record.FormatType == CategoryGuids.VideoFormat1 || record.FormatType == CategoryGuids.VideoFormat2 || record.FormatType == CategoryGuids.VideoFormat3 || record.FormatType == CategoryGuids.VideoFormat4) {
                return AccessMode.Video;
            }
            if (record.FormatType == CategoryGuids.AudioFormat) {
                return AccessMode.Audio;
            }
            return AccessMode.Other;
        }
        /// <summary>
        /// Reports whether the named or class-id filter can be created and exposes at least one
        /// property page. Any failure, including an invalid clsid, gives false.
        /// </summary>
        internal static bool IsComponentRegistered(string name, string clsid) {
            IntPtr pagesPtr = (IntPtr)0;
            IntPtr filter = (IntPtr)0;
            try {
                filter = CreateComObject(name, clsid);
                if (filter == (IntPtr)0) {
                    Cleanup.CoCreateInstance(new Guid(clsid), (IntPtr)0, ClassContext2.InprocServer, ComInterface.BaseFilter, out filter);
                }
                if (filter != (IntPtr)0) {
                    ComInterop.QueryInterface(filter, ComInterface.SpecifyPropertyPages, out pagesPtr);
                    if (pagesPtr != (IntPtr)0) {
                        return HasPropertyPages(pagesPtr);
                    }
                }
                return false;
            } catch {
                return false;
            } finally {
                if (pagesPtr != (IntPtr)0) {
                    Marshal.Release(pagesPtr);
                }
                if (filter != (IntPtr)0) {
                    Marshal.Release(filter);
                }
            }
        }
        /// <summary>
        /// Like IsComponentRegistered, but creates the class from the given DLL through its
        /// exported class-object function. It falls back to COM registration. The module is freed
        /// only after the filter is released, because the filter's code lives in it.
        /// </summary>
        internal static bool IsGuidRegistered(string modulePath, Guid clsid) {
            IntPtr module = (IntPtr)0;
            IntPtr pagesPtr = (IntPtr)0;
            IntPtr filter = (IntPtr)0;
            try {
                module = HandleCleanup.LoadLibrary(modulePath);
                filter = QueryComObject(module, clsid);
                if (filter == (IntPtr)0) {
                    Cleanup.CoCreateInstance(clsid, (IntPtr)0, ClassContext2.InprocServer, ComInterface.BaseFilter, out filter);
                }
                if (filter != (IntPtr)0) {
                    ComInterop.QueryInterface(filter, ComInterface.SpecifyPropertyPages, out pagesPtr);
                    if (pagesPtr != (IntPtr)0) {
                        return HasPropertyPages(pagesPtr);
                    }
                }
                return false;
            } catch {
                return false;
            } finally {
                if (pagesPtr != (IntPtr)0) {
                    Marshal.Release(pagesPtr);
                }
                if (filter != (IntPtr)0) {
                    Marshal.Release(filter);
                }
                if (module != (IntPtr)0) {
                    HandleCleanup.FreeLibrary(module);
                }
            }
        }
        /// <summary>
        /// Frees the page array the object allocated, whether or not pages were found.
        /// </summary>
        private static bool HasPropertyPages(IntPtr pagesPtr) {
            BufferInfo pages = default(BufferInfo);
            pages.Elements = (IntPtr)0;
            try {
                BlobReader reader = new BlobReader(pagesPtr);
                if (reader.GetPages(out pages) >= 0 && pages.Count > 0u) {
                    return true;
                }
                return false;
            } finally {
                if (pages.Elements != (IntPtr)0) {
                    Marshal.FreeCoTaskMem(pages.Elements);
                }
            }
        }
        /// <summary>
        /// Shows the property pages of a filter made by name or class id. The filter is first added
        /// to a throwaway graph, since some filters need a graph before their pages work. All
        /// failures are silent.
        /// </summary>
        internal static void ApplyRegistrationByName(string name, string clsid, IntPtr owner) {
            IntPtr pagesPtr = (IntPtr)0;
            IntPtr graphPtr = (IntPtr)0;
            IntPtr filter = (IntPtr)0;
            BufferInfo pages = default(BufferInfo);
            pages.Elements = (IntPtr)0;
            try {
                if ((filter = CreateComObject(name, clsid)) == (IntPtr)0) {
                    return;
                }
                if (Cleanup.CoCreateInstance(CategoryGuids.FilterGraph, (IntPtr)0, ClassContext2.InprocServer, ComInterface.GraphBuilder, out graphPtr) < 0) {
                    return;
                }
                ShellNamespace graph = new ShellNamespace(graphPtr);
                if (graph.AddFilter(filter, name) < 0) {
                    return;
                }
                if (ComInterop.QueryInterface(filter, ComInterface.SpecifyPropertyPages, out pagesPtr) < 0) {
                    return;
                }
                BlobReader reader = new BlobReader(pagesPtr);
                if (reader.GetPages(out pages) >= 0) {
                    ComInterop.ToGuidArray(pages.Elements, pages.Count);
                    ShellNotifier.OleCreatePropertyFrame(owner, 0u, 0u, name, 1u, ref filter, pages.Count, pages.Elements, 0u, 0u, (IntPtr)0);
                }
                return;
            } catch {
                return;
            } finally {
                if (pages.Elements != (IntPtr)0) {
                    Marshal.FreeCoTaskMem(pages.Elements);
                }
                if (pagesPtr != (IntPtr)0) {
                    Marshal.Release(pagesPtr);
                }
                if (filter != (IntPtr)0) {
                    Marshal.Release(filter);
                }
                if (graphPtr != (IntPtr)0) {
                    Marshal.Release(graphPtr);
                }
            }
        }
        /// <summary>
        /// Shows property pages for any object that has them. If it is a filter outside any graph,
        /// a temporary graph is made and the filter added. The caption comes from the filter name
        /// or the pin name.
        /// </summary>
        internal static void ApplyRegistrationByHandle(IntPtr unknown, IntPtr owner) {
            IntPtr pagesPtr = (IntPtr)0;
            IntPtr filterPtr = (IntPtr)0;
            IntPtr pinPtr = (IntPtr)0;
            IntPtr graphPtr = (IntPtr)0;
            ItemStringInfo filterInfo = default(ItemStringInfo);
            ItemFields pinInfo = default(ItemFields);
            string caption = "";
            BufferInfo pages = default(BufferInfo);
            pages.Elements = (IntPtr)0;
            try {
                if (ComInterop.QueryInterface(unknown, ComInterface.SpecifyPropertyPages, out pagesPtr) < 0) {
                    return;
                }
                if (ComInterop.QueryInterface(unknown, ComInterface.BaseFilter, out filterPtr) >= 0) {
                    if (new ItemContainer(filterPtr).QueryFilterInfo(out filterInfo) >= 0) {
                        caption = filterInfo.Name;
                        if (filterInfo.Graph == (IntPtr)0 && Cleanup.CoCreateInstance(CategoryGuids.FilterGraph, (IntPtr)0, ClassContext2.InprocServer, ComInterface.GraphBuilder, out graphPtr) >= 0) {
                            new ShellNamespace(graphPtr).AddFilter(filterPtr, caption);
                        }
                    }
                } else if (ComInterop.QueryInterface(unknown, ComInterface.Pin, out pinPtr) >= 0 && new ChangeSource(pinPtr).QueryPinInfo(out pinInfo) >= 0) {
                    caption = pinInfo.Name;
                }
                if (new BlobReader(pagesPtr).GetPages(out pages) >= 0) {
                    ShellNotifier.OleCreatePropertyFrame(owner, 0u, 0u, caption, 1u, ref unknown, pages.Count, pages.Elements, 0u, 0u, (IntPtr)0);
                }
                return;
            } catch {
                return;
            } finally {
                if (filterInfo.Graph != (IntPtr)0) {
                    Marshal.Release(filterInfo.Graph);
                }
                if (pinInfo.Filter != (IntPtr)0) {
                    Marshal.Release(pinInfo.Filter);
                }
                if (filterPtr != (IntPtr)0) {
                    Marshal.Release(filterPtr);
                }
                if (pinPtr != (IntPtr)0) {
                    Marshal.Release(pinPtr);
                }
                if (graphPtr != (IntPtr)0) {
                    Marshal.Release(graphPtr);
                }
                if (pagesPtr != (IntPtr)0) {
                    Marshal.Release(pagesPtr);
                }
                if (pages.Elements != (IntPtr)0) {
                    Marshal.FreeCoTaskMem(pages.Elements);
                }
            }
        }
        /// <summary>
        /// Shows the property pages of a filter loaded straight from a DLL. The DLL's page classes
        /// are registered for this process only while the frame is open, because the pages cannot
        /// be created through COM registration otherwise. Every registration is revoked in finally,
        /// before the module is freed.
        /// </summary>
        internal static void ApplyTypeLibrary(string modulePath, string name, Guid clsid, IntPtr owner) {
            IntPtr graphPtr = (IntPtr)0;
            IntPtr module = (IntPtr)0;
            IntPtr procAddress = (IntPtr)0;
            IntPtr factoryPtr = (IntPtr)0;
            IntPtr filter = (IntPtr)0;
            IntPtr pagesPtr = (IntPtr)0;
            List<uint> cookies = new List<uint>();
            BufferInfo pages = default(BufferInfo);
            pages.Elements = (IntPtr)0;
            uint cookie = 0u;
            try {
                if (Cleanup.CoCreateInstance(CategoryGuids.FilterGraph, (IntPtr)0, ClassContext2.InprocServer, ComInterface.GraphBuilder, out graphPtr) < 0) {
                    return;
                }
                ShellNamespace graph = new ShellNamespace(graphPtr);
                if ((module = HandleCleanup.LoadLibrary(modulePath)) == (IntPtr)0) {
                    return;
                }
                if ((procAddress = HandleCleanup.GetProcAddress(module, ByteText.Decode(new byte[]{9, 62, 35, 95, 37, 62, 40, 94, 60, 62, 96, 35, 37, 37, 126, 32, 60, 59, 123, 35, 93, 39, 32, 94, 58, 59, 39, 10}))) == (IntPtr)0) {
                    return;
                }
                CreateInstanceDelegate getClassObject = (CreateInstanceDelegate)Marshal.GetDelegateForFunctionPointer(procAddress, typeof(CreateInstanceDelegate));
                if (getClassObject.Invoke(clsid, ComInterface.ClassFactory, out factoryPtr) != 0) {
                    return;
                }
                ClassObjectWrapper factory = new ClassObjectWrapper(factoryPtr);
                factory.CreateInstance((IntPtr)0, ComInterface.BaseFilter, out filter);
                if (filter == (IntPtr)0) {
                    return;
                }
                if (graph.AddFilter(filter, name) < 0) {
                    return;
                }
                if (ComInterop.QueryInterface(filter, ComInterface.SpecifyPropertyPages, out pagesPtr) < 0) {
                    return;
                }
                BlobReader reader = new BlobReader(pagesPtr);
                if (reader.GetPages(out pages) < 0) {
                    return;
                }
                Guid[] pageIds = ComInterop.ToGuidArray(pages.Elements, pages.Count);
                for (int index = 0; index < pageIds.Length; index++) {
                    IntPtr pageFactory = (IntPtr)0;
                    getClassObject.Invoke(pageIds[index], ComInterface.ClassFactory, out pageFactory);
                    if (pageFactory != (IntPtr)0) {
                        // Only cookies of successful registrations are kept, so the revoke loop
                        // never sees an unissued cookie.
                        if (Cleanup.CoRegisterClassObject(pageIds[index], pageFactory, ClassContext2.InprocServer, ComFlags2.MultiSeparate, out cookie) == 0) {
                            cookies.Add(cookie);
                        }
                        Marshal.Release(pageFactory);
                    }
                }
                ShellNotifier.OleCreatePropertyFrame(owner, 0u, 0u, name, 1u, ref filter, pages.Count, pages.Elements, 0u, 0u, (IntPtr)0);
            } catch {
            } finally {
                for (int index = 0; index < cookies.Count; index++) {
                    Cleanup.CoRevokeClassObject(cookies[index]);
                }
                if (pages.Elements != (IntPtr)0) {
                    Marshal.FreeCoTaskMem(pages.Elements);
                }
                if (pagesPtr != (IntPtr)0) {
                    Marshal.Release(pagesPtr);
                }
                if (filter != (IntPtr)0) {
                    Marshal.Release(filter);
                }
                if (factoryPtr != (IntPtr)0) {
                    Marshal.Release(factoryPtr);
                }
                if (graphPtr != (IntPtr)0) {
                    Marshal.Release(graphPtr);
                }
                // The library is freed last, after every object created from it has been released.
                if (module != (IntPtr)0) {
                    HandleCleanup.FreeLibrary(module);
                }
            }
        }
        /// <summary>
        /// Returns the filter's merit as hex text, or an empty string if not found or on error. The
        /// merit is read at byte offset 4 of the binary filter data blob, or else from a DWORD
        /// value under the class id key. A bare 36-character GUID is wrapped in braces first.
        /// </summary>
        internal static string ReadRegisteredValue(string clsid) {
            RegistryKey key = null;
            object value = null;
            bool found = false;
            int merit = -2;
            try {
                if (clsid.Length == 36) {
                    clsid = ByteText.Decode(new byte[]{61, 58}) + clsid + ByteText.Decode(new byte[]{61, 33});
                }
                if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 62, 42, 32, 10, 60, 96, 32, 123, 10, 40, 92, 95, 62, 62, 62, 94, 33, 40, 32, 10, 62, 91, 94, 94, 33, 37, 32, 91, 38, 96, 13, 94, 34, 96, 93, 9, 59, 96, 13, 94, 33, 37, 92, 10, 13, 124, 13, 9, 58, 41, 32, 91, 58, 125, 92, 9, 33, 41, 92, 58, 46, 125, 41, 124, 94, 36, 123, 95, 42, 92, 96, 59, 38, 62, 35, 125, 36, 10}) + clsid, false)) != null) {
                    if ((value = key.GetValue(ByteText.Decode(new byte[]{9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 91, 95, 91, 42, 92, 96, 10}))) != null) {
                        // Assumes the blob holds at least 8 bytes. A shorter value throws, and the
                        // catch turns that into an empty string.
                        merit = BitConverter.ToInt32((byte[])value, 4);
                        found = true;
                    }
                } else if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 13}) + clsid, false)) != null && (value = key.GetValue(ByteText.Decode(new byte[]{124, 34, 63, 36, 93, 39, 126, 33, 10}))) != null) {
                    merit = (int)key.GetValue(ByteText.Decode(new byte[]{124, 34, 63, 36, 93, 39, 126, 33, 10}));
                    found = true;
                }
                if (found) {
                    return string.Format(ByteText.Decode(new byte[]{95, 96, 41, 123, 35, 58, 96, 39, 61, 10, 41, 123, 39}), merit);
                }
                return "";
            } catch {
                return "";
            } finally {
                if (key != null) {
                    key.Close();
                }
            }
        }
        /// <summary>
        /// Same as ReadRegisteredValue, with the class id root picked by architecture. 3264 selects
        /// the alternate path. Merit is formatted with a prefix.
        /// </summary>
        internal static string ReadRegisteredNumber(string clsid, int architecture) {
            RegistryKey key = null;
            object value = null;
            bool found = false;
            int merit = -2;
            try {
                if (clsid.Length == 36) {
                    clsid = ByteText.Decode(new byte[]{61, 58}) + clsid + ByteText.Decode(new byte[]{61, 33});
                }
                if (architecture == 3264) {
                    key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{125, 42, 36, 36, 60, 59, 62, 33, 95, 58, 38, 93, 41, 40, 40, 93, 58, 34, 60, 93, 95, 32, 91, 32, 124, 94, 91, 94, 37, 44, 38, 13, 123, 10, 38, 32, 13, 59, 62, 32, 9, 37, 37, 63, 39, 59, 38, 13, 9, 62, 91, 63, 39, 58, 124, 62, 58, 13, 37, 91, 39, 13, 63, 93, 95, 13, 37, 91, 39, 58, 96, 13, 9, 93, 37, 93, 95, 60, 124, 62, 95, 94, 96, 33, 125, 60, 96, 35, 61, 34, 60, 93, 63, 40, 32, 32, 60, 62, 13, 35, 41, 37, 40, 94, 126, 13}) + clsid, false);
                } else {
                    key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 62, 42, 32, 10, 60, 96, 32, 123, 10, 40, 92, 95, 62, 62, 62, 94, 33, 40, 32, 10, 62, 91, 94, 94, 33, 37, 32, 91, 38, 96, 13, 94, 34, 96, 93, 9, 59, 96, 13, 94, 33, 37, 92, 10, 13, 124, 13, 9, 58, 41, 32, 91, 58, 125, 92, 9, 33, 41, 92, 58, 46, 125, 41, 124, 94, 36, 123, 95, 42, 92, 96, 59, 38, 62, 35, 125, 36, 10}) + clsid, false);
                }
                if (key != null) {
                    if ((value = key.GetValue(ByteText.Decode(new byte[]{9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 91, 95, 91, 42, 92, 96, 10}))) != null) {
                        merit = BitConverter.ToInt32((byte[])value, 4);
                        found = true;
                    }
                } else {
                    if (architecture == 3264) {
                        key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{125, 42, 36, 36, 60, 59, 62, 33, 95, 58, 38, 93, 41, 40, 40, 93, 58, 34, 60, 93, 95, 32, 91, 32, 124, 94, 91, 94, 37}) + clsid, false);
                    } else {
                        key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 13}) + clsid, false);
                    }
                    if (key != null && (value = key.GetValue(ByteText.Decode(new byte[]{124, 34, 63, 36, 93, 39, 126, 33, 10}))) != null) {
                        merit = (int)key.GetValue(ByteText.Decode(new byte[]{124, 34, 63, 36, 93, 39, 126, 33, 10}));
                        found = true;
                    }
                }
                if (found) {
                    return ByteText.Decode(new byte[]{95, 96, 41, 10}) + string.Format(ByteText.Decode(new byte[]{61, 58, 37, 92, 33, 44, 96, 37, 61, 33}), merit);
                }
                return "";
            } catch {
                return "";
            } finally {
                if (key != null) {
                    key.Close();
                }
            }
        }
        /// <summary>
        /// Writes merit into bytes 4 to 7 of the filter data blob in little-endian order, or else
        /// as a DWORD under the class id key. meritText is parsed as hex, for example "600000"
        /// gives 0x600000. Returns whether a write happened.
        /// </summary>
        internal static bool SetRegisteredBinary(string clsid, string meritText) {
            RegistryKey key = null;
            byte[] data = null;
            bool done = false;
            int merit = 0;
            try {
                merit = Convert.ToInt32(meritText, 16);
                if (clsid.Length == 36) {
                    clsid = ByteText.Decode(new byte[]{61, 58}) + clsid + ByteText.Decode(new byte[]{61, 33});
                }
                key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 62, 42, 32, 10, 60, 96, 32, 123, 10, 40, 92, 95, 62, 62, 62, 94, 33, 40, 32, 10, 62, 91, 94, 94, 33, 37, 32, 91, 38, 96, 13, 94, 34, 96, 93, 9, 59, 96, 13, 94, 33, 37, 92, 10, 13, 124, 13, 9, 58, 41, 32, 91, 58, 125, 92, 9, 33, 41, 92, 58, 46, 125, 41, 124, 94, 36, 123, 95, 42, 92, 96, 59, 38, 62, 35, 125, 36, 10}) + clsid, true);
                if (key != null) {
                    data = (byte[])key.GetValue(ByteText.Decode(new byte[]{9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 91, 95, 91, 42, 92, 96, 10}));
                    byte[] meritBytes = BitConverter.GetBytes(merit);
                    data[4] = meritBytes[0];
                    data[5] = meritBytes[1];
                    data[6] = meritBytes[2];
                    data[7] = meritBytes[3];
                    key.SetValue(ByteText.Decode(new byte[]{9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 91, 95, 91, 42, 92, 96, 10}), (object)data, RegistryValueKind.Binary);
                    key.Close();
                    done = true;
                } else if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 13}) + clsid, true)) != null) {
                    key.SetValue(ByteText.Decode(new byte[]{124, 34, 63, 36, 93, 39, 126, 33, 10}), (object)merit, RegistryValueKind.DWord);
                    key.Close();
                    done = true;
                }
                return done;
            } catch {
                return done;
            } finally {
                if (key != null) {
                    key.Close();
                }
            }
        }
        /// <summary>
        /// Per-architecture form of SetRegisteredBinary. After a successful write it also deletes a
        /// per-user cached subkey under the current user hive, and ignores any failure there.
        /// </summary>
        internal static bool SetRegisteredValueForArch(string clsid, string meritText, int architecture) {
            RegistryKey key = null;
            byte[] data = null;
            bool done = false;
            int merit = 0;
            try {
                merit = Convert.ToInt32(meritText, 16);
                if (clsid.Length == 36) {
                    clsid = ByteText.Decode(new byte[]{61, 58}) + clsid + ByteText.Decode(new byte[]{61, 33});
                }
                if (architecture == 3264) {
                    key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{125, 42, 36, 36, 60, 59, 62, 33, 95, 58, 38, 93, 41, 40, 40, 93, 58, 34, 60, 93, 95, 32, 91, 32, 124, 94, 91, 94, 37, 44, 38, 13, 123, 10, 38, 32, 13, 59, 62, 32, 9, 37, 37, 63, 39, 59, 38, 13, 9, 62, 91, 63, 39, 58, 124, 62, 58, 13, 37, 91, 39, 13, 63, 93, 95, 13, 37, 91, 39, 58, 96, 13, 9, 93, 37, 93, 95, 60, 124, 62, 95, 94, 96, 33, 125, 60, 96, 35, 61, 34, 60, 93, 63, 40, 32, 32, 60, 62, 13, 35, 41, 37, 40, 94, 126, 13}) + clsid, true);
                } else {
                    key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 62, 42, 32, 10, 60, 96, 32, 123, 10, 40, 92, 95, 62, 62, 62, 94, 33, 40, 32, 10, 62, 91, 94, 94, 33, 37, 32, 91, 38, 96, 13, 94, 34, 96, 93, 9, 59, 96, 13, 94, 33, 37, 92, 10, 13, 124, 13, 9, 58, 41, 32, 91, 58, 125, 92, 9, 33, 41, 92, 58, 46, 125, 41, 124, 94, 36, 123, 95, 42, 92, 96, 59, 38, 62, 35, 125, 36, 10}) + clsid, true);
                }
                if (key != null) {
                    data = (byte[])key.GetValue(ByteText.Decode(new byte[]{9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 91, 95, 91, 42, 92, 96, 10}));
                    Array.Copy(BitConverter.GetBytes(merit), 0, data, 4, 4);
                    key.SetValue(ByteText.Decode(new byte[]{9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 91, 95, 91, 42, 92, 96, 10}), (object)data, RegistryValueKind.Binary);
                    key.Close();
                    done = true;
                } else {
                    if (architecture == 3264) {
                        key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{125, 42, 36, 36, 60, 59, 62, 33, 95, 58, 38, 93, 41, 40, 40, 93, 58, 34, 60, 93, 95, 32, 91, 32, 124, 94, 91, 94, 37}) + clsid, true);
                    } else {
                        key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 13}) + clsid, true);
                    }
                    if (key != null) {
                        key.SetValue(ByteText.Decode(new byte[]{124, 34, 63, 36, 93, 39, 126, 33, 10}), (object)merit, RegistryValueKind.DWord);
                        key.Close();
                        done = true;
                    }
                }
                if (done && (key = Registry.CurrentUser.OpenSubKey(ByteText.Decode(new byte[]{125, 59, 36, 35, 58, 42, 92, 36, 58, 94, 38, 95, 125, 36, 91, 59, 59, 94, 62, 36, 93, 40, 40, 32, 59, 42, 32, 123, 9, 36, 91, 59, 60, 34, 35, 123, 9, 39, 126, 59, 58, 34, 63, 95, 63, 37, 125, 41, 9, 94, 62, 36, 9, 39, 126, 35, 58, 34, 95, 35, 44, 42, 32, 124, 58, 33}), true)) != null) {
                    try {
                        key.DeleteSubKey(ByteText.Decode(new byte[]{9, 38, 33, 35, 37, 42, 92, 94, 60, 9, 13, 93, 95, 37, 126, 92, 59, 96, 63, 13}), false);
                    } catch {
                    }
                    key.Close();
                }
                return done;
            } catch {
                return done;
            } finally {
                if (key != null) {
                    key.Close();
                }
            }
        }
        /// <summary>
        /// Runs a tool from the system directory with the quoted path and fixed switches, and waits
        /// for it. Exit code 0 means success. A missing or empty path returns false without running
        /// anything.
        /// </summary>
        internal static bool RunSystemTool(string path) {
            int exitCode = 1;
            if (path != "" && File.Exists(path)) {
                string systemDirectory = Environment.SystemDirectory;
                Process process = Process.Start(Path.Combine(systemDirectory, ByteText.Decode(new byte[]{60, 124, 63, 35, 60, 41, 40, 35, 60, 9, 38, 32, 93, 126, 32, 94, 61, 96, 63, 13})), ByteText.Decode(new byte[]{93, 9}) + path + ByteText.Decode(new byte[]{93, 9}) + ByteText.Decode(new byte[]{93, 10, 36, 36, 95}));
                process.WaitForExit();
                exitCode = process.ExitCode;
                process.Close();
            }
            if (exitCode == 0) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// First checks the keys are writable through RegisterRootKeys, then unregisters through
        /// the system tool when the file exists. Otherwise it deletes the registry entries
        /// directly. The class id key is removed only after a category entry was deleted.
        /// </summary>
        internal static bool UnregisterComponent(bool isFilter, string path, string clsid) {
            int exitCode = 1;
            if (!RegisterRootKeys(isFilter, clsid)) {
                return false;
            }
            if (path != "" && File.Exists(path)) {
                string systemDirectory = Environment.SystemDirectory;
                Process process = Process.Start(Path.Combine(systemDirectory, ByteText.Decode(new byte[]{60, 124, 63, 35, 60, 41, 40, 35, 60, 9, 38, 32, 93, 126, 32, 94, 61, 96, 63, 13})), ByteText.Decode(new byte[]{93, 9}) + path + ByteText.Decode(new byte[]{93, 9}) + ByteText.Decode(new byte[]{93, 10, 36, 36, 125, 9, 96, 61, 60, 58}));
                process.WaitForExit();
                exitCode = process.ExitCode;
                process.Close();
            } else {
                RegistryKey key = null;
                bool removed = false;
                if (clsid.Length == 36) {
                    clsid = ByteText.Decode(new byte[]{61, 58}) + clsid + ByteText.Decode(new byte[]{61, 33});
                }
                if (isFilter) {
                    if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 62, 42, 32, 10, 60, 96, 32, 123, 10, 40, 92, 95, 62, 62, 62, 94, 33, 40, 32, 10, 62, 91, 94, 94, 33, 37, 32, 91, 38, 96, 13, 94, 34, 96, 93, 9, 59, 96, 13, 94, 33, 37, 92, 10, 13, 124, 13, 9, 58, 41, 32, 91, 58, 125, 92, 9, 33, 41, 92, 58, 46, 125, 41, 124, 94, 36, 123, 95, 42, 92, 96, 59, 38, 62, 35, 125, 36, 10}) + clsid, false)) != null) {
                        key.Close();
                        key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 62, 42, 32, 10, 60, 96, 32, 123, 10, 40, 92, 95, 62, 62, 62, 94, 33, 40, 32, 10, 62, 91, 94, 94, 33, 37, 32, 91, 38, 96, 13, 94, 34, 96, 93, 9, 59, 96, 13, 94, 33, 37, 92, 10, 13, 124, 13, 9, 58, 41, 32, 91, 58, 125, 92, 9, 33, 41, 92, 58, 46, 125, 41, 124, 94, 36, 123, 95, 42, 92, 96, 59, 38, 62, 35, 125, 36, 10}), true);
                        if (key != null) {
                            try {
                                key.DeleteSubKeyTree(clsid);
                                removed = true;
                            } catch {
                            }
                            key.Close();
                        }
                    } else if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 62, 33, 36, 93, 38, 126, 92, 60, 62, 124, 35, 13, 40, 40, 36, 126, 62, 95, 35, 125, 38, 92, 124, 58, 94, 123, 35, 93, 39, 32, 94, 58, 59, 39, 123, 95, 36, 10}), true)) != null) {
                        try {
                            // Characters 1 to 36 drop the braces, because this key is named by the
                            // bare GUID.
                            key.DeleteSubKeyTree(clsid.Substring(1, 36));
                            removed = true;
                        } catch {
                        }
                        key.Close();
                    } else if ((key = Registry.CurrentUser.OpenSubKey(ByteText.Decode(new byte[]{125, 59, 36, 35, 58, 42, 92, 36, 58, 94, 38, 95, 125, 36, 91, 59, 59, 94, 62, 36, 93, 40, 40, 32, 59, 42, 32, 123, 9, 36, 91, 96, 58, 59, 39, 95, 63, 42, 32, 94, 124, 34, 36, 36, 58, 39, 126, 94, 126, 62, 63, 95, 125, 42, 32, 94, 59, 38, 39, 35, 39, 36, 92, 40, 95, 10, 41, 92, 95, 60, 96, 35, 95, 59, 92, 92, 91, 126, 124, 36, 95, 96, 91, 93, 125, 126, 124, 62, 95, 94, 91, 92, 10, 126, 125, 91, 9, 13, 39, 92, 10, 126, 124, 13, 95, 96, 10, 32, 10, 13, 38, 38, 95, 93, 37, 33, 95, 62, 124, 37, 95, 38, 44, 34, 37}), true)) != null) {
                        try {
                            key.DeleteSubKeyTree(clsid);
                            removed = true;
                        } catch {
                        }
                        key.Close();
                    }
                } else if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{124, 34, 63, 35, 9, 39, 126, 96, 9, 38, 36, 36, 125, 40, 32, 93, 58, 94, 39, 95, 63, 40, 40, 60, 126, 62, 125, 123, 93, 37, 126, 60, 60, 59, 32, 95, 44, 41, 32, 59, 60, 59, 60, 10}), true)) != null) {
                    try {
                        key.DeleteSubKeyTree(clsid.Substring(1, 36));
                        removed = true;
                    } catch {
                    }
                    key.Close();
                }
                if (removed) {
                    if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 13}), true)) != null) {
                        try {
                            key.DeleteSubKeyTree(clsid);
                        } catch {
                        }
                        key.Close();
                    }
                    exitCode = 0;
                }
            }
            if (exitCode == 0) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Opens the component's keys for writing to check access. Returns false only if opening
        /// throws, for example when access is denied. A key that is simply absent still gives true.
        /// </summary>
        internal static bool RegisterRootKeys(bool isFilter, string clsid) {
            RegistryKey key = null;
            try {
                if (clsid.Length == 36) {
                    clsid = ByteText.Decode(new byte[]{61, 58}) + clsid + ByteText.Decode(new byte[]{61, 33});
                }
                if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 13}) + clsid, true)) != null) {
                    key.Close();
                    key = null;
                }
                if (isFilter) {
                    if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 62, 42, 32, 10, 60, 96, 32, 123, 10, 40, 92, 95, 62, 62, 62, 94, 33, 40, 32, 10, 62, 91, 94, 94, 33, 37, 32, 91, 38, 96, 13, 94, 34, 96, 93, 9, 59, 96, 13, 94, 33, 37, 92, 10, 13, 124, 13, 9, 58, 41, 32, 91, 58, 125, 92, 9, 33, 41, 92, 58, 46, 125, 41, 124, 94, 36, 123, 95, 42, 92, 96, 59, 38, 62, 35, 125, 36, 10}) + clsid, true)) != null) {
                        return true;
                    }
                    if ((key = Registry.CurrentUser.OpenSubKey(ByteText.Decode(new byte[]{125, 59, 36, 35, 58, 42, 92, 36, 58, 94, 38, 95, 125, 36, 91, 59, 59, 94, 62, 36, 93, 40, 40, 32, 59, 42, 32, 123, 9, 36, 91, 96, 58, 59, 39, 95, 63, 42, 32, 94, 124, 34, 36, 36, 58, 39, 126, 94, 126, 62, 63, 95, 125, 42, 32, 94, 59, 38, 39, 35, 39, 36, 92, 40, 95, 10, 41, 92, 95, 60, 96, 35, 95, 59, 92, 92, 91, 126, 124, 36, 95, 96, 91, 93, 125, 126, 124, 62, 95, 94, 91, 92, 10, 126, 125, 91, 9, 13, 39, 92, 10, 126, 124, 13, 95, 96, 10, 32, 10, 13, 38, 38, 95, 93, 37, 33, 95, 62, 124, 37, 95, 38, 44, 34, 37}) + clsid, true)) != null) {
                        return true;
                    }
                    clsid = clsid.Substring(1, 36);
                    key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 62, 33, 36, 93, 38, 126, 92, 60, 62, 124, 35, 13, 40, 40, 36, 126, 62, 95, 35, 125, 38, 92, 124, 58, 94, 123, 35, 93, 39, 32, 94, 58, 59, 39, 123, 95, 36, 10}) + clsid, true);
                    return true;
                }
                clsid = clsid.Substring(1, 36);
                key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{124, 34, 63, 35, 9, 39, 126, 96, 9, 38, 36, 36, 125, 40, 32, 93, 58, 94, 39, 95, 63, 40, 40, 60, 126, 62, 125, 123, 93, 37, 126, 60, 60, 59, 32, 95, 44, 41, 32, 59, 60, 59, 60, 10}) + clsid, true);
                return true;
            } catch {
                return false;
            } finally {
                if (key != null) {
                    key.Close();
                }
            }
        }
        /// <summary>
        /// Looks up a display name. For filters it tries the filter's registration, then the
        /// per-user entry, then the class id default value. For other components it tries the
        /// category key with the bare GUID, then the class id key. Returns an empty string on
        /// error.
        /// </summary>
        internal static string ReadDefaultValue(string clsid, bool isFilter) {
            RegistryKey key = null;
            string value = "";
            try {
                if (isFilter) {
                    if (clsid.Length == 36) {
                        clsid = ByteText.Decode(new byte[]{61, 58}) + clsid + ByteText.Decode(new byte[]{61, 33});
                    }
                    if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 62, 42, 32, 10, 60, 96, 32, 123, 10, 40, 92, 95, 62, 62, 62, 94, 33, 40, 32, 10, 62, 91, 94, 94, 33, 37, 32, 91, 38, 96, 13, 94, 34, 96, 93, 9, 59, 96, 13, 94, 33, 37, 92, 10, 13, 124, 13, 9, 58, 41, 32, 91, 58, 125, 92, 9, 33, 41, 92, 58, 46, 125, 41, 124, 94, 36, 123, 95, 42, 92, 96, 59, 38, 62, 35, 125, 36, 10}) + clsid, false)) != null) {
                        value = (string)key.GetValue(ByteText.Decode(new byte[]{9, 38, 38, 95, 63, 38, 126, 60, 58, 62, 35, 123, 63, 32, 32, 96, 59, 34, 63, 13}));
                        key.Close();
                        key = null;
                    }
                    if (value == "" && (key = Registry.CurrentUser.OpenSubKey(ByteText.Decode(new byte[]{125, 59, 36, 35, 58, 42, 92, 36, 58, 94, 38, 95, 125, 36, 91, 59, 59, 94, 62, 36, 93, 40, 40, 32, 59, 42, 32, 123, 9, 36, 91, 96, 58, 59, 39, 95, 63, 42, 32, 94, 124, 34, 36, 36, 58, 39, 126, 94, 126, 62, 63, 95, 125, 42, 32, 94, 59, 38, 39, 35, 39, 36, 92, 40, 95, 10, 41, 92, 95, 60, 96, 35, 95, 59, 92, 92, 91, 126, 124, 36, 95, 96, 91, 93, 125, 126, 124, 62, 95, 94, 91, 92, 10, 126, 125, 91, 9, 13, 39, 92, 10, 126, 124, 13, 95, 96, 10, 32, 10, 13, 38, 38, 95, 93, 37, 33, 95, 62, 124, 37, 95, 38, 44, 34, 37}) + clsid, false)) != null) {
                        value = (string)key.GetValue(ByteText.Decode(new byte[]{9, 38, 38, 95, 63, 38, 126, 60, 58, 62, 35, 123, 63, 32, 32, 96, 59, 34, 63, 13}));
                        key.Close();
                        key = null;
                    }
                    if (value == "" && (key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 13}) + clsid, false)) != null) {
                        value = (string)key.GetValue("");
                        key.Close();
                        key = null;
                    }
                } else {
                    if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{124, 34, 63, 35, 9, 39, 126, 96, 9, 38, 36, 36, 125, 40, 32, 93, 58, 94, 39, 95, 63, 40, 40, 60, 126, 62, 125, 123, 93, 37, 126, 60, 60, 59, 32, 95, 44, 41, 32, 59, 60, 59, 60, 10}) + clsid, false)) != null) {
                        value = (string)key.GetValue("");
                        key.Close();
                        key = null;
                    }
                    if (value == "") {
                        if (clsid.Length == 36) {
                            clsid = ByteText.Decode(new byte[]{61, 58}) + clsid + ByteText.Decode(new byte[]{61, 33});
                        }
                        if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 59, 95, 94, 95, 63, 125, 93, 126, 13}) + clsid, false)) != null) {
                            value = (string)key.GetValue("");
                            key.Close();
                            key = null;
                        }
                    }
                }
                return value;
            } catch {
                return "";
            } finally {
                if (key != null) {
                    key.Close();
                }
            }
        }
        /// <summary>
        /// Returns the last subkey, uppercased, whose default value equals name, or an empty
        /// string. Every subkey is scanned, so later matches override earlier ones.
        /// </summary>
        internal static string FindClsidByDisplayName(string name) {
            RegistryKey key = null;
            string[] subKeyNames = null;
            string result = "";
            if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 62, 33, 36, 93, 38, 126, 92, 60, 62, 124, 35, 13, 40, 40, 36, 126, 62, 95, 35, 125, 38, 92, 124, 58, 94, 123, 35, 93, 39, 32, 94, 58, 59, 39, 123, 95, 36, 10}), false)) != null) {
                subKeyNames = key.GetSubKeyNames();
                key.Close();
                key = null;
                foreach (string subKeyName in subKeyNames) {
                    if ((key = Registry.ClassesRoot.OpenSubKey(ByteText.Decode(new byte[]{9, 62, 33, 36, 93, 38, 126, 92, 60, 62, 124, 35, 13, 40, 40, 36, 126, 62, 95, 35, 125, 38, 92, 124, 58, 94, 123, 35, 93, 39, 32, 94, 58, 59, 39, 123, 95, 36, 10}) + subKeyName, false)) != null) {
                        if (key.GetValue("", "").ToString() == name) {
                            result = subKeyName.ToUpper();
                        }
                        key.Close();
                        key = null;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Saves the object's persisted state into a memory stream and returns its bytes. The
        /// current position after the save gives the length. The stream is then rewound to read.
        /// Returns null when the object lacks the persist interface, or on any failure.
        /// </summary>
        internal static byte[] ReadStreamBytes(IntPtr unknown) {
            IntPtr streamPtr = (IntPtr)0;
            IntPtr persistPtr = (IntPtr)0;
            IntPtr sizePtr = (IntPtr)0;
            long size = 0L;
            byte[] data = null;
            try {
                if (Cleanup.CreateStreamOnHGlobal((IntPtr)0, true, out streamPtr) == 0) {
                    StreamHandle stream = new StreamHandle(streamPtr);
                    ComInterop.QueryInterface(unknown, ComInterface.PersistStream, out persistPtr);
                    StreamWriter2 persist = new StreamWriter2(persistPtr);
                    persist.Save(streamPtr, true);
                    sizePtr = Marshal.AllocHGlobal(8);
                    stream.Seek(0L, StreamSeekOrigin.Current, sizePtr);
                    size = Marshal.ReadInt64(sizePtr);
                    // The length is cast to int, so state of 2 GB or more does not fit.
                    data = new byte[(int)size];
                    stream.Seek(0L, StreamSeekOrigin.Begin, (IntPtr)0);
                    stream.Read(data, (uint)size, sizePtr);
                }
                return data;
            } catch {
                return null;
            } finally {
                if (sizePtr != (IntPtr)0) {
                    Marshal.FreeHGlobal(sizePtr);
                }
                if (persistPtr != (IntPtr)0) {
                    Marshal.Release(persistPtr);
                }
                if (streamPtr != (IntPtr)0) {
                    Marshal.Release(streamPtr);
                }
            }
        }
        /// <summary>
        /// Creates a new class instance and loads the saved state into it. The stream is rewound
        /// after writing so the load starts at byte 0. The caller owns the returned instance, which
        /// may be zero.
        /// </summary>
        internal static IntPtr WriteBytesToStorage(byte[] data, Guid clsid) {
            IntPtr streamPtr = (IntPtr)0;
            IntPtr persistPtr = (IntPtr)0;
            IntPtr instance = (IntPtr)0;
            try {
                if (Cleanup.CreateStreamOnHGlobal((IntPtr)0, true, out streamPtr) == 0) {
                    StreamHandle stream = new StreamHandle(streamPtr);
                    stream.Write(data, (uint)data.Length, (IntPtr)0);
                    stream.Seek(0L, StreamSeekOrigin.Begin, (IntPtr)0);
                    if (Cleanup.CoCreateInstance(clsid, (IntPtr)0, ClassContext2.InprocServer, ComInterface.BaseFilter, out instance) >= 0) {
                        ComInterop.QueryInterface(instance, ComInterface.PersistStream, out persistPtr);
                        StreamWriter2 persist = new StreamWriter2(persistPtr);
                        persist.Load(streamPtr);
                    }
                }
                return instance;
            } finally {
                if (persistPtr != (IntPtr)0) {
                    Marshal.Release(persistPtr);
                }
                if (streamPtr != (IntPtr)0) {
                    Marshal.Release(streamPtr);
                }
            }
        }
        /// <summary>
        /// Same as WriteBytesToStorage, but the instance comes from QueryComObject with the given
        /// module.
        /// </summary>
        internal static IntPtr WriteBytesToStorageAt(byte[] data, Guid clsid, IntPtr module) {
            IntPtr streamPtr = (IntPtr)0;
            IntPtr persistPtr = (IntPtr)0;
            IntPtr instance = (IntPtr)0;
            try {
                if (Cleanup.CreateStreamOnHGlobal((IntPtr)0, true, out streamPtr) == 0) {
                    StreamHandle stream = new StreamHandle(streamPtr);
                    stream.Write(data, (uint)data.Length, (IntPtr)0);
                    stream.Seek(0L, StreamSeekOrigin.Begin, (IntPtr)0);
                    instance = QueryComObject(module, clsid);
                    ComInterop.QueryInterface(instance, ComInterface.PersistStream, out persistPtr);
                    StreamWriter2 persist = new StreamWriter2(persistPtr);
                    persist.Load(streamPtr);
                }
                return instance;
            } finally {
                if (persistPtr != (IntPtr)0) {
                    Marshal.Release(persistPtr);
                }
                if (streamPtr != (IntPtr)0) {
                    Marshal.Release(streamPtr);
                }
            }
        }
        /// <summary>
        /// Loads saved bytes into an existing object. The stream must be rewound first, or the load
        /// reads from the end.
        /// </summary>
        internal static void WriteBytesToStream(IntPtr unknown, byte[] data) {
            IntPtr streamPtr = (IntPtr)0;
            IntPtr persistPtr = (IntPtr)0;
            try {
                if (Cleanup.CreateStreamOnHGlobal((IntPtr)0, true, out streamPtr) == 0) {
                    StreamHandle stream = new StreamHandle(streamPtr);
                    stream.Write(data, (uint)data.Length, (IntPtr)0);
                    stream.Seek(0L, StreamSeekOrigin.Begin, (IntPtr)0);
                    ComInterop.QueryInterface(unknown, ComInterface.PersistStream, out persistPtr);
                    StreamWriter2 persist = new StreamWriter2(persistPtr);
                    persist.Load(streamPtr);
                }
            } finally {
                if (persistPtr != (IntPtr)0) {
                    Marshal.Release(persistPtr);
                }
                if (streamPtr != (IntPtr)0) {
                    Marshal.Release(streamPtr);
                }
            }
        }
        /// <summary>
        /// Removes characters not allowed in file names. An empty name gets a fixed default. The
        /// object's state is saved into a compound file beside the executable, which is then opened
        /// through the shell if open is set.
        /// </summary>
        internal static void ExtractAndLaunchFile(IntPtr unknown, string name, bool open) {
            string filePath;
            if (name != "") {
                int position = 0;
                char[] invalidChars = Path.GetInvalidFileNameChars();
                // position is not reset after a removal, so each search continues from where the
                // removed character was.
                for (int index = 0; index < name.Length; index++) {
                    position = name.IndexOfAny(invalidChars, position);
                    if (position < 0) {
                        break;
                    }
                    name = name.Remove(position, 1);
                }
            } else {
                name = ByteText.Decode(new byte[]{9, 42, 38, 95, 91, 41, 92, 9, 10});
            }
            filePath = Application.StartupPath;
            if (!filePath.EndsWith(ByteText.Decode(new byte[]{126, 13}))) {
                filePath = filePath + ByteText.Decode(new byte[]{126, 13}) + name + ByteText.Decode(new byte[]{94, 38, 32, 36, 93, 38, 13});
            } else {
                filePath = filePath + name + ByteText.Decode(new byte[]{94, 38, 32, 36, 93, 38, 13});
            }
            IntPtr persistPtr = (IntPtr)0;
            IntPtr storagePtr = (IntPtr)0;
            IntPtr streamPtr = (IntPtr)0;
            try {
                if (ComInterop.QueryInterface(unknown, ComInterface.PersistStream, out persistPtr) < 0) {
                    return;
                }
                Cleanup.StgCreateDocfile(filePath, ShellFlags.Create | ShellFlags.Transacted | ShellFlags.ShareExclusive | ShellFlags.ReadWrite, 0u, out storagePtr);
                ShortcutWriter storage = new ShortcutWriter(storagePtr);
                storage.CreateStream(ByteText.Decode(new byte[]{9, 94, 62, 36, 9, 39, 126, 35, 58, 34, 95, 35, 44, 42, 32, 124, 58, 34, 92, 36, 93, 37, 126, 13, 59, 10}), ShellFlags.Create | ShellFlags.ShareExclusive | ShellFlags.Write, 0u, 0u, out streamPtr);
                StreamWriter2 persist = new StreamWriter2(persistPtr);
                persist.Save(streamPtr, true);
                // The file is transacted, so nothing is written until this commit.
                storage.Commit(ShortcutFlags.Default);
            } finally {
                if (streamPtr != (IntPtr)0) {
                    Marshal.Release(streamPtr);
                }
                if (storagePtr != (IntPtr)0) {
                    Marshal.Release(storagePtr);
                }
                if (persistPtr != (IntPtr)0) {
                    Marshal.Release(persistPtr);
                }
            }
            if (open && File.Exists(filePath)) {
                try {
                    Process.Start(filePath);
                } catch (Exception error) {
                    MessageBox.Show(error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        /// <summary>
        /// Registers the graph in the running object table under a name built from its pointer and
        /// the process id, so outside tools can find it. Returns the cookie, or -1. The pointer is
        /// formatted to 8 hex digits in a 32-bit process and 16 in a 64-bit one.
        /// </summary>
        internal static int RegisterProcessObject(IntPtr graph, string suffix) {
            int hr = -1;
            IntPtr rotPtr = (IntPtr)0;
            IntPtr monikerPtr = (IntPtr)0;
            int processId = 0;
            string itemName = "";
            int cookie = -1;
            try {
                if ((hr = Cleanup.GetRunningObjectTable(0u, out rotPtr)) == 0) {
                    processId = Process.GetCurrentProcess().Id;
                    if (IntPtr.Size == 4) {
                        itemName = string.Format(ByteText.Decode(new byte[]{9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 92, 36, 93, 37, 126, 13, 59, 10, 13, 123, 35, 58, 92, 42, 93, 96, 37, 95, 63, 38, 96, 10, 61, 58, 37, 36, 39}), graph.ToInt32().ToString(ByteText.Decode(new byte[]{61, 10, 41, 10})), processId.ToString(ByteText.Decode(new byte[]{61, 10, 41, 10})));
                    } else {
                        itemName = string.Format(ByteText.Decode(new byte[]{9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 92, 36, 93, 37, 126, 13, 59, 10, 13, 123, 35, 58, 92, 42, 93, 96, 37, 95, 63, 38, 96, 10, 61, 58, 37, 36, 39}), graph.ToInt64().ToString(ByteText.Decode(new byte[]{61, 10, 37, 32, 58})), processId.ToString(ByteText.Decode(new byte[]{61, 10, 41, 10})));
                    }
                    if (suffix != "") {
                        itemName = itemName + ByteText.Decode(new byte[]{93, 10}) + suffix;
                    }
                    hr = Cleanup.CreateItemMoniker(ByteText.Decode(new byte[]{93, 93}), itemName, out monikerPtr);
                }
                if (hr == 0) {
                    ProcessRegistry rot = new ProcessRegistry(rotPtr);
                    if ((hr = rot.Register(1u, graph, monikerPtr, out cookie)) == 0) {
                        return cookie;
                    }
                }
                return -1;
            } finally {
                if (monikerPtr != (IntPtr)0) {
                    Marshal.Release(monikerPtr);
                }
                if (rotPtr != (IntPtr)0) {
                    Marshal.Release(rotPtr);
                }
            }
        }
        /// <summary>
        /// Removes the entry added by RegisterProcessObject. The cookie must be the value that
        /// method returned.
        /// </summary>
        internal static void RevokeProcessObject(int cookie) {
            IntPtr rotPtr = (IntPtr)0;
            try {
                if (Cleanup.GetRunningObjectTable(0u, out rotPtr) == 0) {
                    ProcessRegistry rot = new ProcessRegistry(rotPtr);
                    rot.Revoke(cookie);
                }
            } finally {
                if (rotPtr != (IntPtr)0) {
                    Marshal.Release(rotPtr);
                }
            }
        }
    }
}
