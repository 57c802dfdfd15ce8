/*
 * Saves a set of capture and encoding settings to a deflate-compressed XML file in the user's
 * roaming application-data folder, and reads them back. Save builds the whole document as text in
 * a StringBuilder, with every value set between pieces of ByteText-decoded markup, then hands the
 * UTF-8 bytes to WriteCompressedBytes. Load inflates the file with ReadCompressedBytes and parses
 * it with XmlDocument. It starts from ResetDefaults and then reads each value by node path, so any
 * optional node that is missing keeps its default. Both methods build the file path the same way.
 * The remaining methods turn loaded settings into marshalled byte blocks for native storage, test
 * whether any override is active, query the first output adapter, and match the saved adapter
 * against DeviceProfile entries.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace App
{
    internal partial class SettingsFile
    {
        /// <summary>
        /// Writes all six settings objects into one file chosen by name and returns true only when
        /// the whole document was built and written. Every parameter is only read, never changed.
        /// Any exception is swallowed by the catch at the end and reported as false. That includes
        /// a null member being dereferenced (for example context.Adapter or details.PrimaryDevice)
        /// and any I/O error from WriteCompressedBytes. So a false result gives the caller no
        /// detail about the cause.
        /// </summary>
        internal static bool Save(string name, CaptureContext context, CaptureTarget target, ConfigSnapshot snapshot, FileDetails details, FrameSettings frame, ExtraData extra)
        {
            // The document is built fully in memory before anything touches the disk. A failure
            // while appending therefore returns false without opening the target file. Only the
            // final WriteCompressedBytes call replaces what was stored before.
            StringBuilder xml = new StringBuilder();
            string path = "";
            try
            {
                // The file lives directly under the roaming application-data folder. Its name
                // joins three parts: the product name, a fixed decoded piece, and the caller's
                // name. Load builds the identical string, so the two formulas must stay in step or
                // a saved name will never be found again. name is used exactly as given.
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName + ByteText.Decode(new byte[] {126, 62, 91, 35, 41, 37, 40, 61, 58, 62, 63, 36, 93, 33, 92, 63, 58, 34, 38, 35, 125, 42, 92, 32, 126, 13}) + name);
                // The first appends carry no value: they write fixed decoded text ahead of the
                // first setting. The order of every append in this method is part of the file
                // format, because Load reads several groups by child position rather than by
                // element name.
                xml.Append(ByteText.Decode(new byte[] {123, 13, 46, 36, 13, 40, 126, 58, 93, 96, 40, 95, 125, 41, 32, 32, 59, 94, 36, 35, 41, 61, 124, 91, 95, 93, 36, 92, 10, 9, 62, 46, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 123, 93, 38, 126, 32, 58, 34, 39, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 40, 95, 63, 38, 92, 94, 59, 42, 91, 35, 41, 37, 39, 92, 59, 42, 36, 95, 58, 39, 126, 123, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 36, 10, 42, 125, 124, 59, 38, 32, 95, 44, 61, 13}));
                // Each value line has the same three parts: decoded text, then the value's
                // ToString(), then decoded text. Load reads the five adapter numbers, written here
                // and on the next four lines, back as children 0 through 4 of a single node, in
                // the order VendorId, DeviceId, SubSystemId, Revision, Index. Reordering these
                // lines would swap fields on load.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 40, 95, 125, 40, 32, 93, 59, 42, 38, 93, 63, 38, 96, 44, 10}) + context.Adapter.VendorId.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 58, 38, 126, 60, 58, 62, 36, 36, 93, 63, 126, 93, 123, 37}));
                // DeviceId is written as a plain decimal. When it is 0, TryMatchDevice treats the
                // saved adapter as matching any device entry with the same VendorId.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 42, 32, 124, 58, 59, 63, 33, 63, 38, 96, 44, 10}) + context.Adapter.DeviceId.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 35, 59, 94, 62, 35, 125, 63, 126, 93, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 125, 37, 63, 124, 58, 13, 46, 10}) + context.Adapter.SubSystemId.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 126, 91, 124, 94, 63, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 125, 42, 62, 44, 10}) + context.Adapter.Revision.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 38, 126, 35, 123, 37}));
                // Index is signed, unlike the four unsigned fields before it, and Load reads it
                // back with Convert.ToInt32.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 35, 91, 40, 126, 94, 9, 62, 63, 36, 58, 39, 126, 92, 58, 34, 93, 35, 41, 38, 92, 94, 61, 10, 46, 10}) + context.Adapter.Index.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 37, 126, 59, 58, 34, 91, 95, 125, 42, 32, 124, 58, 59, 63, 33, 63, 40, 32, 93, 58, 34, 41, 92, 41}));
                // This piece carries no value. It sits between the last adapter value and the
                // encoder value and shapes the nesting that Load's node paths walk.
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 60, 41, 92, 34, 124, 94, 36, 95, 58, 40, 38, 44, 10}));
                // Enum values such as Encoder are stored as their number through Convert.ToUInt32,
                // not by name, so renumbering an enum changes what existing files load as. Load
                // treats a stored encoder of 0 as unusable and fails the whole load.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 40, 61, 58, 62, 63, 36, 93, 34, 92, 38, 60, 96, 63, 32, 41}) + Convert.ToUInt32(context.Encoder).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 92, 59, 42, 63, 95, 125, 41, 63, 33, 61, 94, 37, 95, 125, 61, 13}));
                // Style is stored as a number. TryMatchDevice later uses it to decide whether an
                // entry's primary or secondary capability mask must be nonzero for the entry to
                // match.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 44, 38, 92, 94, 58, 58, 46, 10}) + Convert.ToUInt32(context.Style).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 40, 40, 93, 58, 34, 62, 32, 41}));
                // bool.ToString() gives the text True or False. Load's Convert.ToBoolean reads
                // either back regardless of case.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 95, 44, 42, 39, 58, 58, 94, 39, 95, 125, 40, 32, 92, 61, 94, 95, 35, 44, 38, 92, 94, 123, 37}) + context.LowLatency.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 37, 40, 40, 36, 124, 62, 13, 36, 9, 38, 126, 60, 58, 59, 41, 33, 39, 40, 40, 93, 58, 33, 46, 10}));
                // FrameRate is required when loading. Load reads it without a null check, so a
                // file without this value fails as a whole.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 40, 61, 58, 62, 63, 33, 41, 42, 126, 59, 125, 62, 33, 123, 93, 38, 126, 96, 58, 62, 38, 32, 41}) + context.FrameRate.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 92, 59, 42, 63, 95, 125, 32, 32, 34, 59, 34, 125, 95, 13, 41, 32, 94, 58, 94, 63, 123, 95, 61, 13}));
                // Channels is stored as a number. CreateDeviceSettings later turns it into a
                // channel switch and a depth, and how it does so depends on the product version it
                // reads.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 36, 10, 42, 125, 59, 59, 42, 63, 95, 125, 61, 13}) + Convert.ToUInt32(context.Channels).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 60, 41, 92, 34, 124, 34, 36, 35, 9, 38, 124, 44, 10}));
                // RateMode is saved exactly as it is. When loading, an Amd encoder paired with
                // ConstantQuality is changed to VariableBitrate, so the two can disagree after a
                // round trip.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 91, 42, 92, 94, 9, 59, 36, 35, 41, 42, 92, 63, 59, 42, 35, 92, 41}) + Convert.ToUInt32(context.RateMode).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 37, 126, 33, 58, 34, 96, 35, 44, 40, 32, 33, 60, 124, 36, 35, 37, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 39, 95, 91, 41, 32, 123, 58, 34, 39, 93, 93, 39, 126, 33, 60, 124, 13, 36, 9, 38, 124, 44, 10}) + context.Bitrate.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 9, 37, 126, 63, 58, 42, 63, 36, 9, 13, 32, 124, 60, 62, 38, 95, 91, 42, 92, 94, 123, 37}));
                // AverageBitrate is optional when loading, while PeakBitrate on the next line is
                // required. ResetDefaults gives them 6000000 and 8000000.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 63, 40, 63, 91, 59, 94, 39, 123, 93, 37, 126, 33, 58, 33, 46, 10}) + context.AverageBitrate.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 39, 126, 60, 9, 124, 33, 36, 9, 41, 32, 96, 60, 62, 63, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 91, 44, 91, 91, 59, 94, 39, 123, 93, 37, 126, 33, 58, 33, 46, 10}) + context.PeakBitrate.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 37, 126, 37, 9, 124, 33, 36, 9, 41, 32, 96, 60, 62, 63, 32, 41}));
                // BufferSize is optional when loading. A file without it leaves whatever the fresh
                // CaptureContext holds, because ResetDefaults does not set it.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 123, 125, 38, 32, 95, 58, 34, 38, 94, 95, 39, 126, 39, 58, 33, 46, 10}) + context.BufferSize.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 93, 42, 126, 95, 58, 38, 63, 36, 93, 33, 40, 124, 61, 124, 63, 32, 41}));
                // Quality is signed. Load maps a stored -1 to 70, the same value ResetDefaults
                // uses, and passes any other value through unchanged.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 36, 125, 37, 126, 58, 59, 94, 39, 123, 63, 61, 13}) + context.Quality.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 91, 42, 126, 96, 59, 62, 33, 36, 9, 44, 124, 44, 10}));
                // The three per-frame QP values are written together as the single Int64 in
                // Qp.Packed, not one by one. Load reads the Int64 back and then checks IFrame,
                // PFrame and BFrame separately, replacing any value outside 0..51 with 24.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 36, 10, 61, 13}) + context.Qp.Packed.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 91, 41, 96, 44, 10}));
                // MinQp and MaxQp use the same packed form. When loading, -1 counts as a valid
                // per-frame value here (it is the ResetDefaults default), and only values below -1
                // or above 51 are replaced, with -1.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 63, 40, 32, 124, 59, 34, 39, 35, 39, 33, 126, 13, 123, 37}) + context.MinQp.Packed.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 39, 126, 60, 59, 94, 35, 36, 125, 40, 125, 62, 60, 10, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 91, 44, 92, 124, 59, 34, 39, 35, 39, 33, 126, 13, 123, 37}) + context.MaxQp.Packed.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 37, 126, 37, 59, 94, 35, 36, 125, 40, 125, 62, 60, 10, 46, 10}));
                // Usage is a plain unsigned number. ResetDefaults sets it to 1, Load requires it,
                // and CreateDeviceSettings copies it unchanged into the native block.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 36, 125, 37, 126, 58, 59, 94, 39, 123, 63, 34, 32, 32, 125, 59, 37, 95, 125, 38, 126, 93, 123, 37}) + context.Usage.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 91, 42, 126, 96, 59, 62, 33, 36, 9, 44, 125, 35, 60, 59, 124, 36, 10, 38, 126, 94, 58, 13, 46, 10}));
                // KeyFrameInterval and GopLength are both required when loading, and
                // CreateDeviceSettings copies both straight into IterationState.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 35, 44, 41, 91, 58, 58, 34, 36, 95, 60, 42, 92, 9, 123, 37}) + context.KeyFrameInterval.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 60, 40, 40, 13, 124, 62, 63, 35, 41, 38, 40, 33, 59, 10, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 36, 123, 125, 40, 125, 61, 58, 38, 96, 95, 58, 41, 32, 96, 59, 34, 63, 36, 95, 61, 13}) + context.GopLength.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 41, 42, 126, 59, 124, 42, 32, 93, 93, 38, 32, 63, 58, 94, 35, 35, 125, 41, 38, 44, 10}));
                // ThreadCount is signed and defaults to -1. It is optional when loading, so older
                // files keep -1.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 91, 44, 91, 63, 58, 34, 32, 93, 58, 41, 32, 96, 59, 34, 63, 36, 95, 61, 13}) + context.ThreadCount.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 37, 126, 37, 125, 124, 63, 35, 58, 62, 32, 63, 58, 94, 35, 35, 125, 41, 38, 44, 10}));
                // Kind goes through Convert.ToInt32 (signed), unlike the unsigned enums around it.
                // Load casts it back from an Int32 to match.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 123, 93, 37, 126, 59, 58, 34, 92, 95, 44, 41, 32, 59, 58, 94, 39, 92, 41}) + Convert.ToInt32(context.Kind).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 58, 41, 32, 96, 59, 34, 63, 33, 58, 40, 40, 63, 59, 34, 13, 36, 9, 61, 13}));
                // Width and height are required unsigned values when loading.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 95, 91, 41, 63, 46, 61, 10, 46, 10}) + context.FrameWidth.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 10, 37, 126, 63, 126, 42, 41, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 95, 91, 41, 63, 46, 61, 93, 46, 10}) + context.FrameHeight.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 10, 37, 126, 63, 126, 42, 41, 32, 41}));
                // Load reads AspectX and AspectY back with Convert.ToUInt16, so each must fit in
                // 0..65535 or the load fails. CreateDeviceSettings copies both into the native
                // block.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 91, 41, 63, 46, 61, 10, 46, 10}) + context.AspectX.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 37, 126, 63, 126, 42, 41, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 91, 41, 63, 46, 61, 93, 46, 10}) + context.AspectY.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 37, 126, 63, 126, 42, 41, 32, 41}));
                // AutoDetect is required when loading. A missing value makes Load return false.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 33, 92, 93, 59, 62, 33, 9, 59, 10, 33, 93, 13, 125, 92, 9, 34, 36, 95, 91, 37, 32, 58, 58, 33, 46, 10}) + context.AutoDetect.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 13, 58, 62, 35, 95, 62, 96, 33, 91, 13, 63, 96, 9, 59, 91, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}));
                // Load looks up DeviceIndex and DisplayIndex under one path and, if that is
                // missing, under a second path. Files in either layout therefore load. If both
                // paths are missing, the load fails.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 123, 93, 40, 40, 95, 59, 94, 35, 95, 125, 61, 13}) + context.DeviceIndex.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 10, 41, 32, 61, 58, 38, 33, 35, 37, 38, 124, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 95, 125, 42, 32, 94, 59, 13, 46, 10}) + context.DisplayIndex.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 37, 38, 126, 35, 58, 34, 35, 92, 41}));
                // AllowFallback is optional when loading and defaults to true in ResetDefaults.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 33, 35, 41, 32, 92, 61, 59, 42, 37, 93, 9, 38, 126, 91, 59, 62, 36, 35, 95, 39, 39, 95, 59, 94, 35, 123, 9, 38, 126, 63, 123, 37}) + context.AllowFallback.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 63, 40, 63, 58, 59, 42, 36, 36, 10, 62, 92, 94, 58, 124, 35, 95, 44, 37, 40, 126, 9, 38, 33, 35, 37, 42, 92, 94, 60, 9, 46, 10}));
                // A value-free piece that closes one group before Profile, Preset and Level. Load
                // reads those three from a second section path, separate from the first.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 36, 9, 39, 125, 94, 59, 38, 62, 35, 44, 38, 92, 94, 60, 9, 46, 10}));
                // Profile and Preset are required when loading. A file that has the second section
                // but lacks either value fails.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 33, 39, 40, 40, 93, 58, 33, 46, 10}) + Convert.ToUInt32(context.Profile).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 124, 59, 38, 39, 95, 125, 41, 32, 58, 58, 94, 62, 35, 125, 32, 126, 61, 58, 62, 63, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 63, 41, 40, 92, 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 32, 41}) + Convert.ToUInt32(context.Preset).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 39, 126, 32, 58, 59, 124, 35, 125, 42, 92, 33, 59, 94, 36, 95, 60, 61, 13}));
                // Level is optional when loading. When the node is missing, Load sets Level to 0
                // instead of leaving the LevelKind.Default set by ResetDefaults.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 36, 10, 42, 125, 13, 60, 124, 36, 35, 58, 39, 126, 58, 58, 33, 46, 10}) + Convert.ToUInt32(context.Level).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 60, 41, 92, 34, 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 32, 41}));
                // Two value-free pieces that end the previous group and open the one holding the
                // level and overlay values.
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 42, 92, 124, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 40, 95, 95, 38, 125, 94, 59, 38, 62, 35, 44, 38, 92, 94, 60, 9, 46, 10}));
                // When loading, this group is optional as a whole. If it is present, TargetLevel,
                // Normalize and PeakLevel must all be there, while the overlay, cursor, shade and
                // opacity values after them may be missing.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 95, 58, 41, 32, 96, 59, 34, 63, 33, 9, 38, 126, 58, 60, 62, 13, 34, 91, 41, 96, 44, 10}) + context.TargetLevel.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 93, 38, 32, 63, 58, 94, 35, 35, 125, 62, 92, 94, 59, 62, 39, 95, 91, 33, 126, 13, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 125, 38, 32, 94, 60, 124, 63, 35, 41, 37, 40, 94, 9, 124, 32, 123, 93, 37, 126, 59, 58, 33, 46, 10}) + context.Normalize.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 38, 126, 95, 58, 34, 38, 95, 125, 40, 32, 92, 58, 34, 96, 95, 58, 41, 32, 96, 59, 34, 63, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 125, 38, 63, 91, 58, 38, 38, 95, 91, 40, 126, 94, 9, 62, 63, 35, 37, 42, 92, 96, 125, 94, 37, 92, 41}) + context.PeakLevel.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 38, 126, 95, 9, 124, 32, 123, 93, 37, 126, 59, 58, 34, 91, 95, 125, 40, 92, 33, 58, 94, 9, 36, 10, 61, 13}));
                // ShowOverlay and ShowCursor are optional when loading and both default to true.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 125, 63, 92, 96, 59, 62, 32, 94, 10, 39, 126, 37, 58, 34, 35, 92, 41}) + context.ShowOverlay.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 38, 125, 9, 58, 94, 35, 95, 58, 33, 92, 124, 61, 96, 63, 35, 37, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 125, 33, 126, 34, 58, 94, 38, 123, 9, 38, 126, 63, 125, 96, 33, 36, 13, 38, 126, 58, 123, 37}) + context.ShowCursor.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 38, 125, 62, 60, 34, 13, 36, 93, 42, 92, 94, 60, 124, 9, 95, 63, 44, 92, 94, 59, 13, 46, 10}));
                // Shade is stored as an unsigned number. Opacity on the next line is signed, and
                // each is read only when its node exists.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 123, 93, 38, 125, 96, 59, 38, 13, 35, 37, 44, 126, 32, 59, 94, 38, 32, 41}) + Convert.ToUInt32(context.Shade).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 10, 41, 32, 94, 9, 94, 36, 95, 91, 40, 92, 38, 60, 59, 33, 36, 95, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 40, 95, 93, 37, 126, 62, 123, 37}) + context.Opacity.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 58, 37, 32, 96, 60, 93, 46, 10}));
                // Value-free pieces that close the context part of the document and open the
                // target group.
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 58, 37, 40, 94, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 125, 40, 32, 92, 9, 59, 36, 35, 41, 38, 32, 124, 58, 41, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 36, 125, 38, 92, 124, 59, 42, 91, 35, 41, 37, 39, 92, 59, 42, 36, 95, 58, 39, 126, 123, 123, 37}));
                // Lock is the first target value and is optional when loading. The target section
                // itself is required, because Load dereferences it without a check.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 95, 91, 41, 40, 32, 125, 62, 33, 123, 93, 40, 40, 34, 58, 42, 33, 92, 41}) + Convert.ToUInt32(target.Lock).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 10, 37, 126, 32, 60, 59, 125, 95, 13, 41, 32, 61, 60, 34, 32, 35, 13, 61, 13}));
                // Target Kind is stored as a number. Load turns a stored TargetKind.Legacy into
                // Standard, so Legacy never survives a round trip.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 44, 38, 92, 94, 58, 58, 46, 10}) + Convert.ToUInt32(target.Kind).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 40, 40, 93, 58, 34, 62, 32, 41}));
                // Channels and SampleRate are required when loading and are cast back to their
                // enum types. CreateWindowSettings later copies both into the native target block.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 13, 37, 126, 60, 59, 38, 63, 35, 37, 61, 13}) + Convert.ToUInt32(target.Channels).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 39, 92, 96, 59, 38, 36, 95, 125, 40, 96, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 35, 91, 40, 126, 13, 59, 62, 63, 34, 93, 37, 126, 33, 58, 33, 46, 10}) + Convert.ToUInt32(target.SampleRate).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 37, 126, 59, 60, 96, 35, 95, 125, 33, 32, 96, 60, 62, 63, 32, 41}));
                // Target Bitrate is stored as an unsigned number. Load changes a stored 196000 to
                // 192000, the ResetDefaults value, and leaves every other value as it is.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 95, 63, 42, 91, 63, 58, 94, 39, 95, 125, 61, 13}) + Convert.ToUInt32(target.Bitrate).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 93, 39, 126, 33, 125, 124, 13, 36, 9, 38, 124, 44, 10}));
                // Quality, Mode and Encoding are optional when loading and are read back as
                // unsigned numbers cast to their enums.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 35, 91, 37, 39, 60, 58, 34, 38, 95, 44, 33, 92, 63, 59, 42, 32, 95, 63, 40, 92, 94, 123, 37}) + Convert.ToUInt32(target.Quality).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 37, 126, 92, 124, 38, 63, 36, 93, 40, 39, 13, 60, 124, 36, 35, 58, 39, 126, 58, 58, 33, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 35, 91, 37, 39, 60, 58, 34, 38, 95, 44, 33, 32, 96, 60, 62, 63, 33, 95, 40, 32, 33, 123, 37}) + Convert.ToUInt32(target.Mode).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 37, 126, 92, 124, 38, 63, 36, 93, 40, 39, 63, 58, 94, 39, 95, 125, 13, 40, 60, 60, 13, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 36, 36, 10, 42, 126, 32, 125, 124, 13, 36, 9, 38, 125, 92, 59, 38, 39, 92, 41}) + Convert.ToUInt32(target.Encoding).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 44, 41, 92, 34, 60, 59, 124, 95, 91, 42, 92, 94, 9, 59, 36, 123, 9, 61, 13}));
                // Free-text values go through ErrorFormatter.EscapeXml before they are put into
                // the XML. This includes the profile name on the settings line and the device names
                // further down.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 36, 36, 10, 42, 126, 32, 125, 96, 13, 36, 9, 39, 96, 44, 10}) + ErrorFormatter.EscapeXml(target.EncoderName) + ByteText.Decode(new byte[] {123, 13, 36, 35, 44, 41, 92, 34, 60, 59, 9, 95, 91, 42, 92, 9, 123, 37}));
                // Load reads these names back through InnerText, which returns text with XML
                // escapes already resolved. So a name containing an ampersand or angle bracket
                // comes back exactly as it was saved.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 95, 37, 37, 126, 92, 125, 96, 13, 36, 9, 39, 96, 44, 10}) + ErrorFormatter.EscapeXml(target.InputName) + ByteText.Decode(new byte[] {123, 13, 36, 35, 58, 40, 92, 96, 58, 59, 9, 95, 91, 42, 92, 9, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 35, 37, 37, 126, 92, 125, 96, 13, 36, 9, 39, 96, 44, 10}) + ErrorFormatter.EscapeXml(target.OutputName) + ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 40, 92, 96, 58, 59, 9, 95, 91, 42, 92, 9, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 35, 91, 37, 39, 60, 58, 34, 38, 95, 44, 33, 92, 96, 60, 62, 33, 92, 41}) + ErrorFormatter.EscapeXml(target.QualityName) + ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 37, 126, 92, 124, 38, 63, 36, 93, 40, 39, 13, 58, 94, 39, 95, 13, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 35, 91, 37, 39, 62, 58, 94, 13, 35, 95, 33, 92, 96, 60, 62, 33, 92, 41}) + ErrorFormatter.EscapeXml(target.ModeName) + ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 37, 126, 92, 125, 94, 13, 35, 91, 37, 39, 13, 58, 94, 39, 95, 13, 61, 13}));
                // Value-free pieces that close the target group and open the nested configuration
                // groups.
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 42, 126, 93, 59, 94, 36, 33, 125, 40, 32, 92, 9, 59, 36, 35, 41, 38, 32, 124, 58, 41, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 40, 95, 63, 38, 92, 94, 59, 42, 92, 95, 63, 40, 92, 33, 58, 34, 38, 93, 95, 40, 40, 60, 58, 38, 33, 35, 60, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 33, 95, 91, 41, 32, 93, 60, 42, 13, 36, 93, 38, 125, 13, 60, 124, 63, 36, 10, 41, 32, 61, 58, 59, 63, 36, 95, 41, 40, 61, 60, 9, 46, 10}));
                // When loading, the whole configuration group is optional. Once the group is
                // present, though, this Enabled value is required, and a file without it fails.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                // This profile name goes through EscapeXml, like the other text fields in this
                // method.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 123, 93, 39, 126, 35, 58, 34, 38, 94, 10, 41, 32, 61, 58, 38, 33, 35, 37, 38, 125, 60, 58, 94, 35, 35, 125, 61, 13}) + ErrorFormatter.EscapeXml(snapshot.Config.ProfileName) + ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 41, 32, 124, 60, 38, 63, 36, 93, 33, 92, 63, 59, 42, 32, 95, 63, 40, 92, 94, 124, 38, 13, 35, 39, 38, 124, 44, 10}));
                // Value-free text opening the group whose resize values follow.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 123, 93, 37, 126, 59, 58, 33, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 125, 41, 40, 124, 61, 124, 63, 32, 41}));
                // Load reads the four resize values strictly by position: Enabled, Width, Height,
                // KeepAspect as children 0 to 3. Adding or moving a line here shifts every child
                // read after it.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Resize.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 40, 35, 63, 38, 92, 33, 59, 10, 46, 10}) + snapshot.Config.Resize.Width.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 60, 39, 126, 93, 60, 62, 33, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 33, 95, 125, 39, 126, 123, 59, 96, 39, 92, 41}) + snapshot.Config.Resize.Height.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 13, 38, 126, 124, 58, 42, 33, 123, 9, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 33, 13, 33, 125, 93, 59, 42, 40, 35, 41, 41, 40, 92, 58, 94, 35, 95, 63, 40, 32, 123, 123, 37}) + snapshot.Config.Resize.KeepAspect.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 63, 91, 62, 9, 62, 36, 36, 60, 40, 32, 32, 58, 59, 13, 35, 37, 39, 126, 60, 58, 41, 46, 10}));
                // Value-free pieces that close the resize group and open the crop group.
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 38, 126, 32, 59, 94, 42, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 36, 93, 40, 40, 13, 123, 37}));
                // Crop is written as five children: Enabled, Left, Top, Right, Bottom. Load reads
                // them by position, but only when the crop node exists, so files without it keep
                // zero crops.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Crop.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 39, 95, 44, 41, 96, 44, 10}) + snapshot.Config.Crop.Left.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 9, 40, 40, 13, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 95, 125, 38, 32, 33, 123, 37}) + snapshot.Config.Crop.Top.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 37, 38, 126, 95, 60, 13, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 63, 38, 40, 9, 60, 13, 46, 10}) + snapshot.Config.Crop.Right.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 39, 126, 123, 59, 96, 39, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 95, 44, 42, 92, 33, 59, 42, 35, 32, 41}) + snapshot.Config.Crop.Bottom.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 93, 40, 40, 33, 60, 62, 36, 35, 39, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 41, 32, 61, 60, 10, 46, 10}));
                // Opens the deinterlace group, whose three values follow.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 32, 41}));
                // Deinterlace writes three children. Load reads DoubleRate, the third, only when
                // the node has exactly three children, so files with two children leave DoubleRate
                // at its default.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Deinterlace.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 33, 58, 33, 63, 92, 123, 37}) + snapshot.Config.Deinterlace.Auto.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 62, 63, 63, 9, 58, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 33, 63, 34, 92, 94, 59, 62, 63, 35, 95, 39, 126, 60, 58, 33, 46, 10}) + snapshot.Config.Deinterlace.DoubleRate.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 63, 125, 33, 58, 34, 35, 95, 125, 37, 40, 124, 59, 38, 63, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 124, 59, 38, 39, 95, 125, 41, 32, 58, 58, 94, 62, 35, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 123, 93, 37, 38, 44, 10}));
                // Trim writes three children: Enabled, then Start as an Int64, then Duration. Load
                // reads Duration when there are at least three children and Precise only when
                // there are more than three. Since no fourth child is written, Precise keeps its
                // default after a round trip.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Trim.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 36, 58, 38, 39, 33, 59, 94, 35, 35, 125, 33, 92, 94, 60, 124, 92, 123, 93, 37, 126, 59, 58, 33, 46, 10}) + snapshot.Config.Trim.Start.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 42, 32, 123, 125, 62, 33, 35, 39, 38, 125, 13, 58, 34, 38, 93, 58, 41, 32, 96, 59, 34, 63, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 123, 93, 37, 126, 59, 58, 34, 93, 35, 41, 42, 92, 94, 60, 124, 37, 95, 44, 40, 92, 96, 60, 62, 33, 35, 44, 40, 62, 44, 10}) + snapshot.Config.Trim.Duration.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 58, 41, 32, 96, 59, 34, 63, 33, 63, 40, 32, 33, 58, 34, 38, 123, 10, 40, 40, 58, 58, 94, 39, 95, 63, 40, 40, 60, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 58, 41, 32, 92, 123, 37}));
                // Rotation is optional when loading. Any nonzero rotation makes HasOverrides
                // return true even when every Enabled flag is false.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 44, 42, 92, 96, 60, 62, 33, 35, 44, 40, 62, 44, 10}) + snapshot.Config.Rotation.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 40, 40, 33, 58, 94, 39, 95, 63, 40, 40, 60, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 58, 41, 32, 96, 59, 34, 63, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 123, 93, 40, 40, 92, 9, 94, 35, 36, 10, 61, 13}));
                // The colour values are written with ToString and read back with float.Parse, both
                // in the current culture. A value such as 1.5 written under a culture that uses a
                // decimal comma becomes 1,5, and reads back correctly only under a culture that
                // accepts that form.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Color.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 123, 93, 39, 126, 123, 59, 96, 39, 95, 41, 38, 126, 32, 60, 58, 46, 10}) + snapshot.Config.Color.Brightness.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 93, 41, 32, 124, 58, 42, 33, 123, 9, 40, 32, 94, 60, 59, 38, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 44, 40, 32, 33, 60, 124, 13, 36, 95, 42, 96, 44, 10}) + snapshot.Config.Color.Contrast.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 40, 40, 60, 60, 62, 38, 95, 91, 41, 40, 33, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 33, 123, 125, 38, 124, 44, 10}) + snapshot.Config.Color.Saturation.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 13, 42, 126, 94, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 35, 91, 42, 92, 34, 60, 124, 13, 36, 9, 39, 126, 61, 59, 37, 46, 10}) + snapshot.Config.Color.Hue.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 37, 126, 33, 60, 34, 38, 95, 91, 42, 92, 124, 59, 42, 36, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 10, 41, 32, 61, 58, 59, 10, 35, 39, 41, 96, 44, 10}));
                // Opens the balance group.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 36, 95, 44, 39, 126, 32, 58, 34, 92, 95, 63, 40, 92, 33, 58, 34, 38, 92, 41}));
                // Balance writes seven children that Load reads strictly by position: Enabled,
                // RedGain, GreenGain, BlueGain, RedOffset, GreenOffset, BlueOffset. This group is
                // required once the configuration group exists.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Balance.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 13, 41, 32, 61, 59, 34, 13, 33, 37, 38, 126, 35, 58, 34, 35, 92, 41}) + snapshot.Config.Balance.RedGain.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 39, 92, 63, 59, 42, 35, 35, 91, 32, 92, 94, 60, 38, 63, 35, 37, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 13, 41, 32, 61, 59, 34, 13, 34, 9, 39, 92, 63, 58, 34, 38, 35, 13, 40, 40, 58, 58, 13, 46, 10}) + snapshot.Config.Balance.GreenGain.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 39, 92, 63, 59, 42, 35, 35, 91, 34, 92, 9, 60, 124, 63, 36, 95, 39, 92, 61, 59, 62, 63, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 13, 41, 32, 61, 59, 34, 13, 34, 93, 37, 126, 93, 59, 94, 39, 36, 95, 61, 13}) + snapshot.Config.Balance.BlueGain.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 39, 92, 63, 59, 42, 35, 35, 91, 33, 32, 96, 58, 62, 33, 36, 125, 41, 38, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 123, 125, 40, 126, 96, 124, 62, 63, 36, 58, 38, 126, 58, 123, 37}) + snapshot.Config.Balance.RedOffset.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 37, 42, 126, 59, 58, 94, 95, 95, 125, 42, 32, 94, 59, 13, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 123, 125, 40, 126, 96, 125, 62, 33, 123, 93, 38, 126, 32, 59, 96, 36, 35, 37, 38, 96, 44, 10}) + snapshot.Config.Balance.GreenOffset.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 37, 42, 126, 59, 58, 94, 125, 95, 13, 41, 32, 94, 60, 59, 33, 95, 44, 40, 92, 93, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 123, 125, 40, 126, 96, 125, 124, 13, 35, 9, 39, 126, 34, 60, 58, 46, 10}) + snapshot.Config.Balance.BlueOffset.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 37, 42, 126, 59, 58, 94, 124, 95, 91, 38, 92, 124, 60, 34, 38, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 41, 40, 40, 124, 60, 59, 63, 33, 58, 39, 126, 58, 60, 62, 63, 36, 93, 61, 13}));
                // Opens the tint group, which has the same seven-child layout as balance.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 42, 92, 96, 59, 94, 35, 93, 58, 39, 126, 58, 60, 62, 63, 36, 93, 61, 13}));
                // Tint uses exactly the same order as balance, but Load reads it from its own node
                // path. Both groups must keep this seven-child order.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Tint.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 13, 41, 32, 61, 59, 34, 13, 33, 37, 38, 126, 35, 58, 34, 35, 92, 41}) + snapshot.Config.Tint.RedGain.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 39, 92, 63, 59, 42, 35, 35, 91, 32, 92, 94, 60, 38, 63, 35, 37, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 13, 41, 32, 61, 59, 34, 13, 34, 9, 39, 92, 63, 58, 34, 38, 35, 13, 40, 40, 58, 58, 13, 46, 10}) + snapshot.Config.Tint.GreenGain.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 39, 92, 63, 59, 42, 35, 35, 91, 34, 92, 9, 60, 124, 63, 36, 95, 39, 92, 61, 59, 62, 63, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 13, 41, 32, 61, 59, 34, 13, 34, 93, 37, 126, 93, 59, 94, 39, 36, 95, 61, 13}) + snapshot.Config.Tint.BlueGain.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 39, 92, 63, 59, 42, 35, 35, 91, 33, 32, 96, 58, 62, 33, 36, 125, 41, 38, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 123, 125, 40, 126, 96, 124, 62, 63, 36, 58, 38, 126, 58, 123, 37}) + snapshot.Config.Tint.RedOffset.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 37, 42, 126, 59, 58, 94, 95, 95, 125, 42, 32, 94, 59, 13, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 123, 125, 40, 126, 96, 125, 62, 33, 123, 93, 38, 126, 32, 59, 96, 36, 35, 37, 38, 96, 44, 10}) + snapshot.Config.Tint.GreenOffset.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 37, 42, 126, 59, 58, 94, 125, 95, 13, 41, 32, 94, 60, 59, 33, 95, 44, 40, 92, 93, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 123, 125, 40, 126, 96, 125, 124, 13, 35, 9, 39, 126, 34, 60, 58, 46, 10}) + snapshot.Config.Tint.BlueOffset.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 37, 42, 126, 59, 58, 94, 124, 95, 91, 38, 92, 124, 60, 34, 38, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 33, 58, 94, 33, 35, 37, 62, 32, 124, 59, 62, 39, 95, 125, 41, 62, 44, 10}));
                // Opens the filter group. Load reads it from a deeper path, and the group is
                // optional even inside the configuration group.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 91, 38, 92, 94, 59, 42, 36, 94, 58, 41, 92, 13, 9, 59, 36, 35, 41, 38, 32, 124, 58, 41, 46, 10}));
                // Filter.Enabled is null-checked when loading, so it is optional even inside the
                // filter section.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Filter.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 123, 93, 37, 126, 59, 58, 33, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 32, 41}));
                // Load reads Method as child 0 of a node found by path, not as the node's own
                // text, so the value-free text around it decides where it lands.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 123, 125, 40, 92, 58, 58, 62, 36, 36, 60, 40, 62, 44, 10}) + snapshot.Config.Filter.Method.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 10, 42, 126, 58, 59, 62, 63, 95, 44, 42, 40, 60, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 124, 59, 38, 39, 95, 125, 41, 32, 58, 58, 94, 62, 35, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 58, 41, 32, 96, 59, 34, 63, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 44, 40, 92, 61, 60, 9, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 44, 40, 92, 61, 60, 124, 126, 95, 63, 37, 32, 63, 58, 94, 36, 95, 95, 38, 124, 44, 10}));
                // Each filter setting from here on is written as a mode then a value. Load reads
                // these pairs by position, the mode as child 0 and the value as child 1.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Filter.StrengthMode.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 9, 41, 32, 94, 59, 38, 32, 36, 9, 39, 96, 44, 10}) + snapshot.Config.Filter.Strength.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 92, 63, 58, 34, 36, 95, 60, 42, 92, 9, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 40, 40, 58, 59, 42, 38, 94, 58, 39, 126, 91, 60, 124, 13, 35, 41, 37, 40, 94, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 35, 35, 39, 126, 60, 60, 62, 36, 35, 41, 38, 124, 44, 10}));
                // Threshold follows the same mode-then-value pair layout, and Load requires it.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Filter.ThresholdMode.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 9, 41, 32, 94, 59, 38, 32, 36, 9, 39, 96, 44, 10}) + snapshot.Config.Filter.Threshold.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 92, 63, 58, 34, 36, 95, 60, 42, 92, 9, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 39, 40, 124, 59, 38, 39, 95, 44, 40, 32, 94, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 35, 91, 40, 126, 59, 58, 93, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Filter.ScaleMode.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 9, 41, 32, 94, 59, 38, 32, 36, 9, 39, 96, 44, 10}) + snapshot.Config.Filter.Scale.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 92, 63, 58, 34, 36, 95, 60, 42, 92, 9, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 60, 37, 126, 59, 59, 34, 13, 32, 41}));
                // Passes is read as the text of its own node, not as a child. It is required once
                // the filter section exists.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 123, 93, 39, 126, 123, 59, 96, 39, 95, 125, 41, 63, 36, 59, 96, 33, 36, 9, 38, 126, 32, 123, 37}) + snapshot.Config.Filter.Passes.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 93, 41, 32, 124, 58, 42, 33, 123, 9, 38, 126, 63, 125, 42, 33, 95, 63, 42, 92, 94, 60, 58, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 40, 40, 58, 59, 42, 38, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 36, 125, 37, 126, 58, 59, 94, 39, 123, 63, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 42, 92, 96, 59, 94, 35, 93, 58, 39, 126, 58, 60, 62, 63, 36, 93, 61, 13}));
                // The radius and size pairs are optional when loading. When either node is
                // missing, that mode and value keep their earlier values (10 and 64 for the
                // values, from SetDefaultTuning).
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Filter.RadiusMode.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 9, 41, 32, 94, 59, 38, 32, 36, 9, 39, 96, 44, 10}) + snapshot.Config.Filter.Radius.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 92, 63, 58, 34, 36, 95, 60, 42, 92, 9, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 33, 58, 94, 33, 35, 37, 62, 32, 124, 59, 62, 39, 95, 125, 41, 62, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 36, 95, 44, 39, 126, 32, 58, 34, 92, 95, 63, 40, 92, 33, 58, 34, 38, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Filter.SizeMode.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 9, 41, 32, 94, 59, 38, 32, 36, 9, 39, 96, 44, 10}) + snapshot.Config.Filter.Size.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 92, 63, 58, 34, 36, 95, 60, 42, 92, 9, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 41, 40, 40, 124, 60, 59, 63, 33, 58, 39, 126, 58, 60, 62, 63, 36, 93, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 41, 41, 62, 44, 10}));
                // Luma, Chroma and Detail are required mode-then-value pairs. A filter section
                // lacking any of them fails the load.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Filter.LumaMode.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 9, 41, 32, 94, 59, 38, 32, 36, 9, 39, 96, 44, 10}) + snapshot.Config.Filter.Luma.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 92, 63, 58, 34, 36, 95, 60, 42, 92, 9, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 40, 32, 63, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 37, 32, 58, 59, 42, 62, 35, 35, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Filter.ChromaMode.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 9, 41, 32, 94, 59, 38, 32, 36, 9, 39, 96, 44, 10}) + snapshot.Config.Filter.Chroma.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 92, 63, 58, 34, 36, 95, 60, 42, 92, 9, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 91, 59, 62, 36, 35, 95, 39, 38, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 95, 95, 41, 62, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Filter.DetailMode.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 9, 41, 32, 94, 59, 38, 32, 36, 9, 39, 96, 44, 10}) + snapshot.Config.Filter.Detail.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 92, 63, 58, 34, 36, 95, 60, 42, 92, 9, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 58, 37, 40, 63, 123, 37}));
                // Iterations is required and read as its node's text. Limit, on the next line, is
                // optional.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 123, 63, 40, 32, 96, 59, 34, 33, 35, 95, 13, 40, 61, 59, 38, 39, 123, 93, 37, 126, 32, 60, 13, 46, 10}) + snapshot.Config.Filter.Iterations.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 44, 126, 60, 58, 94, 35, 35, 63, 37, 39, 92, 59, 42, 36, 123, 9, 41, 32, 96, 60, 59, 39, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 39, 36, 10, 13, 126, 63, 60, 62, 33, 35, 58, 37, 126, 92, 60, 62, 124, 95, 125, 38, 92, 34, 58, 59, 39, 95, 63, 40, 40, 60, 123, 37}) + snapshot.Config.Filter.Limit.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 125, 41, 91, 96, 60, 124, 39, 95, 63, 38, 32, 96, 58, 59, 39, 94, 93, 38, 126, 93, 60, 34, 62, 36, 9, 39, 126, 61, 59, 37, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 91, 42, 126, 96, 59, 62, 33, 36, 9, 44, 124, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 9, 38, 126, 96, 58, 62, 41, 34, 58, 39, 126, 93, 58, 34, 36, 32, 41}));
                // These four values are read back by position as children 0 to 3: QualityMode,
                // Step, Smoothing, Quality.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Config.Filter.QualityMode.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 9, 41, 32, 94, 59, 38, 32, 36, 9, 39, 96, 44, 10}) + snapshot.Config.Filter.Step.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 92, 63, 58, 34, 36, 95, 60, 42, 92, 9, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 40, 92, 96, 61, 93, 46, 10}) + snapshot.Config.Filter.Smoothing.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 58, 58, 94, 41, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 42, 95, 44, 40, 40, 59, 123, 37}) + snapshot.Config.Filter.Quality.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 33, 40, 40, 61, 59, 33, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 92, 94, 58, 94, 63, 123, 63, 34, 32, 124, 58, 62, 63, 35, 44, 61, 13}));
                // Filter Profile is written as a signed Int32 and read back with Convert.ToInt32,
                // then cast to ProfileType. Width and Height after it are optional signed values.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 41, 38, 126, 37, 60, 62, 9, 123, 93, 40, 40, 95, 59, 94, 35, 95, 125, 61, 13}) + Convert.ToInt32(snapshot.Config.Filter.Profile).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 40, 32, 94, 61, 96, 39, 94, 10, 41, 32, 61, 58, 38, 33, 35, 37, 38, 124, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 41, 38, 126, 37, 60, 62, 124, 35, 13, 37, 126, 63, 60, 96, 36, 95, 125, 41, 40, 32, 123, 37}) + snapshot.Config.Filter.Width.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 40, 32, 94, 61, 96, 39, 94, 95, 39, 92, 96, 60, 124, 37, 95, 41, 38, 126, 32, 60, 58, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 41, 38, 126, 37, 60, 62, 96, 35, 44, 40, 92, 61, 60, 9, 46, 10}) + snapshot.Config.Filter.Height.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 40, 32, 94, 61, 96, 39, 93, 95, 40, 40, 58, 59, 42, 38, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 37, 126, 93, 58, 34, 36, 35, 41, 34, 32, 13, 60, 96, 96, 35, 44, 40, 32, 95, 59, 94, 32, 32, 41}));
                // Opens the offsets group. When loading, this group and every value in it is
                // optional, and values left out stay at the 0 set by ResetTuningOffsets.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 91, 38, 92, 94, 59, 42, 36, 94, 58, 41, 92, 13, 125, 124, 63, 35, 60, 33, 40, 94, 60, 62, 39, 95, 63, 40, 32, 123, 123, 37}));
                // Every offset is a signed integer read with Convert.ToInt32. So negative values
                // such as -5 round-trip as written.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 39, 126, 60, 60, 62, 95, 35, 44, 38, 92, 94, 123, 37}) + snapshot.Config.Offsets.Mode.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 124, 59, 38, 39, 93, 39, 40, 40, 93, 58, 33, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 123, 125, 40, 92, 58, 58, 62, 36, 36, 60, 40, 62, 44, 10}) + snapshot.Config.Offsets.Method.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 10, 42, 126, 58, 59, 62, 63, 95, 44, 42, 40, 60, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 95, 37, 42, 126, 124, 58, 62, 95, 35, 44, 42, 92, 124, 59, 42, 36, 93, 39, 40, 40, 93, 58, 33, 46, 10}) + snapshot.Config.Offsets.Level.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 58, 40, 92, 34, 59, 94, 63, 93, 39, 40, 40, 33, 59, 94, 36, 35, 41, 32, 126, 61, 58, 62, 63, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 44, 40, 92, 61, 60, 124, 124, 36, 9, 41, 32, 94, 60, 62, 62, 35, 13, 61, 13}) + snapshot.Config.Offsets.StrengthBase.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 40, 40, 58, 59, 42, 38, 94, 95, 42, 92, 63, 58, 34, 39, 95, 95, 39, 96, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 44, 40, 92, 61, 60, 124, 126, 95, 63, 37, 32, 63, 58, 94, 36, 95, 95, 38, 124, 44, 10}) + snapshot.Config.Offsets.Strength.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 40, 40, 58, 59, 42, 38, 94, 58, 39, 126, 91, 60, 124, 13, 35, 41, 37, 40, 94, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 35, 35, 39, 126, 60, 60, 62, 36, 35, 41, 38, 125, 92, 59, 42, 38, 123, 93, 38, 126, 60, 58, 59, 39, 95, 63, 40, 40, 60, 123, 37}) + snapshot.Config.Offsets.Threshold.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 39, 40, 124, 59, 38, 39, 95, 44, 40, 32, 94, 9, 59, 36, 36, 93, 41, 32, 94, 59, 38, 62, 36, 9, 39, 126, 61, 59, 37, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 35, 91, 40, 126, 59, 58, 94, 96, 35, 44, 41, 32, 63, 58, 34, 62, 36, 9, 39, 126, 61, 59, 37, 46, 10}) + snapshot.Config.Offsets.Scale.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 60, 37, 126, 59, 59, 34, 13, 33, 95, 40, 40, 63, 60, 124, 63, 35, 95, 42, 92, 124, 59, 42, 36, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 95, 63, 41, 32, 124, 58, 42, 33, 123, 9, 38, 126, 63, 125, 42, 33, 95, 63, 42, 92, 94, 60, 58, 46, 10}) + snapshot.Config.Offsets.Passes.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 93, 39, 126, 63, 59, 94, 32, 35, 13, 42, 92, 94, 60, 124, 126, 35, 13, 39, 126, 33, 58, 34, 38, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 42, 92, 96, 59, 94, 35, 93, 58, 39, 126, 58, 60, 62, 63, 36, 93, 61, 13}) + snapshot.Config.Offsets.Radius.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 33, 58, 94, 33, 35, 37, 62, 32, 124, 59, 62, 39, 95, 125, 41, 62, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 36, 95, 44, 39, 126, 32, 58, 34, 92, 95, 63, 40, 92, 33, 58, 34, 38, 92, 41}) + snapshot.Config.Offsets.Size.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 41, 40, 40, 124, 60, 59, 63, 33, 58, 39, 126, 58, 60, 62, 63, 36, 93, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 44, 41, 40, 62, 60, 34, 33, 36, 9, 40, 39, 60, 125, 9, 46, 10}) + snapshot.Config.Offsets.Luma.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 40, 40, 32, 60, 94, 39, 35, 63, 42, 92, 61, 124, 38, 124, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 37, 32, 58, 59, 42, 62, 35, 35, 61, 13}) + snapshot.Config.Offsets.Chroma.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 91, 59, 62, 36, 35, 95, 39, 38, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 37, 40, 61, 59, 38, 39, 95, 44, 42, 126, 63, 123, 37}) + snapshot.Config.Offsets.Detail.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 92, 59, 42, 36, 123, 9, 40, 40, 34, 60, 9, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 123, 63, 40, 32, 96, 59, 34, 33, 35, 95, 13, 40, 61, 59, 38, 39, 123, 93, 37, 126, 32, 60, 13, 46, 10}) + snapshot.Config.Offsets.Iterations.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 44, 126, 60, 58, 94, 35, 35, 63, 37, 39, 92, 59, 42, 36, 123, 9, 41, 32, 96, 60, 59, 39, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 44, 40, 126, 13, 9, 94, 39, 95, 63, 38, 63, 63, 58, 34, 35, 35, 44, 42, 62, 44, 10}) + snapshot.Config.Offsets.Limit.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 40, 40, 59, 60, 96, 10, 36, 9, 39, 126, 95, 125, 124, 63, 35, 39, 40, 40, 35, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 9, 38, 126, 96, 58, 62, 41, 34, 58, 39, 126, 93, 58, 34, 36, 32, 41}) + snapshot.Config.Offsets.Quality.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 92, 94, 58, 94, 63, 123, 63, 34, 32, 124, 58, 62, 63, 35, 44, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 37, 126, 93, 58, 34, 36, 35, 41, 34, 32, 13, 60, 96, 124, 95, 125, 38, 39, 32, 58, 34, 39, 123, 9, 39, 126, 60, 58, 41, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 13, 37, 126, 63, 58, 62, 40, 35, 91, 41, 32, 94, 125, 96, 38, 95, 125, 41, 92, 63, 59, 42, 62, 35, 125, 41, 40, 32, 59, 42, 38, 92, 41}));
                // Value-free pieces that close the configuration group and open the runtime group.
                // Load reads the runtime group from a separate optional section.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 35, 44, 38, 32, 33, 60, 42, 13, 36, 93, 38, 125, 13, 60, 124, 63, 36, 10, 41, 32, 61, 58, 59, 63, 36, 95, 41, 40, 61, 60, 9, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 123, 93, 37, 126, 59, 58, 33, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 125, 41, 40, 124, 61, 124, 63, 32, 41}));
                // Runtime resize writes only three children (Enabled, Width, Height), with no
                // KeepAspect, and Load reads exactly those three positions.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Runtime.Resize.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 40, 35, 63, 38, 92, 33, 59, 10, 46, 10}) + snapshot.Runtime.Resize.Width.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 60, 39, 126, 93, 60, 62, 33, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 33, 95, 125, 39, 126, 123, 59, 96, 39, 92, 41}) + snapshot.Runtime.Resize.Height.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 13, 38, 126, 124, 58, 42, 33, 123, 9, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 38, 126, 32, 59, 94, 42, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 36, 93, 40, 40, 13, 123, 37}));
                // Runtime crop uses the same five-child order as the configuration crop. It is
                // required once the runtime section exists.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Runtime.Crop.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 39, 95, 44, 41, 96, 44, 10}) + snapshot.Runtime.Crop.Left.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 9, 40, 40, 13, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 95, 125, 38, 32, 33, 123, 37}) + snapshot.Runtime.Crop.Top.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 37, 38, 126, 95, 60, 13, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 63, 38, 40, 9, 60, 13, 46, 10}) + snapshot.Runtime.Crop.Right.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 39, 126, 123, 59, 96, 39, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 95, 44, 42, 92, 33, 59, 42, 35, 32, 41}) + snapshot.Runtime.Crop.Bottom.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 93, 40, 40, 33, 60, 62, 36, 35, 39, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 41, 32, 61, 60, 10, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 32, 123, 93, 37, 38, 44, 10}));
                // Runtime trim writes only Enabled and Start, read back as children 0 and 1. Start
                // is an Int64.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Runtime.Trim.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 36, 58, 38, 39, 33, 59, 94, 35, 35, 125, 33, 92, 94, 60, 124, 92, 123, 93, 37, 126, 59, 58, 33, 46, 10}) + snapshot.Runtime.Trim.Start.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 42, 32, 123, 125, 62, 33, 35, 39, 38, 125, 13, 58, 34, 38, 93, 58, 41, 32, 96, 59, 34, 63, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 58, 41, 32, 92, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 32, 41}));
                // Runtime Deinterlace is a single bool read as its node's own text, not a group of
                // children.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Runtime.Deinterlace.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 9, 38, 126, 124, 59, 38, 39, 95, 125, 41, 32, 58, 58, 94, 62, 35, 125, 61, 13}));
                // Runtime Rotation is optional when loading. HasWindowOverrides treats any nonzero
                // value as an active override.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 44, 42, 92, 96, 60, 62, 33, 35, 44, 40, 62, 44, 10}) + snapshot.Runtime.Rotation.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 40, 40, 33, 58, 94, 39, 95, 63, 40, 40, 60, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 58, 41, 32, 96, 59, 34, 63, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 37, 123, 93, 40, 40, 92, 9, 94, 35, 36, 10, 61, 13}));
                // Load reads runtime colour values with Convert.ToInt32, not float.Parse. The text
                // written here must therefore be whole numbers for the load to succeed.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Runtime.Color.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 123, 93, 39, 126, 123, 59, 96, 39, 95, 41, 38, 126, 32, 60, 58, 46, 10}) + snapshot.Runtime.Color.Brightness.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 93, 41, 32, 124, 58, 42, 33, 123, 9, 40, 32, 94, 60, 59, 38, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 62, 35, 44, 40, 32, 33, 60, 124, 13, 36, 95, 42, 96, 44, 10}) + snapshot.Runtime.Color.Contrast.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 95, 40, 40, 60, 60, 62, 38, 95, 91, 41, 40, 33, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 33, 123, 125, 38, 124, 44, 10}) + snapshot.Runtime.Color.Saturation.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 13, 42, 126, 94, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 35, 91, 42, 92, 34, 60, 124, 13, 36, 9, 39, 126, 61, 59, 37, 46, 10}) + snapshot.Runtime.Color.Hue.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 37, 126, 33, 60, 34, 38, 95, 91, 42, 92, 124, 59, 42, 36, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 10, 41, 32, 61, 58, 59, 10, 35, 39, 41, 96, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 40, 40, 95, 60, 62, 40, 35, 91, 41, 32, 94, 125, 96, 38, 95, 125, 41, 92, 63, 59, 42, 62, 35, 125, 41, 40, 32, 59, 42, 38, 92, 41}));
                // Opens the overrides group. Load reads it as three positional children (Enabled,
                // Flags, Name), and the group is optional.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 36, 58, 39, 126, 32, 61, 94, 36, 123, 9, 39, 96, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 32, 41}) + snapshot.Overrides.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 61, 13}));
                // Flags is written through Convert.ToInt32 and cast back to RenderFlags from an
                // Int32 when loading.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 33, 35, 41, 41, 92, 34, 60, 62, 92, 95, 44, 41, 32, 59, 58, 94, 39, 92, 41}) + Convert.ToInt32(snapshot.Overrides.Flags).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 63, 40, 32, 13, 60, 34, 39, 93, 58, 40, 40, 63, 59, 34, 13, 36, 9, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 35, 95, 41, 32, 124, 60, 96, 39, 92, 41}) + ErrorFormatter.EscapeXml(snapshot.Overrides.Name) + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 37, 40, 63, 59, 94, 37, 123, 9, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 42, 32, 124, 60, 59, 41, 35, 41, 42, 92, 9, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 58, 39, 126, 58, 60, 62, 63, 36, 93, 13, 40, 61, 59, 38, 32, 95, 63, 38, 38, 44, 10}));
                // Opens the device group. Load requires this section, along with the primary and
                // output device names in it.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 40, 95, 63, 38, 92, 94, 59, 42, 91, 95, 125, 37, 39, 92, 59, 42, 36, 95, 58, 39, 126, 123, 123, 37}));
                // Device ids are appended without EscapeXml. The names and paths go through
                // it.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 40, 95, 63, 38, 92, 94, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 32, 32, 96, 59, 34, 63, 32, 41}) + ErrorFormatter.EscapeXml(details.PrimaryDevice.Name) + ByteText.Decode(new byte[] {123, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 9, 38, 126, 92, 59, 42, 63, 95, 125, 41, 63, 60, 58, 94, 35, 35, 125, 61, 13}));
                // Guid.ToString() writes the 32-digit hyphenated form, which Load turns back into
                // a Guid with new Guid(string). Load reads the id only when the name is not one of
                // the two cleared names.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 40, 95, 63, 38, 92, 94, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 13, 40, 58, 60, 59, 33, 35, 9, 61, 13}) + details.PrimaryDevice.Id + ByteText.Decode(new byte[] {123, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 9, 38, 126, 92, 59, 42, 63, 95, 125, 41, 63, 92, 59, 62, 38, 35, 63, 38, 96, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 40, 95, 63, 38, 92, 94, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 62, 92, 58, 59, 62, 9, 95, 91, 42, 92, 9, 123, 37}) + ErrorFormatter.EscapeXml(details.PrimaryDevice.Path) + ByteText.Decode(new byte[] {123, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 9, 38, 126, 92, 59, 42, 63, 95, 125, 41, 63, 93, 59, 62, 35, 94, 10, 37, 126, 33, 59, 10, 46, 10}));
                // UseDefault is required when loading.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 63, 35, 41, 37, 126, 91, 59, 62, 63, 33, 60, 33, 91, 34, 9, 62, 63, 35, 95, 40, 40, 93, 58, 33, 46, 10}) + details.UseDefault.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 125, 40, 32, 96, 58, 124, 35, 95, 125, 62, 39, 13, 125, 34, 91, 95, 125, 37, 40, 61, 58, 62, 63, 32, 41}));
                // The source Mode is written as a number, but Load sets Mode to
                // SourceMode.Automatic whatever is stored here.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 35, 39, 38, 91, 93, 58, 34, 62, 35, 44, 38, 92, 94, 60, 124, 92, 34, 10, 34, 125, 59, 59, 42, 63, 95, 125, 61, 13}) + Convert.ToUInt32(details.Mode).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 40, 126, 93, 9, 62, 63, 35, 95, 40, 40, 93, 58, 34, 38, 93, 60, 33, 91, 34, 124, 34, 36, 35, 9, 38, 124, 44, 10}));
                // Mirror is optional when loading.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 35, 39, 38, 91, 93, 58, 34, 62, 35, 44, 38, 92, 94, 60, 124, 91, 35, 41, 37, 126, 91, 59, 62, 63, 33, 9, 38, 126, 124, 59, 38, 39, 95, 125, 41, 32, 58, 58, 94, 62, 35, 125, 61, 13}) + details.Mirror.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 40, 126, 93, 9, 62, 63, 35, 95, 40, 40, 93, 58, 34, 38, 93, 125, 40, 32, 96, 58, 124, 35, 95, 125, 62, 92, 94, 59, 94, 36, 123, 9, 38, 126, 63, 59, 62, 13, 35, 95, 38, 124, 44, 10}));
                // Secondary device values are optional when loading, and the same name-clearing
                // rule as the primary device applies.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 36, 125, 38, 92, 124, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 32, 32, 96, 59, 34, 63, 32, 41}) + ErrorFormatter.EscapeXml(details.SecondaryDevice.Name) + ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 42, 126, 93, 59, 94, 36, 33, 9, 38, 126, 92, 59, 42, 63, 95, 125, 41, 63, 60, 58, 94, 35, 35, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 36, 125, 38, 92, 124, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 13, 40, 58, 60, 59, 33, 35, 9, 61, 13}) + details.SecondaryDevice.Id + ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 42, 126, 93, 59, 94, 36, 33, 9, 38, 126, 92, 59, 42, 63, 95, 125, 41, 63, 92, 59, 62, 38, 35, 63, 38, 96, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 13, 36, 125, 38, 92, 124, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 62, 92, 58, 59, 62, 9, 95, 91, 42, 92, 9, 123, 37}) + ErrorFormatter.EscapeXml(details.SecondaryDevice.Path) + ByteText.Decode(new byte[] {123, 13, 36, 35, 91, 42, 126, 93, 59, 94, 36, 33, 9, 38, 126, 92, 59, 42, 63, 95, 125, 41, 63, 93, 59, 62, 35, 94, 10, 37, 126, 33, 59, 10, 46, 10}));
                // The output device name is required when loading. Its id and path are read only
                // when the name is not one of the two cleared names.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 10, 40, 92, 124, 60, 62, 39, 95, 125, 41, 63, 60, 58, 94, 35, 35, 125, 61, 13}) + ErrorFormatter.EscapeXml(details.OutputDevice.Name) + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 41, 92, 58, 59, 94, 39, 123, 9, 38, 126, 63, 124, 38, 13, 35, 39, 38, 124, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 10, 40, 92, 124, 60, 62, 39, 95, 125, 41, 63, 92, 59, 62, 38, 35, 63, 38, 96, 44, 10}) + details.OutputDevice.Id + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 41, 92, 58, 59, 94, 39, 123, 9, 38, 126, 63, 9, 59, 35, 123, 95, 39, 126, 93, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 10, 40, 92, 124, 60, 62, 39, 95, 125, 41, 63, 93, 59, 62, 35, 94, 10, 37, 126, 33, 59, 10, 46, 10}) + ErrorFormatter.EscapeXml(details.OutputDevice.Path) + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 41, 92, 58, 59, 94, 39, 123, 9, 38, 126, 63, 9, 62, 35, 95, 37, 33, 92, 96, 60, 62, 33, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 9, 38, 126, 92, 9, 59, 36, 35, 41, 38, 32, 124, 58, 41, 46, 10}));
                // Opens the frame group. Load requires this section and its Format value.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 36, 125, 44, 92, 94, 60, 124, 96, 35, 44, 40, 32, 95, 59, 94, 32, 32, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 44, 38, 92, 94, 123, 37}) + Convert.ToUInt32(frame.Format).ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 40, 40, 93, 58, 33, 46, 10}));
                // Enabled, Preview and Index are optional when loading. Folder, Prefix and Suffix
                // are free text, passed through EscapeXml here and unescaped again by InnerText on
                // load.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 39, 36, 95, 38, 125, 33, 59, 94, 35, 35, 125, 37, 40, 61, 58, 62, 63, 32, 41}) + frame.Enabled.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 125, 41, 40, 94, 125, 62, 33, 35, 39, 38, 126, 92, 59, 42, 63, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 36, 125, 41, 92, 13, 59, 42, 38, 123, 9, 32, 40, 35, 58, 34, 38, 92, 9, 62, 39, 91, 123, 37}) + frame.Preview.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 95, 42, 126, 13, 60, 96, 36, 36, 93, 42, 91, 61, 60, 38, 63, 36, 93, 59, 91, 123, 9, 9, 46, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 36, 10, 59, 91, 91, 59, 42, 41, 94, 10, 37, 126, 33, 59, 10, 46, 10}) + ErrorFormatter.EscapeXml(frame.Folder) + ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 41, 96, 33, 9, 124, 36, 36, 13, 33, 92, 96, 60, 62, 33, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 123, 95, 40, 126, 96, 60, 59, 33, 94, 10, 37, 126, 33, 59, 10, 46, 10}) + ErrorFormatter.EscapeXml(frame.Prefix) + ByteText.Decode(new byte[] {123, 13, 36, 35, 37, 41, 40, 59, 58, 94, 38, 35, 13, 33, 92, 96, 60, 62, 33, 92, 41}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 35, 42, 63, 13, 58, 94, 39, 95, 13, 61, 13}) + ErrorFormatter.EscapeXml(frame.Suffix) + ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 39, 40, 35, 125, 96, 13, 36, 9, 39, 96, 44, 10}));
                xml.Append(ByteText.Decode(new byte[] {123, 62, 38, 95, 44, 42, 92, 96, 60, 62, 33, 35, 44, 40, 62, 44, 10}) + frame.Index.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 36, 93, 40, 40, 33, 58, 94, 39, 95, 63, 40, 40, 60, 123, 37}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 42, 126, 37, 58, 34, 38, 93, 95, 40, 40, 60, 58, 38, 33, 35, 60, 61, 13}));
                // Opens the extra group, which holds only the native-helper flag. Load treats this
                // group as optional.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 35, 35, 63, 41, 40, 92, 9, 59, 36, 35, 41, 38, 32, 124, 58, 41, 46, 10}));
                // Load forces UseNativeHelper back to false in a 32-bit process, so a true saved
                // from a 64-bit process does not survive loading there.
                xml.Append(ByteText.Decode(new byte[] {123, 62, 33, 36, 95, 32, 32, 61, 60, 62, 123, 95, 91, 42, 92, 124, 60, 38, 63, 32, 41}) + extra.UseNativeHelper.ToString() + ByteText.Decode(new byte[] {123, 13, 36, 35, 63, 41, 39, 60, 59, 42, 39, 93, 41, 37, 126, 33, 59, 94, 40, 95, 125, 61, 13}));
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 35, 39, 39, 126, 32, 58, 59, 96, 35, 44, 40, 32, 95, 59, 94, 32, 32, 41}));
                // Closing piece of decoded text that ends the document.
                xml.Append(ByteText.Decode(new byte[] {123, 13, 36, 36, 10, 41, 32, 94, 60, 59, 63, 36, 9, 61, 13}));
                // Encoding.UTF8.GetBytes writes no byte-order mark, and Load decodes with
                // Encoding.UTF8.GetString, so both sides use plain UTF-8. Exceptions from the
                // write go to the catch below.
                WriteCompressedBytes(path, Encoding.UTF8.GetBytes(xml.ToString()));
                // Reached only after WriteCompressedBytes has closed the file, so true means the
                // compressed data was fully flushed.
                return true;
            }
            catch
            {
                // Every failure ends here as false with no detail, whether it was a null member,
                // an escaping error or a disk error.
                return false;
            }
        }

        /// <summary>
        /// Reads the file Save wrote under the same name and fills all six out values. They start
        /// at the ResetDefaults values, so any optional node that is missing keeps its default.
        /// Nodes read without a null check are required: if one is missing, node.InnerText throws
        /// and the catch returns false. Values read before that point stay loaded, while later ones
        /// keep their defaults. Returns true only when every required node parsed.
        /// </summary>
        internal static bool Load(string name, out CaptureContext context, out CaptureTarget target, out ConfigSnapshot snapshot, out FileDetails details, out FrameSettings frame, out ExtraData extra)
        {
            // Must match the path Save builds exactly, or files saved under a name can never be
            // loaded.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName + ByteText.Decode(new byte[] {126, 62, 91, 35, 41, 37, 40, 61, 58, 62, 63, 36, 93, 33, 92, 63, 58, 34, 38, 35, 125, 42, 92, 32, 126, 13}) + name);
            byte[] data = null;
            // The parse does not load the file through XmlDocument directly. The bytes are
            // inflated first and then passed to LoadXml as a string.
            XmlDocument doc = new XmlDocument();
            // Setting XmlResolver to null stops XmlDocument from fetching external DTDs or
            // entities while it parses the file.
            doc.XmlResolver = null;
            XmlNode section = null;
            XmlNode node = null;
            context = new CaptureContext();
            target = new CaptureTarget();
            snapshot = new ConfigSnapshot();
            details = new FileDetails();
            frame = new FrameSettings();
            extra = new ExtraData();
            // Defaults are set before the try, so every out value holds a usable object on every
            // return path, including the early false returns.
            ResetDefaults(ref context, ref target, ref details, ref snapshot, ref frame, ref extra);
            try
            {
                // A missing file returns false with every value at its default.
                if (!File.Exists(path))
                {
                    return false;
                }
                // Throws if the file is not valid raw deflate data. The catch turns that into
                // false.
                data = ReadCompressedBytes(path);
                // A decompressed payload of exactly 288 bytes is rejected before parsing, leaving
                // every value at its default.
                if (data.Length == 288)
                {
                    return false;
                }
                // Text that is not well-formed XML throws here, and the load ends as false.
                doc.LoadXml(Encoding.UTF8.GetString(data));
                // Section lookups use full decoded paths from the document root. SelectSingleNode
                // returns null for an absent path, and this first section is required because the
                // next line dereferences it.
                section = doc.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 125, 40, 32, 92, 9, 59, 36, 35, 41, 38, 32, 124, 58, 41}));
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 94, 9, 44, 126, 13, 58, 33}));
                context.Encoder = (SourceKind)Convert.ToUInt32(node.InnerText);
                // A stored encoder of 0 is rejected. Encoder is put back to Software and the load
                // returns false, with every other value still at its default.
                if (context.Encoder == 0)
                {
                    context.Encoder = SourceKind.Software;
                    return false;
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 42, 37, 123, 125, 63, 126, 60, 58, 38, 36, 13}));
                // When the adapter group exists, its five children are read by position in the
                // order Save writes them.
                if (node != null)
                {
                    context.Adapter.VendorId = Convert.ToUInt32(node.ChildNodes[0].InnerText);
                    context.Adapter.DeviceId = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                    context.Adapter.SubSystemId = Convert.ToUInt32(node.ChildNodes[2].InnerText);
                    context.Adapter.Revision = Convert.ToUInt32(node.ChildNodes[3].InnerText);
                    context.Adapter.Index = Convert.ToInt32(node.ChildNodes[4].InnerText);
                }
                else
                {
                    // Files without an adapter group get only a vendor id, inferred from the
                    // encoder kind. DeviceId stays 0, which TryMatchDevice treats as matching any
                    // device of that vendor. Kinds not listed keep VendorId 0.
                    switch (context.Encoder)
                    {
                        // Each pair of encoder kinds maps to one vendor id: 4098 is 0x1002, 32902
                        // is 0x8086 and 4318 is 0x10DE in hex.
                        case SourceKind.Amd:
                        case SourceKind.AmdAlt:
                            context.Adapter.VendorId = 4098;
                            break;
                        case SourceKind.Intel:
                        case SourceKind.IntelAlt:
                            context.Adapter.VendorId = 32902;
                            break;
                        case SourceKind.Nvidia:
                        case SourceKind.NvidiaAlt:
                            context.Adapter.VendorId = 4318;
                            break;
                    }
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 36, 35, 9, 38, 126, 92, 10}));
                // Style is required. A missing node throws here and fails the load.
                context.Style = (EditorStyle)Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 62, 36, 36, 60, 32, 92, 96, 60, 62, 63, 35, 41, 37, 40, 38, 124, 34, 36, 35, 9, 38, 9}));
                // LowLatency is optional and keeps its default when missing.
                if (node != null)
                {
                    context.LowLatency = Convert.ToBoolean(node.InnerText);
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 34, 36, 95, 95, 40, 40, 93, 58, 34, 123, 123, 125, 40, 125, 33, 59, 96, 38, 95, 125, 37, 126, 93, 60, 58}));
                context.FrameRate = Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 42, 37, 123, 125, 32, 126, 61, 58, 62, 63, 13}));
                context.Channels = (AudioChannels)Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 124, 13, 36, 9, 38, 125, 92, 59, 42, 36, 123, 9, 41, 32, 61, 59, 13}));
                context.RateMode = (ChannelMode)Convert.ToUInt32(node.InnerText);
                // Only Amd combined with ConstantQuality is rewritten, to VariableBitrate. For
                // example, a saved Amd encoder with ConstantQuality loads as VariableBitrate, and
                // CreateDeviceSettings then sets RateControl 1 and copies PeakBitrate.
                if (context.Encoder == SourceKind.Amd && context.RateMode == ChannelMode.ConstantQuality)
                {
                    context.RateMode = ChannelMode.VariableBitrate;
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 94, 39, 35, 91, 40, 92, 124, 60, 62, 41, 34, 58, 41, 39, 32, 60, 96, 63, 35, 125, 38, 10}));
                context.Usage = Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 62, 13, 36, 93, 38, 40, 94, 60, 62, 96, 95, 63, 42, 92, 63, 58, 94, 39, 95, 125}));
                context.Bitrate = Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 34, 33, 35, 41, 13, 32, 124, 60, 62, 38, 95, 91, 42, 92, 94, 10}));
                // AverageBitrate and BufferSize are optional, while Bitrate and PeakBitrate around
                // them are required.
                if (node != null)
                {
                    context.AverageBitrate = Convert.ToUInt32(node.InnerText);
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 34, 13, 36, 13, 13, 32, 124, 60, 62, 38, 95, 91, 42, 92, 94, 10}));
                context.PeakBitrate = Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 124, 39, 35, 58, 38, 32, 94, 60, 124, 124, 35, 63, 44, 32, 94, 10}));
                if (node != null)
                {
                    context.BufferSize = Convert.ToUInt32(node.InnerText);
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 94, 39, 35, 91, 40, 92, 124, 60, 62, 41, 13}));
                context.Quality = Convert.ToInt32(node.InnerText);
                // A stored -1 becomes 70, the same default ResetDefaults uses.
                if (context.Quality == -1)
                {
                    context.Quality = 70;
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 94, 37, 10}));
                // Packed is assigned from one Int64. The checks below then read IFrame, PFrame and
                // BFrame, relying on those members reflecting the packed value just stored.
                context.Qp.Packed = Convert.ToInt64(node.InnerText);
                // A packed value of -1 sets all three frame types to 24.
                if (context.Qp.Packed == -1L)
                {
                    context.Qp.IFrame = 24;
                    context.Qp.PFrame = 24;
                    context.Qp.BFrame = 24;
                }
                else
                {
                    // Each frame type is checked on its own, and any value outside 0..51 becomes
                    // 24. For example, I 30, P 60 and B -2 load as 30, 24, 24.
                    if (context.Qp.IFrame <= -1 || context.Qp.IFrame > 51)
                    {
                        context.Qp.IFrame = 24;
                    }
                    if (context.Qp.PFrame <= -1 || context.Qp.PFrame > 51)
                    {
                        context.Qp.PFrame = 24;
                    }
                    if (context.Qp.BFrame <= -1 || context.Qp.BFrame > 51)
                    {
                        context.Qp.BFrame = 24;
                    }
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 34, 33, 35, 41, 39, 126, 59, 60, 34, 35, 34, 91, 41, 10}));
                // MinQp is optional. Its valid per-frame range is -1..51, and a value outside it
                // becomes -1. For example, 10, 70, -3 load as 10, -1, -1.
                if (node != null)
                {
                    context.MinQp.Packed = Convert.ToInt64(node.InnerText);
                    if (context.MinQp.Packed == -1L)
                    {
                        context.MinQp.IFrame = -1;
                        context.MinQp.PFrame = -1;
                        context.MinQp.BFrame = -1;
                    }
                    else
                    {
                        if (context.MinQp.IFrame < -1 || context.MinQp.IFrame > 51)
                        {
                            context.MinQp.IFrame = -1;
                        }
                        if (context.MinQp.PFrame < -1 || context.MinQp.PFrame > 51)
                        {
                            context.MinQp.PFrame = -1;
                        }
                        if (context.MinQp.BFrame < -1 || context.MinQp.BFrame > 51)
                        {
                            context.MinQp.BFrame = -1;
                        }
                    }
                }
                // MaxQp follows exactly the same rule as MinQp. When the node is missing, all
                // three stay at the -1 set by ResetDefaults.
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 34, 13, 36, 13, 39, 126, 59, 60, 34, 35, 34, 91, 41, 10}));
                if (node != null)
                {
                    context.MaxQp.Packed = Convert.ToInt64(node.InnerText);
                    if (context.MaxQp.Packed == -1L)
                    {
                        context.MaxQp.IFrame = -1;
                        context.MaxQp.PFrame = -1;
                        context.MaxQp.BFrame = -1;
                    }
                    else
                    {
                        if (context.MaxQp.IFrame < -1 || context.MaxQp.IFrame > 51)
                        {
                            context.MaxQp.IFrame = -1;
                        }
                        if (context.MaxQp.PFrame < -1 || context.MaxQp.PFrame > 51)
                        {
                            context.MaxQp.PFrame = -1;
                        }
                        if (context.MaxQp.BFrame < -1 || context.MaxQp.BFrame > 51)
                        {
                            context.MaxQp.BFrame = -1;
                        }
                    }
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 42, 36, 36, 10, 32, 92, 94, 59, 38, 32, 36, 9, 39, 10}));
                context.KeyFrameInterval = Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 38, 39, 35, 39, 32, 40, 95, 9, 124, 32, 123, 93, 37, 126, 59, 58, 34, 38, 13}));
                context.GopLength = Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 34, 13, 36, 13, 33, 32, 94, 58, 38, 92, 123, 93, 37, 126, 59, 58, 34, 38, 13}));
                // ThreadCount is optional, so files without it keep -1.
                if (node != null)
                {
                    context.ThreadCount = Convert.ToInt32(node.InnerText);
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 38, 95, 91, 40, 126, 94, 9, 38, 36, 36, 93, 40, 126, 96, 60, 13}));
                // Kind is optional and read as a signed Int32, matching how Save writes it.
                if (node != null)
                {
                    context.Kind = (KindCode)Convert.ToInt32(node.InnerText);
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 13, 36, 93, 36, 40, 37, 10}));
                context.FrameWidth = Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 13, 36, 93, 36, 40, 38, 10}));
                context.FrameHeight = Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 62, 13, 36, 93, 36, 40, 37, 10}));
                // Convert.ToUInt16 throws for text above 65535 or below 0, which fails the whole
                // load.
                context.AspectX = Convert.ToUInt16(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 62, 13, 36, 93, 36, 40, 38, 10}));
                context.AspectY = Convert.ToUInt16(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 10, 38, 92, 58, 59, 91, 92, 9, 94, 96, 93, 91, 13, 39, 94, 59, 38, 13, 35, 93, 40, 92, 94, 10}));
                context.AutoDetect = Convert.ToBoolean(node.InnerText);
                // If the first path for DeviceIndex is missing, a second path is tried. If both
                // are missing, node stays null, the next read throws and the load fails.
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 13}));
                if (node == null)
                {
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 10, 38, 92, 58, 59, 91, 13, 60, 124, 36, 35, 58, 39, 126, 58, 58, 33}));
                }
                context.DeviceIndex = Convert.ToInt32(node.InnerText);
                // DisplayIndex uses the same first-path, second-path fallback as DeviceIndex.
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 62, 63, 36, 58, 38, 126, 58, 10}));
                if (node == null)
                {
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 10, 38, 92, 58, 59, 91, 58, 58, 34, 40, 95, 125, 40, 10}));
                }
                context.DisplayIndex = Convert.ToInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 94, 36, 93, 37, 40, 40, 61, 60, 96, 91, 95, 125, 37, 32, 58, 59, 42, 62, 35, 35, 62, 32, 124, 59, 62, 39, 95, 125, 41, 13}));
                if (node != null)
                {
                    context.AllowFallback = Convert.ToBoolean(node.InnerText);
                }
                // The second section, holding Profile, Preset and Level, is required. A null
                // result here makes the next line throw.
                section = doc.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 125, 40, 32, 92, 9, 59, 36, 35, 41, 38, 32, 124, 58, 41, 36, 35, 91, 42, 92, 124, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 10}));
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 62, 63, 35, 63, 40, 32, 33, 58, 34, 38, 95, 37, 37, 126, 92, 58, 34, 95, 35, 44, 38, 92, 94, 10}));
                context.Profile = (ModeCode)Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 34, 33, 36, 95, 37, 39, 32, 58, 34, 39, 123, 9, 39, 126, 60, 58, 41}));
                context.Preset = (PresetCode)Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 42, 37, 123, 125, 33, 92, 63, 59, 42, 32, 95, 63, 40, 92, 94, 10}));
                // A missing Level becomes 0, not the LevelKind.Default that ResetDefaults set.
                if (node != null)
                {
                    context.Level = (LevelKind)Convert.ToUInt32(node.InnerText);
                }
                else
                {
                    context.Level = 0;
                }
                section = doc.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 125, 40, 32, 92, 9, 59, 36, 35, 41, 38, 32, 124, 58, 41, 36, 36, 58, 37, 40, 94, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 10}));
                // The whole level and overlay section is optional. When it is present,
                // TargetLevel, Normalize and PeakLevel must all be there, while ShowOverlay,
                // ShowCursor, Shade and Opacity may be missing.
                if (section != null)
                {
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 124, 32, 123, 93, 37, 126, 59, 58, 34, 91, 95, 125, 40, 92, 33, 58, 94, 9, 36, 10}));
                    context.TargetLevel = Convert.ToInt32(node.InnerText);
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 124, 63, 35, 58, 38, 126, 63, 58, 34, 36, 95, 95, 38, 125, 91, 58, 38, 38, 95, 91, 40, 126, 94, 10}));
                    context.Normalize = Convert.ToBoolean(node.InnerText);
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 124, 63, 35, 58, 13, 32, 95, 60, 124, 13, 35, 39, 38, 125, 93, 58, 34, 35, 123, 9, 37, 125, 62, 60, 10}));
                    context.PeakLevel = Convert.ToInt32(node.InnerText);
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 34, 63, 33, 13, 37, 126, 58, 58, 38, 9, 95, 63, 44, 92, 94, 59, 13}));
                    if (node != null)
                    {
                        context.ShowOverlay = Convert.ToBoolean(node.InnerText);
                    }
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 34, 63, 34, 91, 42, 126, 96, 60, 124, 39, 95, 125, 41, 63, 13, 59, 94, 41, 95, 125, 40, 10}));
                    if (node != null)
                    {
                        context.ShowCursor = Convert.ToBoolean(node.InnerText);
                    }
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 13, 126, 60, 58, 94, 35, 123, 63, 41, 40, 124, 60, 58}));
                    if (node != null)
                    {
                        context.Shade = (ShadeMode)Convert.ToUInt32(node.InnerText);
                    }
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 38, 62, 95, 91, 41, 9}));
                    if (node != null)
                    {
                        context.Opacity = Convert.ToInt32(node.InnerText);
                    }
                }
                // The target section is required, because the next line dereferences it.
                section = doc.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 35, 91, 42, 126, 93, 59, 94, 36, 33, 125, 40, 32, 92, 9, 59, 36, 35, 41, 38, 32, 124, 58, 41}));
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 13, 36, 95, 41, 39, 33, 59, 96, 38, 95, 44, 42, 126, 123, 59, 10}));
                if (node != null)
                {
                    target.Lock = (LockState)Convert.ToUInt32(node.InnerText);
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 36, 35, 9, 38, 126, 92, 10}));
                target.Kind = (TargetKind)Convert.ToUInt32(node.InnerText);
                // A stored Legacy kind is replaced with Standard, so later code never sees Legacy
                // from a loaded file.
                if (target.Kind == TargetKind.Legacy)
                {
                    target.Kind = TargetKind.Standard;
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 33, 95, 91, 40, 32, 60, 58, 34, 35, 10}));
                target.Channels = (AudioChannelKind)Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 59, 13, 35, 39, 41, 92, 58, 58, 34, 124, 95, 91, 42, 92, 94, 10}));
                target.SampleRate = (SampleRateKind)Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 124, 33, 36, 9, 33, 32, 96, 60, 62, 63, 13}));
                target.Bitrate = Convert.ToUInt32(node.InnerText);
                // Exactly 196000 is rewritten to 192000. For example, 128000 stays 128000.
                if (target.Bitrate == 196000U)
                {
                    target.Bitrate = 192000;
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 94, 13, 35, 95, 32, 32, 94, 60, 124, 36, 34, 10, 41, 32, 61, 58, 38, 33, 35, 37, 38, 9}));
                if (node != null)
                {
                    target.Quality = (QualityLevel)Convert.ToUInt32(node.InnerText);
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 94, 13, 35, 95, 32, 32, 94, 60, 124, 36, 34, 93, 37, 126, 33, 58, 34, 96, 35, 41, 42, 10}));
                if (node != null)
                {
                    target.Mode = (ModeKind)Convert.ToUInt32(node.InnerText);
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 42, 37, 123, 125, 41, 39, 63, 58, 94, 39, 95, 125, 13, 40, 60, 60, 13}));
                if (node != null)
                {
                    target.Encoding = (EncodingKind)Convert.ToUInt32(node.InnerText);
                }
                // The five target names are optional, and InnerText returns them with XML escapes
                // already resolved.
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 42, 37, 123, 125, 41, 39, 13, 58, 94, 39, 95, 13}));
                if (node != null)
                {
                    target.EncoderName = node.InnerText;
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 35, 95, 91, 37, 39, 13, 58, 94, 39, 95, 13}));
                if (node != null)
                {
                    target.InputName = node.InnerText;
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 94, 35, 95, 91, 37, 39, 13, 58, 94, 39, 95, 13}));
                if (node != null)
                {
                    target.OutputName = node.InnerText;
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 94, 13, 35, 95, 32, 32, 94, 60, 124, 36, 34, 10, 37, 126, 33, 59, 10}));
                if (node != null)
                {
                    target.QualityName = node.InnerText;
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 94, 13, 35, 95, 33, 126, 96, 58, 94, 62, 34, 10, 37, 126, 33, 59, 10}));
                if (node != null)
                {
                    target.ModeName = node.InnerText;
                }
                // The configuration group is optional. When it is missing, all of snapshot.Config
                // keeps the ResetDefaults values, including the filter and offset groups nested
                // inside it.
                section = doc.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 58, 39, 126, 58, 60, 62, 63, 36, 93, 13, 40, 61, 59, 38, 32, 95, 63, 38, 38, 61, 59, 96, 13, 36, 93, 38, 92, 36, 58, 94, 38, 95, 125, 33, 92, 63, 58, 34, 37, 123, 93, 40, 40, 92, 58, 34, 38, 36, 95, 40, 40, 63, 10}));
                if (section != null)
                {
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 34, 36, 95, 91, 37, 32, 58, 58, 33}));
                    // Enabled is required once the group exists.
                    snapshot.Config.Enabled = Convert.ToBoolean(node.InnerText);
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 62, 38, 95, 63, 42, 32, 94, 60, 124, 9, 123, 93, 40, 40, 95, 59, 94, 35, 95, 125, 32, 32, 96, 59, 34, 63, 13}));
                    if (node != null)
                    {
                        snapshot.Config.ProfileName = node.InnerText;
                    }
                    // Resize is read by position, four children. A node with fewer children makes
                    // one of these reads throw, and any extra children are ignored.
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 38, 95, 91, 40, 126, 94, 94, 42, 38, 95, 125, 41, 40, 124, 61, 124, 63, 13}));
                    snapshot.Config.Resize.Enabled = Convert.ToBoolean(node.ChildNodes[0].InnerText);
                    snapshot.Config.Resize.Width = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                    snapshot.Config.Resize.Height = Convert.ToUInt32(node.ChildNodes[2].InnerText);
                    snapshot.Config.Resize.KeepAspect = Convert.ToBoolean(node.ChildNodes[3].InnerText);
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 38, 95, 91, 40, 126, 94, 94, 42, 62, 36, 93, 40, 40, 13, 10}));
                    // The crop node is optional. When it is missing, all five crop values keep
                    // their defaults.
                    if (node != null)
                    {
                        snapshot.Config.Crop.Enabled = Convert.ToBoolean(node.ChildNodes[0].InnerText);
                        snapshot.Config.Crop.Left = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                        snapshot.Config.Crop.Top = Convert.ToUInt32(node.ChildNodes[2].InnerText);
                        snapshot.Config.Crop.Right = Convert.ToUInt32(node.ChildNodes[3].InnerText);
                        snapshot.Config.Crop.Bottom = Convert.ToUInt32(node.ChildNodes[4].InnerText);
                    }
                    // The deinterlace node is required inside the configuration group. It needs at
                    // least two children, and the third is read only when the count is exactly
                    // three.
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 38, 95, 91, 40, 126, 94, 94, 42, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 13}));
                    snapshot.Config.Deinterlace.Enabled = Convert.ToBoolean(node.ChildNodes[0].InnerText);
                    snapshot.Config.Deinterlace.Auto = Convert.ToBoolean(node.ChildNodes[1].InnerText);
                    if (node.ChildNodes.Count == 3)
                    {
                        snapshot.Config.Deinterlace.DoubleRate = Convert.ToBoolean(node.ChildNodes[2].InnerText);
                    }
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 38, 95, 91, 40, 126, 94, 94, 42, 32, 123, 93, 37, 37}));
                    if (node != null)
                    {
                        snapshot.Config.Trim.Enabled = Convert.ToBoolean(node.ChildNodes[0].InnerText);
                        snapshot.Config.Trim.Start = Convert.ToInt64(node.ChildNodes[1].InnerText);
                        // With three children, Duration is read. With four or more, Precise is
                        // read too. With only two, both keep their defaults.
                        if (node.ChildNodes.Count >= 3)
                        {
                            snapshot.Config.Trim.Duration = Convert.ToInt32(node.ChildNodes[2].InnerText);
                        }
                        if (node.ChildNodes.Count > 3)
                        {
                            snapshot.Config.Trim.Precise = Convert.ToBoolean(node.ChildNodes[3].InnerText);
                        }
                    }
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 38, 95, 91, 40, 126, 94, 94, 42, 38, 95, 44, 42, 92, 96, 60, 62, 33, 35, 44, 40, 13}));
                    if (node != null)
                    {
                        snapshot.Config.Rotation = Convert.ToInt32(node.InnerText);
                    }
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 44, 37, 39, 96, 59, 34, 37, 10}));
                    snapshot.Config.Color.Enabled = Convert.ToBoolean(node.ChildNodes[0].InnerText);
                    // float.Parse uses the current culture, the same culture Save's ToString used
                    // when writing.
                    snapshot.Config.Color.Brightness = float.Parse(node.ChildNodes[1].InnerText);
                    snapshot.Config.Color.Contrast = float.Parse(node.ChildNodes[2].InnerText);
                    snapshot.Config.Color.Saturation = float.Parse(node.ChildNodes[3].InnerText);
                    snapshot.Config.Color.Hue = float.Parse(node.ChildNodes[4].InnerText);
                    // Balance and tint each need seven children, read by position in the order
                    // Save wrote them.
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 38, 36, 35, 63, 41, 40, 94, 9, 38, 33, 35, 37, 42, 92, 94, 60, 9}));
                    snapshot.Config.Balance.Enabled = Convert.ToBoolean(node.ChildNodes[0].InnerText);
                    snapshot.Config.Balance.RedGain = float.Parse(node.ChildNodes[1].InnerText);
                    snapshot.Config.Balance.GreenGain = float.Parse(node.ChildNodes[2].InnerText);
                    snapshot.Config.Balance.BlueGain = float.Parse(node.ChildNodes[3].InnerText);
                    snapshot.Config.Balance.RedOffset = float.Parse(node.ChildNodes[4].InnerText);
                    snapshot.Config.Balance.GreenOffset = float.Parse(node.ChildNodes[5].InnerText);
                    snapshot.Config.Balance.BlueOffset = float.Parse(node.ChildNodes[6].InnerText);
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 62, 63, 36, 9, 37, 126, 124, 59, 62, 92, 95, 63, 40, 92, 33, 58, 34, 38, 10}));
                    snapshot.Config.Tint.Enabled = Convert.ToBoolean(node.ChildNodes[0].InnerText);
                    snapshot.Config.Tint.RedGain = float.Parse(node.ChildNodes[1].InnerText);
                    snapshot.Config.Tint.GreenGain = float.Parse(node.ChildNodes[2].InnerText);
                    snapshot.Config.Tint.BlueGain = float.Parse(node.ChildNodes[3].InnerText);
                    snapshot.Config.Tint.RedOffset = float.Parse(node.ChildNodes[4].InnerText);
                    snapshot.Config.Tint.GreenOffset = float.Parse(node.ChildNodes[5].InnerText);
                    snapshot.Config.Tint.BlueOffset = float.Parse(node.ChildNodes[6].InnerText);
                    // The filter section sits at a deeper path. It is optional, but most values
                    // inside it are required once it is present.
                    section = doc.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 58, 39, 126, 58, 60, 62, 63, 36, 93, 13, 40, 61, 59, 38, 32, 95, 63, 38, 38, 61, 59, 96, 13, 36, 93, 38, 92, 36, 58, 94, 38, 95, 125, 33, 92, 63, 58, 34, 37, 123, 93, 40, 40, 92, 58, 34, 38, 36, 95, 40, 40, 63, 94, 42, 38, 95, 91, 38, 92, 94, 59, 42, 36, 94, 58, 41, 92, 13, 9, 59, 36, 35, 41, 38, 32, 124, 58, 41}));
                    if (section != null)
                    {
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 34, 36, 95, 91, 37, 32, 58, 58, 33}));
                        if (node != null)
                        {
                            snapshot.Config.Filter.Enabled = Convert.ToBoolean(node.InnerText);
                        }
                        // Method is taken from child 0 of a node, not from the node's own text.
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 38, 95, 91, 40, 126, 94, 94, 42, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 13}));
                        snapshot.Config.Filter.Method = Convert.ToUInt32(node.ChildNodes[0].InnerText);
                        // Each mode and value pair is read as child 0 and child 1 of one node.
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 36, 35, 37, 40, 40, 63, 94, 42, 62, 35, 44, 40, 92, 61, 60, 124, 126, 95, 63, 37, 32, 63, 58, 94, 36, 95, 95, 38, 9}));
                        snapshot.Config.Filter.StrengthMode = Convert.ToUInt32(node.ChildNodes[0].InnerText);
                        snapshot.Config.Filter.Strength = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 36, 35, 37, 40, 40, 63, 94, 42, 38, 35, 35, 39, 126, 60, 60, 62, 36, 35, 41, 38, 9}));
                        snapshot.Config.Filter.ThresholdMode = Convert.ToUInt32(node.ChildNodes[0].InnerText);
                        snapshot.Config.Filter.Threshold = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 36, 35, 37, 40, 40, 63, 94, 42, 32, 35, 91, 40, 126, 59, 58, 93}));
                        snapshot.Config.Filter.ScaleMode = Convert.ToUInt32(node.ChildNodes[0].InnerText);
                        snapshot.Config.Filter.Scale = Convert.ToDouble(node.ChildNodes[1].InnerText);
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 36, 35, 37, 40, 40, 63, 94, 42, 62, 123, 93, 39, 126, 123, 59, 96, 39, 95, 125, 41, 63, 36, 59, 96, 33, 36, 9, 38, 126, 32, 10}));
                        snapshot.Config.Filter.Passes = Convert.ToUInt32(node.InnerText);
                        // The radius pair is optional and keeps its SetDefaultTuning value, 10,
                        // when missing.
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 94, 39, 35, 91, 40, 92, 124, 60, 62, 41, 63, 44, 38, 92, 94, 60, 62, 13, 35, 63, 40, 91, 95, 59, 94, 35, 123, 9, 38, 126, 63, 10}));
                        if (node != null)
                        {
                            snapshot.Config.Filter.RadiusMode = Convert.ToUInt32(node.ChildNodes[0].InnerText);
                            snapshot.Config.Filter.Radius = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                        }
                        // The size pair is optional and keeps 64 when missing.
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 94, 39, 35, 91, 40, 92, 124, 60, 62, 41, 63, 44, 40, 32, 61, 59, 94, 38, 35, 125, 62, 32, 124, 59, 62, 39, 95, 125, 41, 13}));
                        if (node != null)
                        {
                            snapshot.Config.Filter.SizeMode = Convert.ToUInt32(node.ChildNodes[0].InnerText);
                            snapshot.Config.Filter.Size = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 94, 39, 35, 91, 40, 92, 124, 60, 62, 41, 63, 44, 40, 126, 60, 60, 9}));
                        snapshot.Config.Filter.LumaMode = Convert.ToUInt32(node.ChildNodes[0].InnerText);
                        snapshot.Config.Filter.Luma = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 94, 39, 35, 91, 40, 92, 124, 60, 62, 41, 63, 44, 38, 92, 94, 58, 124, 35, 95, 44, 37, 40, 126, 10}));
                        snapshot.Config.Filter.ChromaMode = Convert.ToUInt32(node.ChildNodes[0].InnerText);
                        snapshot.Config.Filter.Chroma = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 94, 39, 35, 91, 40, 92, 124, 60, 62, 41, 63, 44, 38, 32, 92, 60, 9}));
                        snapshot.Config.Filter.DetailMode = Convert.ToUInt32(node.ChildNodes[0].InnerText);
                        snapshot.Config.Filter.Detail = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 94, 39, 35, 91, 40, 92, 124, 60, 62, 41, 63, 44, 38, 92, 38, 59, 38, 13, 35, 39, 39, 126, 92, 9, 59, 36, 35, 41, 42, 92, 63, 58, 94, 38, 36, 9}));
                        snapshot.Config.Filter.Iterations = Convert.ToUInt32(node.InnerText);
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 94, 39, 35, 91, 40, 92, 124, 60, 62, 41, 63, 44, 42, 126, 13, 9, 94, 38, 123, 9, 39, 126, 95, 58, 94, 62, 36, 9, 33, 32, 94, 58, 62, 39, 35, 95, 42, 92, 124, 59, 42, 36, 10}));
                        if (node != null)
                        {
                            snapshot.Config.Filter.Limit = Convert.ToUInt32(node.InnerText);
                        }
                        // Four children read by position: QualityMode, Step, Smoothing, Quality.
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 59, 39, 95, 125, 37, 126, 93, 61, 94, 126, 95, 63, 38, 92, 94, 59, 41}));
                        snapshot.Config.Filter.QualityMode = Convert.ToUInt32(node.ChildNodes[0].InnerText);
                        snapshot.Config.Filter.Step = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                        snapshot.Config.Filter.Smoothing = Convert.ToUInt32(node.ChildNodes[2].InnerText);
                        snapshot.Config.Filter.Quality = Convert.ToUInt32(node.ChildNodes[3].InnerText);
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 36, 95, 125, 44, 92, 33, 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 13}));
                        // Profile, Width and Height are optional. Profile is read as a signed
                        // Int32 and cast to ProfileType.
                        if (node != null)
                        {
                            snapshot.Config.Filter.Profile = (ProfileType)Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 36, 95, 125, 44, 92, 33, 125, 59, 33, 95, 91, 41, 32, 13, 59, 38, 63, 36, 95, 41, 37}));
                        if (node != null)
                        {
                            snapshot.Config.Filter.Width = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 36, 95, 125, 44, 92, 33, 9, 59, 36, 35, 37, 40, 40, 63, 10}));
                        if (node != null)
                        {
                            snapshot.Config.Filter.Height = Convert.ToInt32(node.InnerText);
                        }
                    }
                    // The offsets section is optional, and so is every value in it. Any value that
                    // is missing keeps the 0 set by ResetTuningOffsets.
                    section = doc.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 58, 39, 126, 58, 60, 62, 63, 36, 93, 13, 40, 61, 59, 38, 32, 95, 63, 38, 38, 61, 59, 96, 13, 36, 93, 38, 92, 36, 58, 94, 38, 95, 125, 33, 92, 63, 58, 34, 37, 123, 93, 40, 40, 92, 58, 34, 38, 36, 95, 40, 40, 63, 94, 42, 38, 95, 91, 38, 92, 94, 59, 42, 36, 94, 58, 41, 92, 13, 125, 124, 63, 35, 60, 33, 40, 94, 60, 62, 39, 95, 63, 40, 32, 123, 10}));
                    if (section != null)
                    {
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 62, 63, 35, 63, 40, 32, 33, 124, 34, 36, 35, 9, 38, 9}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Mode = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 39, 35, 37, 40, 92, 93, 59, 42, 40, 35, 41}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Method = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 35, 123, 125, 39, 126, 93, 124, 34, 36, 36, 9, 39, 126, 61, 59, 38, 95, 35, 44, 38, 92, 94, 10}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Level = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 36, 35, 37, 40, 40, 63, 125, 59, 39, 123, 93, 38, 126, 33, 58, 59, 33, 10}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.StrengthBase = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 36, 35, 37, 40, 40, 63, 125, 38, 33, 35, 93, 41, 32, 96, 59, 38, 62, 35, 125}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Strength = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 59, 34, 35, 63, 40, 32, 33, 59, 42, 36, 95, 125, 13, 40, 61, 60, 124, 38, 95, 125, 40, 32, 92, 60, 62, 33, 35, 44, 40, 13}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Threshold = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 42, 13, 35, 39, 40, 126, 96, 9, 59, 36, 36, 93, 41, 32, 94, 58, 59, 39, 95, 63, 40, 40, 60, 10}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Scale = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 124, 33, 36, 93, 39, 126, 123, 59, 96, 39, 95, 125, 41, 63, 36, 59, 96, 33, 36, 9, 38, 126, 32, 10}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Passes = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 62, 63, 36, 9, 37, 126, 124, 59, 62, 92, 95, 63, 40, 92, 33, 58, 34, 38, 10}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Radius = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 38, 36, 35, 63, 41, 40, 94, 9, 38, 33, 35, 37, 42, 92, 94, 60, 9}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Size = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 34, 36, 36, 95, 41, 126, 34, 59, 94, 39, 95, 44, 32, 63, 63, 10}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Luma = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 62, 63, 35, 93, 40, 92, 61, 58, 59, 34, 13}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Chroma = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 62, 63, 35, 95, 40, 40, 60, 60, 62, 36, 36, 125, 41, 13}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Detail = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 62, 41, 35, 41, 37, 126, 59, 59, 94, 62, 33, 95, 40, 40, 60, 60, 62, 38, 95, 91, 41, 40, 33, 10}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Iterations = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 59, 36, 35, 39, 41, 91, 96, 60, 62, 33, 35, 58, 33, 32, 94, 59, 34, 36, 36, 58}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Limit = Convert.ToInt32(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 59, 39, 95, 125, 37, 126, 93, 61, 94, 126, 95, 63, 38, 92, 94, 59, 41}));
                        if (node != null)
                        {
                            snapshot.Config.Offsets.Quality = Convert.ToInt32(node.InnerText);
                        }
                    }
                }
                // The runtime section is optional. When it exists, its resize, crop, trim,
                // deinterlace and colour nodes are required, and only Rotation may be missing.
                section = doc.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 58, 39, 126, 58, 60, 62, 63, 36, 93, 13, 40, 61, 59, 38, 32, 95, 63, 38, 38, 61, 60, 59, 36, 35, 58, 42, 92, 36, 58, 94, 38, 95, 125, 33, 92, 63, 58, 34, 37, 123, 93, 40, 40, 92, 58, 34, 38, 36, 95, 40, 40, 63, 10}));
                if (section != null)
                {
                    // Runtime resize reads exactly three positional children, one fewer than the
                    // configuration resize.
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 38, 95, 91, 40, 126, 94, 94, 42, 38, 95, 125, 41, 40, 124, 61, 124, 63, 13}));
                    snapshot.Runtime.Resize.Enabled = Convert.ToBoolean(node.ChildNodes[0].InnerText);
                    snapshot.Runtime.Resize.Width = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                    snapshot.Runtime.Resize.Height = Convert.ToUInt32(node.ChildNodes[2].InnerText);
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 38, 95, 91, 40, 126, 94, 94, 42, 62, 36, 93, 40, 40, 13, 10}));
                    snapshot.Runtime.Crop.Enabled = Convert.ToBoolean(node.ChildNodes[0].InnerText);
                    snapshot.Runtime.Crop.Left = Convert.ToUInt32(node.ChildNodes[1].InnerText);
                    snapshot.Runtime.Crop.Top = Convert.ToUInt32(node.ChildNodes[2].InnerText);
                    snapshot.Runtime.Crop.Right = Convert.ToUInt32(node.ChildNodes[3].InnerText);
                    snapshot.Runtime.Crop.Bottom = Convert.ToUInt32(node.ChildNodes[4].InnerText);
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 38, 95, 91, 40, 126, 94, 94, 42, 32, 123, 93, 37, 37}));
                    snapshot.Runtime.Trim.Enabled = Convert.ToBoolean(node.ChildNodes[0].InnerText);
                    snapshot.Runtime.Trim.Start = Convert.ToInt64(node.ChildNodes[1].InnerText);
                    // Runtime deinterlace is a single bool taken from the node's text.
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 38, 95, 91, 40, 126, 94, 94, 42, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 63, 44, 38, 126, 60, 58, 94, 62, 95, 37, 38, 9}));
                    snapshot.Runtime.Deinterlace = Convert.ToBoolean(node.InnerText);
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 38, 38, 95, 91, 40, 126, 94, 94, 42, 38, 95, 44, 42, 92, 96, 60, 62, 33, 35, 44, 40, 13}));
                    if (node != null)
                    {
                        snapshot.Runtime.Rotation = Convert.ToInt32(node.InnerText);
                    }
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 44, 37, 39, 96, 59, 34, 37, 10}));
                    snapshot.Runtime.Color.Enabled = Convert.ToBoolean(node.ChildNodes[0].InnerText);
                    // Runtime colour values are read as Int32, so a stored value with a decimal
                    // point fails the load.
                    snapshot.Runtime.Color.Brightness = Convert.ToInt32(node.ChildNodes[1].InnerText);
                    snapshot.Runtime.Color.Contrast = Convert.ToInt32(node.ChildNodes[2].InnerText);
                    snapshot.Runtime.Color.Saturation = Convert.ToInt32(node.ChildNodes[3].InnerText);
                    snapshot.Runtime.Color.Hue = Convert.ToInt32(node.ChildNodes[4].InnerText);
                }
                // The overrides section is optional. When present, its three children are read
                // strictly by position: Enabled, Flags, Name.
                section = doc.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 58, 39, 126, 58, 60, 62, 63, 36, 93, 13, 40, 61, 59, 38, 32, 95, 63, 38, 38, 61, 58, 94, 40, 95, 63, 41, 40, 38, 59, 38, 39, 95, 13}));
                if (section != null)
                {
                    snapshot.Overrides.Enabled = Convert.ToBoolean(section.ChildNodes[0].InnerText);
                    snapshot.Overrides.Flags = (RenderFlags)Convert.ToInt32(section.ChildNodes[1].InnerText);
                    snapshot.Overrides.Name = section.ChildNodes[2].InnerText;
                }
                // The device section is required.
                section = doc.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 9, 38, 126, 92, 9, 59, 36, 35, 41, 38, 32, 124, 58, 41}));
                // The primary device name is looked up under one path and, failing that, under a
                // second.
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 38, 33, 35, 9, 38, 126, 61, 9, 62, 63, 35, 95, 40, 40, 93, 58, 34, 38, 93, 41, 37, 126, 59, 58, 33}));
                if (node == null)
                {
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 38, 93, 41, 37, 126, 59, 58, 33}));
                }
                // The primary name is required. If neither path exists, node is null and this line
                // throws.
                details.PrimaryDevice.Name = node.InnerText;
                // A name equal to either of two fixed decoded strings is cleared to empty. The id
                // and path are then not read, so they stay at Guid.Empty and empty text.
                if (details.PrimaryDevice.Name == ByteText.Decode(new byte[] {42, 91, 92, 39, 34, 38, 58, 126, 63, 33}) || details.PrimaryDevice.Name == ByteText.Decode(new byte[] {9, 94, 39, 36, 9, 40, 37}))
                {
                    details.PrimaryDevice.Name = "";
                }
                else
                {
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 38, 33, 35, 9, 38, 126, 61, 9, 62, 63, 35, 95, 40, 40, 93, 58, 34, 38, 93, 95, 40, 92, 32, 59, 94, 63, 10}));
                    if (node != null)
                    {
                        // new Guid throws on text that is not a valid Guid, and that fails the
                        // whole load.
                        details.PrimaryDevice.Id = new Guid(node.InnerText);
                    }
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 38, 33, 35, 9, 38, 126, 61, 9, 62, 63, 35, 95, 40, 40, 93, 58, 34, 38, 93, 9, 40, 92, 58, 125, 96, 13, 36, 9, 39, 10}));
                    if (node != null)
                    {
                        details.PrimaryDevice.Path = node.InnerText;
                    }
                }
                // UseDefault is required.
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 34, 36, 95, 91, 37, 32, 58, 58, 34, 92, 34, 10, 34, 125, 93, 58, 34, 62, 35, 44, 38, 92, 94, 10}));
                details.UseDefault = Convert.ToBoolean(node.InnerText);
                // Mode is set to Automatic here whatever the file holds.
                details.Mode = SourceMode.Automatic;
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 94, 35, 35, 9, 62, 92, 94, 58, 59, 36, 35, 9, 38, 126, 63, 9, 34, 36, 95, 91, 37, 32, 58, 58, 34, 91, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 13}));
                if (node != null)
                {
                    details.Mirror = Convert.ToBoolean(node.InnerText);
                }
                // The secondary device is optional as a whole. When present, the same clearing
                // rule applies to its name, and its id and path are read only for a name that is
                // kept.
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 94, 39, 35, 9, 39, 126, 61, 9, 62, 63, 35, 95, 40, 40, 93, 58, 34, 38, 93, 41, 37, 126, 59, 58, 33}));
                if (node != null)
                {
                    details.SecondaryDevice.Name = node.InnerText;
                    if (details.SecondaryDevice.Name == ByteText.Decode(new byte[] {42, 91, 92, 39, 34, 38, 58, 126, 63, 33}) || details.SecondaryDevice.Name == ByteText.Decode(new byte[] {9, 94, 39, 36, 9, 40, 37}))
                    {
                        details.SecondaryDevice.Name = "";
                    }
                    else
                    {
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 94, 39, 35, 9, 39, 126, 61, 9, 62, 63, 35, 95, 40, 40, 93, 58, 34, 38, 93, 95, 40, 92, 32, 59, 94, 63, 10}));
                        if (node != null)
                        {
                            details.SecondaryDevice.Id = new Guid(node.InnerText);
                        }
                        node = section.SelectSingleNode(ByteText.Decode(new byte[] {58, 94, 39, 35, 9, 39, 126, 61, 9, 62, 63, 35, 95, 40, 40, 93, 58, 34, 38, 93, 9, 40, 92, 58, 125, 96, 13, 36, 9, 39, 10}));
                        if (node != null)
                        {
                            details.SecondaryDevice.Path = node.InnerText;
                        }
                    }
                }
                // The output device name is required, with the same clearing rule as the primary
                // device.
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 59, 37, 95, 37, 39, 126, 33, 60, 62, 63, 36, 93, 32, 32, 96, 59, 34, 63, 13}));
                details.OutputDevice.Name = node.InnerText;
                if (details.OutputDevice.Name == ByteText.Decode(new byte[] {42, 91, 92, 39, 34, 38, 58, 126, 63, 33}) || details.OutputDevice.Name == ByteText.Decode(new byte[] {9, 94, 39, 36, 9, 40, 37}))
                {
                    details.OutputDevice.Name = "";
                }
                else
                {
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 59, 37, 95, 37, 39, 126, 33, 60, 62, 63, 36, 93, 13, 40, 58, 60, 59, 33, 35, 9}));
                    if (node != null)
                    {
                        details.OutputDevice.Id = new Guid(node.InnerText);
                    }
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 59, 37, 95, 37, 39, 126, 33, 60, 62, 63, 36, 93, 62, 92, 58, 59, 62, 9, 95, 91, 42, 92, 9, 10}));
                    if (node != null)
                    {
                        details.OutputDevice.Path = node.InnerText;
                    }
                }
                // The frame section and its Format value are required. The remaining frame values
                // are optional.
                section = doc.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 35, 39, 42, 126, 37, 58, 34, 38, 93, 95, 40, 40, 60, 58, 38, 33, 35, 60}));
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 34, 36, 35, 9, 38, 9}));
                frame.Format = (PixelFormat)Convert.ToUInt32(node.InnerText);
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 34, 38, 35, 125, 34, 92, 124, 59, 34, 63, 35, 95, 40, 40, 93, 58, 33}));
                if (node != null)
                {
                    frame.Enabled = Convert.ToBoolean(node.InnerText);
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 59, 39, 36, 10, 41, 92, 61, 60, 124, 39, 93, 44, 42, 32, 94, 60, 9, 39, 93, 60, 13, 13}));
                if (node != null)
                {
                    frame.Preview = Convert.ToBoolean(node.InnerText);
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {60, 124, 36, 36, 9, 37, 126, 33, 59, 94, 36, 35, 41}));
                if (node != null)
                {
                    frame.Index = Convert.ToInt32(node.InnerText);
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 34, 37, 92, 9, 13, 32, 61, 61, 96, 9, 95, 91, 42, 92, 9, 10}));
                if (node != null)
                {
                    frame.Folder = node.InnerText;
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 62, 38, 35, 39, 37, 126, 32, 59, 96, 9, 95, 91, 42, 92, 9, 10}));
                if (node != null)
                {
                    frame.Prefix = node.InnerText;
                }
                node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 34, 34, 36, 58, 33, 92, 96, 60, 62, 33, 10}));
                if (node != null)
                {
                    frame.Suffix = node.InnerText;
                }
                // The extra section is optional, so files without it leave UseNativeHelper false.
                section = doc.SelectSingleNode(ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 35, 39, 39, 126, 32, 58, 59, 96, 35, 44, 40, 32, 95, 59, 94, 32, 13}));
                if (section != null)
                {
                    node = section.SelectSingleNode(ByteText.Decode(new byte[] {59, 94, 38, 33, 41, 40, 40, 33, 124, 38, 13, 36, 9, 39, 126, 35, 58, 33}));
                    if (node != null)
                    {
                        extra.UseNativeHelper = Convert.ToBoolean(node.InnerText);
                        // IntPtr.Size is 4 only in a 32-bit process, and there the helper flag is
                        // always forced off, whatever was saved.
                        if (extra.UseNativeHelper && IntPtr.Size == 4)
                        {
                            extra.UseNativeHelper = false;
                        }
                    }
                }
                // Reached only when every required node parsed and every conversion succeeded.
                return true;
            }
            catch
            {
                // Parse, conversion and I/O errors all end here. Values assigned before the
                // failure stay in the out values.
                return false;
            }
        }

        /// <summary>
        /// Inflates a whole raw-deflate file, with no gzip or zlib header, the format
        /// WriteCompressedBytes produces, into a byte array. The file is read fully into memory and
        /// then decompressed in 1024-byte chunks. Exceptions are not caught: the finally block
        /// closes any stream still open and the error reaches the caller. So this method either
        /// returns an array or throws.
        /// </summary>
        internal static byte[] ReadCompressedBytes(string path)
        {
            byte[] result = null;
            byte[] buffer = new byte[1024];
            int read = 0;
            MemoryStream source = null;
            DeflateStream inflater = null;
            MemoryStream output = null;
            try
            {
                source = new MemoryStream(File.ReadAllBytes(path));
                // A new MemoryStream already starts at position 0. The seek just makes certain the
                // inflater begins at the first byte.
                source.Seek(0L, SeekOrigin.Begin);
                inflater = new DeflateStream(source, CompressionMode.Decompress);
                output = new MemoryStream();
                // Read returns 0 only at the end of the compressed data. Any shorter count is
                // written as it is, so a 2500-byte payload might arrive as 1024, 1024 and 452.
                while ((read = inflater.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                }
                // Each stream is set to null right after Close so the finally block does not close
                // it again. Closing the inflater also closes source, since DeflateStream closes
                // its base stream by default.
                inflater.Close();
                inflater = null;
                source.Close();
                source = null;
                // ToArray copies only the bytes written, not the stream's spare capacity. It is
                // called before output is closed.
                result = output.ToArray();
                output.Close();
                output = null;
            }
            finally
            {
                if (inflater != null)
                {
                    inflater.Close();
                }
                if (source != null)
                {
                    source.Close();
                }
                if (output != null)
                {
                    output.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Deflates the bytes into the file, replacing it; ReadCompressedBytes reads it back.
        /// Errors are not caught here; they reach the caller.
        /// </summary>
        internal static void WriteCompressedBytes(string path, byte[] data)
        {
            // FileMode.Create cuts any existing file to zero length as soon as it opens, before
            // any compressed byte is written.
            FileStream output = null;
            DeflateStream deflater = null;
            try
            {
                output = new FileStream(path, FileMode.Create, FileAccess.Write);
                deflater = new DeflateStream(output, CompressionMode.Compress);
                deflater.Write(data, 0, data.Length);
                // Closing the DeflateStream flushes the last compressed block and, by default,
                // closes the FileStream under it. That is why output is set to null without a
                // Close of its own.
                deflater.Close();
                deflater = null;
                output = null;
            }
            finally
            {
                // On an exception, whichever stream is still referenced gets closed. If the
                // DeflateStream was created, closing it also closes the file.
                if (deflater != null)
                {
                    deflater.Close();
                }
                if (output != null)
                {
                    output.Close();
                }
            }
        }

        /// <summary>
        /// Replaces context, target, snapshot and details with fresh objects that hold the defaults
        /// Load relies on for every optional node. For frame and extra, it only sets selected
        /// fields in place. Several numbers here are the same ones Load restores when it meets a
        /// stored -1 or a value out of range, such as Quality 70, QP 24 and target Bitrate 192000.
        /// </summary>
        internal static void ResetDefaults(ref CaptureContext context, ref CaptureTarget target, ref FileDetails details, ref ConfigSnapshot snapshot, ref FrameSettings frame, ref ExtraData extra)
        {
            context = new CaptureContext();
            // Adapter starts as an empty OutputQuery. Load overwrites it only when the file has an
            // adapter group or the encoder kind implies a vendor.
            context.Adapter = new OutputQuery();
            context.Encoder = SourceKind.Software;
            context.Level = LevelKind.Default;
            context.Style = EditorStyle.Standard;
            // ConstantQuality is the starting rate mode. Load changes it to VariableBitrate only
            // for an Amd encoder.
            context.RateMode = ChannelMode.ConstantQuality;
            context.Bitrate = 6000000;
            context.AverageBitrate = 6000000;
            context.PeakBitrate = 8000000;
            // Each frame type of MinQp and MaxQp starts at -1. Load accepts -1 as valid for these
            // and also uses it to replace values out of range.
            context.MinQp.IFrame = -1;
            context.MinQp.PFrame = -1;
            context.MinQp.BFrame = -1;
            context.MaxQp.IFrame = -1;
            context.MaxQp.PFrame = -1;
            context.MaxQp.BFrame = -1;
            // Each frame type of Qp starts at 24, the value Load also uses for a packed -1 or a
            // value outside 0..51.
            context.Qp.IFrame = 24;
            context.Qp.PFrame = 24;
            context.Qp.BFrame = 24;
            context.Quality = 70;
            context.Usage = 1U;
            // ThreadCount -1 and DisplayIndex -1 are the values left after loading files that lack
            // these nodes.
            context.ThreadCount = -1;
            context.DeviceIndex = 0;
            context.DisplayIndex = -1;
            context.AutoDetect = true;
            context.AllowFallback = true;
            context.Normalize = true;
            // TargetLevel and PeakLevel both start at -11. Load replaces them only when the level
            // section exists.
            context.TargetLevel = -11;
            context.PeakLevel = -11;
            context.ShowOverlay = true;
            context.ShowCursor = true;
            // LowThreshold, HighThreshold, Delay and Margin are set here but not written by Save.
            // After a Load they therefore always hold these values.
            context.LowThreshold = -13;
            context.HighThreshold = -13;
            context.Delay = -1;
            context.Margin = 0;
            target = new CaptureTarget();
            target.Kind = TargetKind.Standard;
            target.Bitrate = 192000;
            // Text fields start as empty strings rather than null, and Load replaces each one only
            // when its node exists.
            target.EncoderName = "";
            target.InputName = "";
            target.OutputName = "";
            target.QualityName = "";
            target.ModeName = "";
            snapshot = new ConfigSnapshot();
            snapshot.Config = new AppConfig();
            snapshot.Config.ProfileName = "";
            snapshot.Config.Mode = 0;
            snapshot.Config.Offsets = new TuningOffsets();
            snapshot.Config.Filter = new FallbackSettings();
            // Passing the nested Filter and Offsets by ref lets the two helpers fill their values
            // in place.
            SetDefaultTuning(ref snapshot.Config.Filter);
            ResetTuningOffsets(ref snapshot.Config.Offsets);
            snapshot.Runtime = new RuntimeState();
            snapshot.Overrides = new DeviceOverrides();
            // Override Flags start at RenderFlags.Default, and the Name starts empty.
            snapshot.Overrides.Flags = RenderFlags.Default;
            snapshot.Overrides.Name = "";
            details = new FileDetails();
            // Each of the three device entries starts with an empty name, Guid.Empty and an empty
            // path. This is the same state Load leaves when a saved name is one of the two cleared
            // names.
            details.PrimaryDevice = new DeviceEntry();
            details.PrimaryDevice.Name = "";
            details.PrimaryDevice.Id = Guid.Empty;
            details.PrimaryDevice.Path = "";
            details.SecondaryDevice = new DeviceEntry();
            details.SecondaryDevice.Name = "";
            details.SecondaryDevice.Id = Guid.Empty;
            details.SecondaryDevice.Path = "";
            details.OutputDevice = new DeviceEntry();
            details.OutputDevice.Name = "";
            details.OutputDevice.Id = Guid.Empty;
            details.OutputDevice.Path = "";
            // frame and extra are not replaced with new objects. Only the fields listed here are
            // set, so any other fields keep what the caller passed in.
            frame.Format = PixelFormat.Default;
            frame.Preview = false;
            frame.Folder = "";
            frame.Prefix = "";
            frame.Suffix = "";
            extra.UseNativeHelper = false;
        }

        /// <summary>
        /// Sets the filter's value defaults. The mode fields, Enabled, Method, Passes, Iterations,
        /// Limit, Width and Height are not touched and keep what settings already held. Load
        /// overwrites these defaults with any values present in the filter section.
        /// </summary>
        internal static void SetDefaultTuning(ref FallbackSettings settings)
        {
            settings.Strength = 40U;
            settings.Threshold = 50U;
            settings.Scale = 1.0;
            settings.Radius = 10U;
            settings.Size = 64U;
            settings.Luma = 50U;
            settings.Chroma = 50U;
            settings.Detail = 50U;
            settings.Step = 1U;
            settings.Smoothing = 1U;
            settings.Quality = 95U;
            settings.Profile = ProfileType.Standard;
        }

        /// <summary>
        /// Sets every tuning offset to 0. Load overwrites each one only when its node exists in the
        /// offsets section.
        /// </summary>
        internal static void ResetTuningOffsets(ref TuningOffsets offsets)
        {
            offsets.Mode = 0;
            offsets.Method = 0;
            offsets.Level = 0;
            offsets.StrengthBase = 0;
            offsets.Strength = 0;
            offsets.Threshold = 0;
            offsets.Scale = 0;
            offsets.Passes = 0;
            offsets.Radius = 0;
            offsets.Size = 0;
            offsets.Luma = 0;
            offsets.Chroma = 0;
            offsets.Detail = 0;
            offsets.Iterations = 0;
            offsets.Limit = 0;
            offsets.Quality = 0;
        }

        /// <summary>
        /// Copies encoding values from context into an IterationState, marshals it to bytes with
        /// StructToBytes, and writes them to native storage under DeviceSettingsId. It returns
        /// whatever WriteBytesToStorageAt returns. The channel fields depend on the product version
        /// read for DeviceSettingsId. The snapshot argument is not read.
        /// </summary>
        internal static IntPtr CreateDeviceSettings(CaptureContext context, ConfigSnapshot snapshot, IntPtr storage)
        {
            // default(IterationState) starts every field at zero, so any field not set below goes
            // out as zero.
            IterationState state = default(IterationState);
            state.Style = context.Style;
            // Only VariableBitrate sets RateControl to 1 and copies PeakBitrate. Every other rate
            // mode leaves both at zero.
            if (context.RateMode == ChannelMode.VariableBitrate)
            {
                state.RateControl = 1;
                state.PeakBitrate = context.PeakBitrate;
            }
            state.Usage = context.Usage;
            state.Bitrate = context.Bitrate;
            state.KeyFrameInterval = context.KeyFrameInterval;
            state.GopLength = context.GopLength;
            state.AspectX = context.AspectX;
            state.AspectY = context.AspectY;
            state.Profile = context.Profile;
            state.Preset = context.Preset;
            state.Level = context.Level;
            int major = 0, minor = 0, build = 0;
            // The version is read for the same id the block is stored under, and it decides which
            // channel mapping applies.
            VersionReader.GetProductVersion(EncoderGuidSet.DeviceSettingsId, out major, out minor, out build);
            // Up to version 12.3, the only choice is on or off: any nonzero Channels becomes On
            // with depth 0. For example, version 12.3 with Depth8 gives On, 0, while 12.4 with
            // Depth8 gives On, Eight.
            if (major < 12 || (major == 12 && minor <= 3))
            {
                if (context.Channels == 0)
                {
                    state.ChannelState = 0;
                    state.ChannelDepth = 0;
                }
                else
                {
                    state.ChannelState = ChannelSwitch.On;
                    state.ChannelDepth = 0;
                }
            }
            else
            {
                // Newer versions map each known Channels value to a switch and a depth. A value
                // that matches no case leaves both at zero from default(IterationState).
                switch (context.Channels)
                {
                    case 0:
                        {
                            state.ChannelState = 0;
                            state.ChannelDepth = 0;
                            break;
                        }
                    case AudioChannels.Basic:
                        {
                            state.ChannelState = ChannelSwitch.On;
                            state.ChannelDepth = 0;
                            break;
                        }
                    case AudioChannels.Depth2:
                        {
                            state.ChannelState = ChannelSwitch.On;
                            state.ChannelDepth = DepthLevel.Two;
                            break;
                        }
                    case AudioChannels.Depth4:
                        {
                            state.ChannelState = ChannelSwitch.On;
                            state.ChannelDepth = DepthLevel.Four;
                            break;
                        }
                    case AudioChannels.Depth8:
                        {
                            state.ChannelState = ChannelSwitch.On;
                            state.ChannelDepth = DepthLevel.Eight;
                            break;
                        }
                    case AudioChannels.Depth16:
                        {
                            state.ChannelState = ChannelSwitch.On;
                            state.ChannelDepth = DepthLevel.Sixteen;
                            break;
                        }
                }
            }
            return ShellNative.WriteBytesToStorageAt(StructToBytes(state), EncoderGuidSet.DeviceSettingsId, storage);
        }

        /// <summary>
        /// Fills a StatusBlock with the runtime resize size and writes it under ExtraSettingsId.
        /// When runtime resize is disabled, Width and Height stay 0, whatever sizes are stored.
        /// </summary>
        internal static IntPtr CreateExtraSettings(ConfigSnapshot snapshot, IntPtr storage)
        {
            StatusBlock block = default(StatusBlock);
            if (snapshot.Runtime.Resize.Enabled)
            {
                block.Width = snapshot.Runtime.Resize.Width;
                block.Height = snapshot.Runtime.Resize.Height;
            }
            return ShellNative.WriteBytesToStorageAt(StructToBytes(block), EncoderGuidSet.ExtraSettingsId, storage);
        }

        /// <summary>
        /// Copies the four target audio values into a TargetBlock and writes its marshalled bytes
        /// under WindowSettingsId. The target names and Lock are not part of this block.
        /// </summary>
        internal static IntPtr CreateWindowSettings(CaptureTarget target, IntPtr storage)
        {
            return ShellNative.WriteBytesToStorageAt(StructToBytes(new TargetBlock
            {
                Kind = target.Kind,
                Channels = target.Channels,
                SampleRate = target.SampleRate,
                Bitrate = target.Bitrate
            }), EncoderGuidSet.WindowSettingsId, storage);
        }

        /// <summary>
        /// Writes a FrameBlock holding only frame.Format under AudioSettingsId. Every other frame
        /// setting stays out of native storage.
        /// </summary>
        internal static IntPtr CreateAudioSettings(FrameSettings frame, IntPtr storage)
        {
            return ShellNative.WriteBytesToStorageAt(StructToBytes(new FrameBlock { Format = frame.Format }), EncoderGuidSet.AudioSettingsId, storage);
        }
        /// <summary>
        /// Copies the unmanaged layout of value, as Marshal.SizeOf and StructureToPtr define it,
        /// into a new byte array of exactly that size. value must be a type the marshaller can lay
        /// out, or SizeOf throws. The temporary unmanaged buffer is freed in finally even when
        /// marshalling throws.
        /// </summary>
        internal static byte[] StructToBytes(object value)
        {
            byte[] bytes = null;
            IntPtr buffer = IntPtr.Zero;
            try
            {
                int size = Marshal.SizeOf(value);
                bytes = new byte[size];
                buffer = Marshal.AllocCoTaskMem(size);
                // The fDeleteOld argument is false because the buffer was just allocated and holds
                // no earlier structure to release.
                Marshal.StructureToPtr(value, buffer, false);
                Marshal.Copy(buffer, bytes, 0, bytes.Length);
            }
            finally
            {
                if (buffer != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(buffer);
                }
            }
            return bytes;
        }

        /// <summary>
        /// True when any configuration feature flag is on or rotation is nonzero. For example,
        /// every Enabled flag false with Rotation 90 still returns true.
        /// </summary>
        internal static bool HasOverrides(AppConfig config)
        {
            if (config.Enabled || config.Resize.Enabled || config.Crop.Enabled || config.Trim.Enabled || config.Deinterlace.Enabled || config.Color.Enabled || config.Tint.Enabled || config.Balance.Enabled || config.Rotation != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when any runtime feature is on or the runtime rotation is nonzero. Runtime
        /// Deinterlace is a plain bool here, not a group.
        /// </summary>
        internal static bool HasWindowOverrides(RuntimeState state)
        {
            if (state.Resize.Enabled || state.Crop.Enabled || state.Trim.Enabled || state.Deinterlace || state.Color.Enabled || state.Rotation != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reports the vendor id, device id and description of the adapter at enumerator position
        /// (0, 0). The outputs start at 0, 0 and empty, and stay that way when CreateFactory
        /// returns nonzero or any later step throws. The factory pointer is released in finally on
        /// every path where it was created.
        /// </summary>
        internal static void QueryAdapterInfo(out uint vendorId, out uint deviceId, out string description)
        {
            IntPtr factory = IntPtr.Zero;
            OutputDesc desc = default(OutputDesc);
            vendorId = 0;
            deviceId = 0;
            description = "";
            try
            {
                if (NativeMethods.CreateFactory(32, out factory) != 0)
                {
                    return;
                }
                // The enumerator works on the factory pointer, and GetDesc with (0, 0) asks only
                // for the first position, so other adapters are never reported.
                OutputEnumerator enumerator = new OutputEnumerator(factory);
                enumerator.GetDesc(0, 0, out desc);
                vendorId = desc.VendorId;
                deviceId = desc.DeviceId;
                description = desc.Description;
            }
            catch
            {
                return;
            }
            finally
            {
                if (factory != IntPtr.Zero)
                {
                    Marshal.Release(factory);
                }
            }
        }

        /// <summary>
        /// Decides whether the saved encoder kind is usable on this machine, adjusting
        /// context.Adapter on the way. It returns false for any encoder kind not listed in the
        /// switch.
        /// </summary>
        internal static bool TryResolveMode(ref CaptureContext context)
        {
            switch (context.Encoder)
            {
                case SourceKind.Amd:
                case SourceKind.Intel:
                case SourceKind.Nvidia:
                case SourceKind.AmdAlt:
                case SourceKind.IntelAlt:
                case SourceKind.NvidiaAlt:
                    // TryMatchDevice may already have replaced context.Adapter before
                    // FindPrimaryMask returns 0. So a false result can still leave a changed
                    // adapter in context.
                    if (TryMatchDevice(ref context))
                    {
                        if (DeviceProfile.FindPrimaryMask(context.Encoder, context.Adapter) != 0)
                        {
                            return true;
                        }
                    }
                    break;
                // System kinds need only a nonzero combined mask. Their adapter is then reset to
                // an empty OutputQuery, because no specific device applies.
                case SourceKind.SystemPrimary:
                case SourceKind.SystemSecondary:
                    if (DeviceProfile.CombineMasks(context.Encoder) != 0)
                    {
                        context.Adapter = new OutputQuery();
                        return true;
                    }
                    break;
                case SourceKind.Software:
                case SourceKind.SoftwareAlt:
                case SourceKind.SoftwareLegacy:
                    // Software kinds check a mask found by type and likewise clear the adapter on
                    // success.
                    if (DeviceProfile.FindMaskByType(context.Encoder) != 0)
                    {
                        context.Adapter = new OutputQuery();
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Finds a DeviceProfile entry for the saved adapter and copies that entry's Adapter into
        /// context when one fits. It makes two passes over the entries. A true result always means
        /// context.Adapter was replaced.
        /// </summary>
        private static bool TryMatchDevice(ref CaptureContext context)
        {
            // The first pass wants an exact adapter match: the same vendor and all four other
            // adapter fields equal. A saved DeviceId of 0 instead matches any device of that
            // vendor.
            for (int i = 0; i < DeviceProfile.Entries.Devices.Count; i++)
            {
                if (context.Adapter.VendorId == DeviceProfile.Entries.Devices[i].Adapter.VendorId)
                {
                    if (context.Adapter.DeviceId == 0 || (context.Adapter.DeviceId == DeviceProfile.Entries.Devices[i].Adapter.DeviceId && context.Adapter.SubSystemId == DeviceProfile.Entries.Devices[i].Adapter.SubSystemId && context.Adapter.Revision == DeviceProfile.Entries.Devices[i].Adapter.Revision && context.Adapter.Index == DeviceProfile.Entries.Devices[i].Adapter.Index))
                    {
                        // Standard style needs the entry's primary capability mask to be nonzero.
                        // Any other style needs the secondary mask instead.
                        if (context.Style == EditorStyle.Standard)
                        {
                            if (DeviceProfile.Entries.Devices[i].PrimaryCaps.Mask != 0)
                            {
                                context.Adapter = DeviceProfile.Entries.Devices[i].Adapter;
                                return true;
                            }
                        }
                        else
                        {
                            if (DeviceProfile.Entries.Devices[i].SecondaryCaps.Mask != 0)
                            {
                                context.Adapter = DeviceProfile.Entries.Devices[i].Adapter;
                                return true;
                            }
                        }
                    }
                }
            }
            // The second pass runs only when no exact match was found. It keeps just the vendor
            // and style test, so a card swapped for another of the same vendor still resolves to
            // the first capable entry.
            for (int i = 0; i < DeviceProfile.Entries.Devices.Count; i++)
            {
                if (context.Adapter.VendorId == DeviceProfile.Entries.Devices[i].Adapter.VendorId)
                {
                    if (context.Style == EditorStyle.Standard)
                    {
                        if (DeviceProfile.Entries.Devices[i].PrimaryCaps.Mask != 0)
                        {
                            context.Adapter = DeviceProfile.Entries.Devices[i].Adapter;
                            return true;
                        }
                    }
                    else
                    {
                        if (DeviceProfile.Entries.Devices[i].SecondaryCaps.Mask != 0)
                        {
                            context.Adapter = DeviceProfile.Entries.Devices[i].Adapter;
                            return true;
                        }
                    }
                }
            }
            // No entry from the saved vendor has a nonzero mask for this style, so context.Adapter
            // is left unchanged.
            return false;
        }
    }
}
