/*
 * Reads and rewrites the value column of OptionsForm's ResultList, where each row holds a label in
 * Text and its value in SubItems[1]. The read helpers scan the rows for a label and map the value
 * text to a SourceKind, EditorStyle, ChannelMode or number, falling back to a default when the row
 * is missing or unmatched. GetLimits combines two of those reads into a bitrate range. The device
 * helpers filter DeviceProfile.Entries.Devices by the vendor id tied to a SourceKind and by a
 * nonzero capability mask. OnSettingsEdited copies an editor combo's choice into the selected row
 * and then resets dependent rows, which depends on the read helpers seeing the text it has just
 * written.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace App
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Reports whether at least one device in DeviceProfile.Entries.Devices both has the vendor
        /// id tied to kind and has a nonzero capability mask. The Alt kinds test SecondaryCaps and
        /// every other kind tests PrimaryCaps. It returns false on an empty device list.
        /// </summary>
        private bool HasEntries(SourceKind kind)
        {
            // The vendor id is compared against Adapter.VendorId below. Any kind outside the Amd
            // and Intel pairs, including Software and the typed kinds, falls to the last branch
            // and uses 4318.
            uint vendorId = 0;
            if (kind == SourceKind.AmdAlt || kind == SourceKind.Amd)
            {
                vendorId = 4098;
            }
            else if (kind == SourceKind.IntelAlt || kind == SourceKind.Intel)
            {
                vendorId = 32902;
            }
            else
            {
                vendorId = 4318;
            }
            // For the three Alt kinds, a device qualifies through its SecondaryCaps mask. All
            // other kinds take the else branch and are tested on PrimaryCaps.
            if (kind == SourceKind.AmdAlt || kind == SourceKind.IntelAlt || kind == SourceKind.NvidiaAlt)
            {
                // The scan stops at the first qualifying device, so the order of the list does not
                // affect the result.
                for (int i = 0; i < DeviceProfile.Entries.Devices.Count; i++)
                {
                    if (DeviceProfile.Entries.Devices[i].Adapter.VendorId == vendorId && DeviceProfile.Entries.Devices[i].SecondaryCaps.Mask != 0uL)
                    {
                        return true;
                    }
                }
            }
            else
            {
                for (int j = 0; j < DeviceProfile.Entries.Devices.Count; j++)
                {
                    if (DeviceProfile.Entries.Devices[j].Adapter.VendorId == vendorId && DeviceProfile.Entries.Devices[j].PrimaryCaps.Mask != 0uL)
                    {
                        return true;
                    }
                }
            }
            // Reached only when no device passed both the vendor id test and the mask test.
            return false;
        }

        /// <summary>
        /// Builds the Adapter.Description list for the devices that HasEntries would count for the
        /// same kind, in device-list order. selectedIndex is the position in names of the device
        /// whose adapter DeviceProfile.MatchesKey accepts for query, or -1 if none does. Unlike
        /// HasEntries, kinds outside the six vendor kinds return an empty list.
        /// </summary>
        private void CollectMatches(SourceKind kind, OutputQuery query, out List<string> names, out int selectedIndex)
        {
            // Both out values are set before any branch runs, so every return path leaves an empty
            // list and -1 unless a device is added.
            names = new List<string>();
            selectedIndex = -1;
            // Uses the same vendor id choice as HasEntries, so the two methods agree on which
            // vendor a kind refers to.
            uint vendorId = 0;
            if (kind == SourceKind.AmdAlt || kind == SourceKind.Amd)
            {
                vendorId = 4098;
            }
            else if (kind == SourceKind.IntelAlt || kind == SourceKind.Intel)
            {
                vendorId = 32902;
            }
            else
            {
                vendorId = 4318;
            }
            if (kind == SourceKind.AmdAlt || kind == SourceKind.IntelAlt || kind == SourceKind.NvidiaAlt)
            {
                for (int i = 0; i < DeviceProfile.Entries.Devices.Count; i++)
                {
                    if (DeviceProfile.Entries.Devices[i].Adapter.VendorId == vendorId && DeviceProfile.Entries.Devices[i].SecondaryCaps.Mask != 0uL)
                    {
                        // Key matching runs only on devices that already passed the vendor and
                        // mask filter, so selectedIndex always points into names.
                        if (DeviceProfile.MatchesKey(DeviceProfile.Entries.Devices[i].Adapter, query))
                        {
                            // names.Count is read before the Add, which makes it the index of the
                            // entry about to be added. For example, with qualifying devices A then
                            // B and only B matching, names ends as [A, B] and selectedIndex is 1.
                            // If several devices match, the last one wins.
                            selectedIndex = names.Count;
                        }
                        names.Add(DeviceProfile.Entries.Devices[i].Adapter.Description);
                    }
                }
                // The early return keeps an Alt kind from also running the primary-mask loop
                // below.
                return;
            }
            // This explicit test means Software, the typed kinds and the System kinds add nothing
            // and leave selectedIndex at -1.
            if (kind == SourceKind.Amd || kind == SourceKind.Intel || kind == SourceKind.Nvidia)
            {
                for (int j = 0; j < DeviceProfile.Entries.Devices.Count; j++)
                {
                    if (DeviceProfile.Entries.Devices[j].Adapter.VendorId == vendorId && DeviceProfile.Entries.Devices[j].PrimaryCaps.Mask != 0uL)
                    {
                        if (DeviceProfile.MatchesKey(DeviceProfile.Entries.Devices[j].Adapter, query))
                        {
                            selectedIndex = names.Count;
                        }
                        names.Add(DeviceProfile.Entries.Devices[j].Adapter.Description);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the ExtendedPropertyFlags capability bits for kind and returns only the bits
        /// also set in mask. A caller passes a single flag to test for that capability.
        /// </summary>
        private ExtendedPropertyFlags GetItemFlags(SourceKind kind, ExtendedPropertyFlags mask)
        {
            ExtendedPropertyFlags result = 0;
            // The vendor kinds are resolved against CurrentSource.Adapter, the typed kinds by type
            // alone, and the two System kinds through CombineMasks. Any other kind, such as
            // Software, matches no case and keeps result at 0.
            switch (kind)
            {
                case SourceKind.AmdAlt:
                case SourceKind.IntelAlt:
                case SourceKind.NvidiaAlt:
                case SourceKind.Amd:
                case SourceKind.Intel:
                case SourceKind.Nvidia:
                    result = DeviceProfile.FindPrimaryMask(kind, this.CurrentSource.Adapter);
                    break;
                case SourceKind.VP8:
                case SourceKind.MPEG2:
                case SourceKind.WMV2:
                    result = DeviceProfile.FindMaskByType(kind);
                    break;
                case SourceKind.SystemPrimary:
                case SourceKind.SystemSecondary:
                    result = DeviceProfile.CombineMasks(kind);
                    break;
            }
            // The AND limits the answer to the bits the caller asked about. With a kind that
            // matched no case, the result is 0 whatever the mask.
            return result & mask;
        }

        /// <summary>
        /// Does the same as GetItemFlags but for PropertyFlags, using the index lookups of
        /// DeviceProfile instead of the mask lookups. The case groups and the zero result for
        /// unlisted kinds are identical.
        /// </summary>
        private PropertyFlags GetExtendedFlags(SourceKind kind, PropertyFlags mask)
        {
            PropertyFlags result = 0;
            switch (kind)
            {
                case SourceKind.AmdAlt:
                case SourceKind.IntelAlt:
                case SourceKind.NvidiaAlt:
                case SourceKind.Amd:
                case SourceKind.Intel:
                case SourceKind.Nvidia:
                    result = DeviceProfile.FindPrimaryIndex(kind, this.CurrentSource.Adapter);
                    break;
                case SourceKind.VP8:
                case SourceKind.MPEG2:
                case SourceKind.WMV2:
                    result = DeviceProfile.FindIndexByType(kind);
                    break;
                case SourceKind.SystemPrimary:
                case SourceKind.SystemSecondary:
                    result = DeviceProfile.CombineIndexes(kind);
                    break;
            }
            // Returns 0 unless both the looked-up value and mask share a bit.
            return result & mask;
        }

        /// <summary>
        /// Maps the value text of the Encoder row onto a SourceKind by comparing it with each
        /// kindTexts entry in turn. It returns Software when there is no Encoder row or when its
        /// text matches none of them.
        /// </summary>
        private SourceKind ReadKind()
        {
            SourceKind result = SourceKind.Software;
            // Only the first row labelled Encoder is considered. The break after the comparisons
            // ends the scan even when its text matched nothing.
            for (int i = 0; i < this.ResultList.Items.Count; i++)
            {
                // SubItems[1] is the value column. Each comparison is an exact, case-sensitive
                // string equality, so a value that differs in any character falls through to the
                // final break.
                if (this.ResultList.Items[i].Text == this.labels.Encoder)
                {
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kindTexts.Software)
                    {
                        result = SourceKind.Software;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kindTexts.SecondaryA)
                    {
                        result = SourceKind.AmdAlt;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kindTexts.PrimaryA)
                    {
                        result = SourceKind.Amd;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kindTexts.SecondaryB)
                    {
                        result = SourceKind.IntelAlt;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kindTexts.PrimaryB)
                    {
                        result = SourceKind.Intel;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kindTexts.TypedA)
                    {
                        result = SourceKind.VP8;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kindTexts.TypedWide)
                    {
                        result = SourceKind.WMV2;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kindTexts.TypedB)
                    {
                        result = SourceKind.MPEG2;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kindTexts.SecondaryC)
                    {
                        result = SourceKind.NvidiaAlt;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kindTexts.PrimaryC)
                    {
                        result = SourceKind.Nvidia;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kindTexts.CombinedA)
                    {
                        result = SourceKind.SystemPrimary;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kindTexts.CombinedB)
                    {
                        result = SourceKind.SystemSecondary;
                        break;
                    }
                    // An unmatched value in the Encoder row stops the scan here and leaves the
                    // Software default.
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Maps the value text of the Format row onto an EditorStyle by comparing it with a series
        /// of decoded strings, and returns on the first exact match. It returns mka when no Format
        /// row exists or no comparison matches.
        /// </summary>
        private EditorStyle ReadResultCode()
        {
            // result is never reassigned, so it only serves as the fallback when every comparison
            // fails.
            EditorStyle result = EditorStyle.mka;
            string text = "";
            for (int i = 0; i < this.ResultList.Items.Count; i++)
            {
                // There is no break after an unmatched Format row, so a later row with the same
                // label would still be tested. Matching is by exact equality with the decoded
                // text.
                if (this.ResultList.Items[i].Text == this.labels.Format)
                {
                    text = this.ResultList.Items[i].SubItems[1].Text;
                    // Each decoded comparison string is built from its byte array on every pass,
                    // and the first equal one decides the style. Some byte arrays share the same
                    // leading bytes, but only full-string equality counts.
                    if (text == ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 93 }))
                    {
                        return EditorStyle.packet;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 93, 13, 91, 13, 34, 32, 124, 58, 62, 63, 35, 44, 13, 39, 93, 94, 93 }))
                    {
                        return EditorStyle.frame;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9 }))
                    {
                        return EditorStyle.mkv;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9, 13, 91, 13, 33, 39, 35, 9, 59, 91, 91, 63 }))
                    {
                        return EditorStyle.mp4;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9, 13, 91, 13, 62, 91, 35, 9, 13, 33, 13 }))
                    {
                        return EditorStyle.avi;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 13, 13, 91, 13, 62, 40, 94, 59, 38, 63, 36, 93, 39, 126, 92, 94, 93 }))
                    {
                        return EditorStyle.webm;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 13, 13, 91, 13, 13, 125, 35, 124, 93, 33, 13 }))
                    {
                        return EditorStyle.ogg;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 13, 13, 91, 13, 33, 40, 61, 59, 38, 41, 63, 10, 33, 91, 32, 125, 10, 33, 13 }))
                    {
                        return EditorStyle.gif;
                    }
                    if (text == ByteText.Decode(new byte[] { 125, 42, 95, 34, 58, 60, 9 }))
                    {
                        return EditorStyle.aacA;
                    }
                    if (text == ByteText.Decode(new byte[] { 125, 42, 95, 34, 58, 60, 124, 10, 94, 96, 126, 93, 95, 126, 124, 62, 94, 93 }))
                    {
                        return EditorStyle.aac;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 60, 38, 126, 60, 58, 34, 38, 95, 63, 37, 38, 124, 10 }))
                    {
                        return EditorStyle.flacA;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 91, 34, 63, 124, 94, 93 }))
                    {
                        return EditorStyle.flacM;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 94, 95, 40, 40, 60, 61, 93, 13, 94, 10, 33, 39, 13, 94, 93 }))
                    {
                        return EditorStyle.ape;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9, 13, 91, 13, 13, 63, 93, 124, 34, 126, 91, 63 }))
                    {
                        return EditorStyle.oga;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 93, 62, 91, 59, 125, 37, 33, 13 }))
                    {
                        return EditorStyle.mp3;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 13, 62, 91, 93, 125, 38, 91, 91, 63 }))
                    {
                        return EditorStyle.m4a;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 10 }))
                    {
                        return EditorStyle.mka;
                    }
                    if (text == ByteText.Decode(new byte[] { 124, 10, 36, 92, 93, 59, 62, 34, 10 }))
                    {
                        return EditorStyle.oga2;
                    }
                    if (text == ByteText.Decode(new byte[] { 125, 38, 9, 92, 63 }))
                    {
                        return EditorStyle.wmav;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Maps the rate control row text to a ChannelMode. It defaults to Keep when the row is
        /// missing or unmatched.
        /// </summary>
        private ChannelMode ReadMode()
        {
            ChannelMode result = ChannelMode.Keep;
            // Only the first RateControl row is read, and an unmatched value in it ends the scan
            // with the Keep default. Both SplitQuality and Quality give Dynamic, and VariableRate
            // gives the same Keep as the default.
            for (int i = 0; i < this.ResultList.Items.Count; i++)
            {
                if (this.ResultList.Items[i].Text == this.labels.RateControl)
                {
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kinds.ConstantRate)
                    {
                        result = ChannelMode.Regular;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kinds.AverageRate)
                    {
                        result = ChannelMode.Manual;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kinds.VariableRate)
                    {
                        result = ChannelMode.Keep;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kinds.SplitQuality)
                    {
                        result = ChannelMode.Dynamic;
                        break;
                    }
                    if (this.ResultList.Items[i].SubItems[1].Text == this.kinds.Quality)
                    {
                        result = ChannelMode.Dynamic;
                        break;
                    }
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the parsed value of one bitrate row: which 1 reads MaxBitrate, 0 reads Bitrate,
        /// and any other value reads MinBitrate. The first matching row is used in each case.
        /// </summary>
        private uint ReadNumericSetting(int which)
        {
            // This starting text is the same two-byte marker that OnSettingsEdited writes into
            // rows it resets. When the requested row is missing, this marker text is what gets
            // parsed.
            string text = ByteText.Decode(new byte[] { 94, 33 });
            if (which == 1)
            {
                for (int i = 0; i < this.ResultList.Items.Count; i++)
                {
                    if (this.ResultList.Items[i].Text == this.labels.MaxBitrate)
                    {
                        text = this.ResultList.Items[i].SubItems[1].Text;
                        break;
                    }
                }
            }
            else if (which == 0)
            {
                for (int j = 0; j < this.ResultList.Items.Count; j++)
                {
                    if (this.ResultList.Items[j].Text == this.labels.Bitrate)
                    {
                        text = this.ResultList.Items[j].SubItems[1].Text;
                        break;
                    }
                }
            }
            else
            {
                for (int k = 0; k < this.ResultList.Items.Count; k++)
                {
                    if (this.ResultList.Items[k].Text == this.labels.MinBitrate)
                    {
                        text = this.ResultList.Items[k].SubItems[1].Text;
                        break;
                    }
                }
            }
            // Parsing goes through ParseLeadingNumber for every branch, so a row value and the
            // fallback marker are handled the same way.
            return this.ParseLeadingNumber(text);
        }

        /// <summary>
        /// Gives the allowed bitrate range for the current Format row value, read through
        /// ReadResultCode. Only the mka, oga2 and wmav group also depends on the Encoder kind from
        /// ReadKind. OnSettingsEdited clamps the Bitrate row to this range.
        /// </summary>
        private void GetLimits(out int minimum, out int maximum)
        {
            SourceKind kind = this.ReadKind();
            EditorStyle format = this.ReadResultCode();
            // Both bounds start at 128, so a style that matches no case below yields a range of
            // exactly 128 to 128.
            minimum = 128;
            maximum = 128;
            // Every case assigns both bounds and returns at once, so the cases cannot fall into
            // each other. For example, mp4 gives 1000 to 2600, and gif gives 128 to 2000.
            switch (format)
            {
                case EditorStyle.packet:
                    minimum = 500;
                    maximum = 100000;
                    return;
                case EditorStyle.frame:
                    minimum = 800;
                    maximum = 1150;
                    return;
                case EditorStyle.mkv:
                case EditorStyle.oga:
                    minimum = 500;
                    maximum = 80000;
                    return;
                case EditorStyle.mp4:
                    minimum = 1000;
                    maximum = 2600;
                    return;
                case EditorStyle.avi:
                    minimum = 1000;
                    maximum = 9800;
                    return;
                case EditorStyle.webm:
                    minimum = 128;
                    maximum = 50000;
                    return;
                case EditorStyle.ogg:
                    minimum = 128;
                    maximum = 50000;
                    return;
                case EditorStyle.gif:
                    minimum = 128;
                    maximum = 2000;
                    return;
                case EditorStyle.aacA:
                case EditorStyle.aacM:
                    minimum = 128;
                    maximum = 20000;
                    return;
                case EditorStyle.aac:
                    minimum = 128;
                    maximum = 45000;
                    return;
                case EditorStyle.flacA:
                case EditorStyle.flacB:
                case EditorStyle.flacC:
                case EditorStyle.flacD:
                case EditorStyle.mp3:
                case EditorStyle.m4a:
                    minimum = 128;
                    maximum = 50000;
                    return;
                case EditorStyle.flacM:
                    minimum = 128;
                    maximum = 50000;
                    return;
                case EditorStyle.ape:
                    minimum = 128;
                    maximum = 4000;
                    return;
                case EditorStyle.mka:
                case EditorStyle.oga2:
                case EditorStyle.wmav:
                    // Only the Amd pair lowers the ceiling, to 100000. Every other kind, Software
                    // included, gets 240000.
                    if (kind == SourceKind.AmdAlt || kind == SourceKind.Amd)
                    {
                        minimum = 128;
                        maximum = 100000;
                        return;
                    }
                    minimum = 128;
                    maximum = 240000;
                    return;
            }
        }

        /// <summary>
        /// Reads three small integers from a value written in the three-part form built by
        /// OnSettingsEdited and OnPartsChanged. It strips the same prefix texts those methods
        /// write. Each output stays -1 when the text does not split into exactly six parts or when
        /// its part equals placeholderText.
        /// </summary>
        private void ParseTriple(string text, out int first, out int second, out int third)
        {
            // Each separator text is first replaced by the shorter decoded text, and the string is
            // then split on that shorter text as a single character. Convert.ToChar throws unless
            // the decoded text is exactly one character long.
            string[] parts = text.Replace(ByteText.Decode(new byte[] { 93, 10, 13, 10 }), ByteText.Decode(new byte[] { 93, 10 })).Split(new char[]
            {
                Convert.ToChar(ByteText.Decode(new byte[] { 93, 10 }))
            });
            // The -1 defaults are set after the split, so any text that is not in six parts
            // returns all three as -1.
            first = -1;
            second = -1;
            third = -1;
            // A split result is never null, so the length test is the one that decides. With six
            // parts, the values are taken from indexes 1, 3 and 5.
            if (parts != null && parts.Length == 6)
            {
                // The part at index 1 has its first prefix text removed and is stored back into
                // slot 0. Slots 1 and 2 are reused the same way below, so the even-indexed pieces
                // are never read.
                parts[0] = parts[1].Replace(ByteText.Decode(new byte[] { 124, 93, 42, 91, 10 }), "");
                if (parts[0] != this.placeholderText)
                {
                    // Convert.ToInt16 throws a FormatException on non-numeric text and an
                    // OverflowException outside the Int16 range. Any value other than
                    // placeholderText must therefore be a whole number that fits in a short.
                    first = Convert.ToInt16(parts[0]);
                }
                parts[1] = parts[3].Replace(ByteText.Decode(new byte[] { 125, 10, 42, 91, 10 }), "");
                if (parts[1] != this.placeholderText)
                {
                    second = Convert.ToInt16(parts[1]);
                }
                parts[2] = parts[5].Replace(ByteText.Decode(new byte[] { 9, 9, 42, 91, 10 }), "");
                if (parts[2] != this.placeholderText)
                {
                    third = Convert.ToInt16(parts[2]);
                }
            }
        }

        /// <summary>
        /// Decodes a row value into two flags. DefaultValue gives false and false, PriorityLow
        /// gives true and false, and PriorityNormal gives false and true.
        /// </summary>
        private void ParseToggles(string text, out bool first, out bool second)
        {
            // These tests are exact string equality checked in order, so DefaultValue wins if two
            // of these texts are ever equal.
            if (text == this.DefaultValue)
            {
                first = false;
                second = false;
                return;
            }
            if (text == this.labels.PriorityLow)
            {
                first = true;
                second = false;
                return;
            }
            if (text == this.labels.PriorityNormal)
            {
                first = false;
                second = true;
                return;
            }
            // Any other text, including the empty string, sets both flags to true.
            first = true;
            second = true;
        }

        /// <summary>
        /// Only the secondary value selects the x265 mode. Every other text, including empty text,
        /// gives Off.
        /// </summary>
        private ShadeMode ResolveTierA(string text)
        {
            if (text == this.SecondaryValue)
            {
                return ShadeMode.dt02_ffmpeg_x265;
            }
            return ShadeMode.Off;
        }

        /// <summary>
        /// Has the same mapping as ResolveTierA: only SecondaryValue gives the x265 mode, and
        /// everything else gives Off.
        /// </summary>
        private ShadeMode ResolveTierB(string text)
        {
            if (text == this.SecondaryValue)
            {
                return ShadeMode.dt02_ffmpeg_x265;
            }
            return ShadeMode.Off;
        }

        /// <summary>
        /// Commits the editor combo's choice to the selected ResultList row and updates the rows
        /// that depend on it. The QpCustom row is built from the three part combos. Encoder and
        /// Device rows rebuild the item list through RebuildItems. Every other row copies
        /// PrimaryCombo's text and then applies the Format, Slot or RateControl follow-ups.
        /// </summary>
        private void OnSettingsEdited(object sender, EventArgs e)
        {
            // With no selected row there is nothing to write to, so the handler exits before
            // touching the list or its columns.
            if (this.ResultList.SelectedItems.Count == 0)
            {
                return;
            }
            // Only the first selected row is edited.
            if (this.ResultList.SelectedItems[0].Text == this.labels.QpCustom)
            {
                // The row is written only when all three part combos have a selection. Otherwise
                // the old value is kept, since SelectedItem would be null.
                if (this.partOneCombo.SelectedIndex != -1 && this.partTwoCombo.SelectedIndex != -1 && this.partThreeCombo.SelectedIndex != -1)
                {
                    // This builds the same prefix-and-separator form that ParseTriple reads back.
                    this.ResultList.SelectedItems[0].SubItems[1].Text = ByteText.Decode(new byte[] { 124, 93, 42, 91, 10 }) + this.partOneCombo.SelectedItem.ToString() + ByteText.Decode(new byte[] { 93, 10, 13, 10 }) + ByteText.Decode(new byte[] { 125, 10, 42, 91, 10 }) + this.partTwoCombo.SelectedItem.ToString() + ByteText.Decode(new byte[] { 93, 10, 13, 10 }) + ByteText.Decode(new byte[] { 9, 9, 42, 91, 10 }) + this.partThreeCombo.SelectedItem.ToString();
                }
                // This return, like the Encoder and Device returns, leaves out the column resizing
                // at the end of the handler.
                return;
            }
            else
            {
                // Without a choice in PrimaryCombo, no row other than QpCustom can be updated.
                if (this.PrimaryCombo.SelectedIndex == -1)
                {
                    return;
                }
                // When the Encoder value has changed, the new text is written first and the items
                // are rebuilt. Choosing the same value only closes the editors.
                if (this.ResultList.SelectedItems[0].Text == this.labels.Encoder)
                {
                    if (this.ResultList.SelectedItems[0].SubItems[1].Text != this.PrimaryCombo.SelectedItem.ToString())
                    {
                        this.ResultList.SelectedItems[0].SubItems[1].Text = this.PrimaryCombo.SelectedItem.ToString();
                        // ReadKind reads the text written just above, so the rebuild uses the
                        // newly chosen kind. The -1 passes no device index.
                        this.RebuildItems(this.ReadKind(), -1);
                    }
                    else
                    {
                        this.HideEditors();
                    }
                    return;
                }
                else if (this.ResultList.SelectedItems[0].Text == this.labels.Device)
                {
                    if (this.ResultList.SelectedItems[0].SubItems[1].Text != this.PrimaryCombo.SelectedItem.ToString())
                    {
                        this.ResultList.SelectedItems[0].SubItems[1].Text = this.PrimaryCombo.SelectedItem.ToString();
                        // For a Device change, the PrimaryCombo index is passed on. The kind still
                        // comes from the current Encoder row.
                        this.RebuildItems(this.ReadKind(), this.PrimaryCombo.SelectedIndex);
                    }
                    else
                    {
                        this.HideEditors();
                    }
                    return;
                }
                else
                {
                    // These locals are only used by the Format branch.
                    int minimum = 0;
                    int maximum = 0;
                    uint bitrate = 0u;
                    uint maxBitrate = 0u;
                    // The new value is written before the branch tests, because GetLimits,
                    // ReadResultCode and the RateControl lookup below all read it back from the
                    // list.
                    this.ResultList.SelectedItems[0].SubItems[1].Text = this.PrimaryCombo.SelectedItem.ToString();
                    if (this.ResultList.SelectedItems[0].Text == this.labels.Format)
                    {
                        // The limits reflect the format just chosen together with the current
                        // Encoder kind.
                        this.GetLimits(out minimum, out maximum);
                        for (int i = 0; i < this.ResultList.Items.Count; i++)
                        {
                            if (this.ResultList.Items[i].Text == this.labels.Bitrate)
                            {
                                // Bitrate is clamped into the format's range and rewritten with
                                // the decoded unit suffix. For example, with mp4 (1000 to 2600),
                                // 3000 becomes 2600 and 500 becomes 1000.
                                bitrate = this.ParseLeadingNumber(this.ResultList.Items[i].SubItems[1].Text);
                                if (bitrate < (uint)minimum)
                                {
                                    bitrate = (uint)minimum;
                                }
                                else if (bitrate > maximum)
                                {
                                    bitrate = (uint)maximum;
                                }
                                this.ResultList.Items[i].SubItems[1].Text = bitrate.ToString() + ByteText.Decode(new byte[] { 93, 96, 34, 35, 93, 41, 92, 32, 10 });
                            }
                            else if (this.ResultList.Items[i].Text == this.labels.MaxBitrate && this.ResultList.Items[i].SubItems[1].Text != ByteText.Decode(new byte[] { 94, 33 }))
                            {
                                // A MaxBitrate row holding the reset marker is skipped, so it
                                // stays empty.
                                maxBitrate = this.ParseLeadingNumber(this.ResultList.Items[i].SubItems[1].Text);
                                // MaxBitrate is raised to at least the clamped bitrate. This holds
                                // only if the Bitrate row comes earlier in the list, because
                                // bitrate is still 0 until that row has been visited.
                                if (maxBitrate < bitrate)
                                {
                                    maxBitrate = bitrate;
                                }
                                this.ResultList.Items[i].SubItems[1].Text = maxBitrate.ToString() + ByteText.Decode(new byte[] { 93, 96, 34, 35, 93, 41, 92, 32, 10 });
                            }
                        }
                        // The format is read back from the list rather than taken from the combo,
                        // so the same text-to-style mapping as GetLimits applies.
                        EditorStyle format = this.ReadResultCode();
                        TargetKind target = this.GetSelectedKind();
                        // Each group of formats pushes TypeCombo to a fixed decoded item unless
                        // GetSelectedKind already reports the target kind paired with that group.
                        // Styles with no case here, such as oga2 and wmav, leave TypeCombo
                        // unchanged.
                        switch (format)
                        {
                            case EditorStyle.packet:
                            case EditorStyle.mkv:
                            case EditorStyle.oga:
                                if (target != TargetKind.None)
                                {
                                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 62, 10 });
                                }
                                break;
                            case EditorStyle.frame:
                                if (target != TargetKind.Format1)
                                {
                                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[] { 125, 38, 33, 35, 9, 38, 126, 61, 93, 96, 96, 33, 9 });
                                }
                                break;
                            case EditorStyle.mp4:
                                if (target != TargetKind.Format2)
                                {
                                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[] { 125, 59, 126, 93, 95, 62, 10 });
                                }
                                break;
                            case EditorStyle.avi:
                                if (target != TargetKind.Format3)
                                {
                                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[] { 9, 62, 126, 93, 9 });
                                }
                                break;
                            case EditorStyle.ogg:
                            case EditorStyle.flacM:
                                if (target != TargetKind.Format5)
                                {
                                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 62, 93, 96, 95, 95, 91, 44, 126, 94, 60, 9, 38, 13 });
                                }
                                break;
                            case EditorStyle.aacA:
                            case EditorStyle.aacM:
                            case EditorStyle.aac:
                                if (target != TargetKind.Format6)
                                {
                                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[] { 125, 42, 95, 63, 10, 13, 126, 34, 58, 62, 33, 35, 44 });
                                }
                                break;
                            case EditorStyle.webm:
                            case EditorStyle.gif:
                            case EditorStyle.flacA:
                            case EditorStyle.flacB:
                            case EditorStyle.flacC:
                            case EditorStyle.flacD:
                            case EditorStyle.mp3:
                            case EditorStyle.m4a:
                            case EditorStyle.mka:
                                if (target != TargetKind.WMA_80)
                                {
                                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 33, 93, 96, 10, 33, 91, 13, 37 });
                                }
                                break;
                        }
                        // These calls resize the columns of itemList, not ResultList. ResultList
                        // is resized at the end of the handler.
                        this.itemList.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
                        this.itemList.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                    else if (this.ResultList.SelectedItems[0].Text == this.labels.Slot)
                    {
                        // The Level row follows the Slot value: it gets the reset marker when the
                        // slot is DefaultValue, and otherwise it gets the text that GetLevelText
                        // gives for CurrentSource.Level.
                        for (int j = 0; j < this.ResultList.Items.Count; j++)
                        {
                            if (this.ResultList.Items[j].Text == this.labels.Level)
                            {
                                if (this.ResultList.SelectedItems[0].SubItems[1].Text == this.DefaultValue)
                                {
                                    this.ResultList.Items[j].SubItems[1].Text = ByteText.Decode(new byte[] { 94, 33 });
                                    break;
                                }
                                this.ResultList.Items[j].SubItems[1].Text = this.GetLevelText(this.CurrentSource.Level);
                                break;
                            }
                        }
                    }
                    else if (this.ResultList.SelectedItems[0].Text == this.labels.RateControl)
                    {
                        // The kind decides whether the quantizer rows get the three-part
                        // placeholder form, which only Amd gets and not AmdAlt. The mode is
                        // re-read from the row just written.
                        SourceKind kind = this.ReadKind();
                        string mode = "";
                        for (int k = 0; k < this.ResultList.Items.Count; k++)
                        {
                            if (this.ResultList.Items[k].Text == this.labels.RateControl)
                            {
                                mode = this.ResultList.Items[k].SubItems[1].Text;
                                break;
                            }
                        }
                        // In the constant and average modes, the rate rows are kept, BufferSize
                        // gets the placeholder, and the quality and quantizer values are reset.
                        if (mode == this.kinds.ConstantRate || mode == this.kinds.AverageRate)
                        {
                            for (int m = 0; m < this.ResultList.Items.Count; m++)
                            {
                                if (this.ResultList.Items[m].Text == this.labels.Bitrate)
                                {
                                    // Only a Bitrate row holding the reset marker is given the
                                    // decoded default text. An existing bitrate is kept.
                                    if (this.ResultList.Items[m].SubItems[1].Text == ByteText.Decode(new byte[] { 94, 33 }))
                                    {
                                        this.ResultList.Items[m].SubItems[1].Text = ByteText.Decode(new byte[] { 95, 37, 37, 92, 10, 58, 96, 10, 59, 59, 62, 123, 10, 41, 37 });
                                    }
                                }
                                else if (this.ResultList.Items[m].Text == this.labels.BufferSize)
                                {
                                    this.ResultList.Items[m].SubItems[1].Text = this.placeholderText;
                                }
                                else if (this.ResultList.Items[m].Text == this.labels.MaxBitrate || this.ResultList.Items[m].Text == this.labels.Quality || this.ResultList.Items[m].Text == this.labels.Quantizer || this.ResultList.Items[m].Text == this.labels.QpCustom)
                                {
                                    this.ResultList.Items[m].SubItems[1].Text = ByteText.Decode(new byte[] { 94, 33 });
                                }
                                else if (this.ResultList.Items[m].Text == this.labels.MinQuantizer)
                                {
                                    // For Amd, the row gets three placeholders joined by the
                                    // decoded prefix and separator texts. Every other kind gets a
                                    // single placeholder.
                                    if (kind == SourceKind.Amd)
                                    {
                                        this.ResultList.Items[m].SubItems[1].Text = ByteText.Decode(new byte[] { 124, 93, 42, 91, 10 }) + this.placeholderText + ByteText.Decode(new byte[] { 93, 10, 13, 94, 10, 60, 62, 10, 10 }) + this.placeholderText + ByteText.Decode(new byte[] { 93, 10, 13, 93, 93, 60, 62, 10, 10 }) + this.placeholderText;
                                    }
                                    else
                                    {
                                        this.ResultList.Items[m].SubItems[1].Text = this.placeholderText;
                                    }
                                }
                                else if (this.ResultList.Items[m].Text == this.labels.MaxQuantizer)
                                {
                                    if (kind == SourceKind.Amd)
                                    {
                                        this.ResultList.Items[m].SubItems[1].Text = ByteText.Decode(new byte[] { 124, 93, 42, 91, 10 }) + this.placeholderText + ByteText.Decode(new byte[] { 93, 10, 13, 94, 10, 60, 62, 10, 10 }) + this.placeholderText + ByteText.Decode(new byte[] { 93, 10, 13, 93, 93, 60, 62, 10, 10 }) + this.placeholderText;
                                    }
                                    else
                                    {
                                        this.ResultList.Items[m].SubItems[1].Text = this.placeholderText;
                                    }
                                }
                            }
                        }
                        else if (mode == this.kinds.VariableRate)
                        {
                            // wasEmpty records that Bitrate was filled with the default text
                            // during this pass. This makes MaxBitrate take the fixed 8000 instead
                            // of being derived from it.
                            uint constantBitrate = 0u;
                            uint peakBitrate = 0u;
                            bool wasEmpty = false;
                            for (int n = 0; n < this.ResultList.Items.Count; n++)
                            {
                                if (this.ResultList.Items[n].Text == this.labels.Bitrate)
                                {
                                    // Once the default text is written, it is parsed immediately,
                                    // so constantBitrate holds the default's value. This assumes
                                    // the Bitrate row precedes MaxBitrate.
                                    if (this.ResultList.Items[n].SubItems[1].Text == ByteText.Decode(new byte[] { 94, 33 }))
                                    {
                                        this.ResultList.Items[n].SubItems[1].Text = ByteText.Decode(new byte[] { 95, 37, 37, 92, 10, 58, 96, 10, 59, 59, 62, 123, 10, 41, 37 });
                                        wasEmpty = true;
                                    }
                                    constantBitrate = this.ParseLeadingNumber(this.ResultList.Items[n].SubItems[1].Text);
                                }
                                else if (this.ResultList.Items[n].Text == this.labels.MaxBitrate)
                                {
                                    // An empty MaxBitrate row starts from the bitrate. Otherwise
                                    // its own value is parsed.
                                    if (this.ResultList.Items[n].SubItems[1].Text == ByteText.Decode(new byte[] { 94, 33 }))
                                    {
                                        peakBitrate = constantBitrate;
                                    }
                                    else
                                    {
                                        peakBitrate = this.ParseLeadingNumber(this.ResultList.Items[n].SubItems[1].Text);
                                    }
                                    // The rules apply in order. A freshly filled bitrate forces
                                    // 8000. A peak below the bitrate becomes 1.2 times the
                                    // bitrate, truncated, so 4000 gives 4800 and 4001 gives 4801.
                                    // A peak equal to or above the bitrate is kept as it is.
                                    if (wasEmpty)
                                    {
                                        peakBitrate = 8000u;
                                    }
                                    else if (peakBitrate < constantBitrate)
                                    {
                                        peakBitrate = (uint)((double)constantBitrate * 1.2);
                                    }
                                    this.ResultList.Items[n].SubItems[1].Text = peakBitrate.ToString() + ByteText.Decode(new byte[] { 93, 96, 34, 35, 93, 41, 92, 32, 10 });
                                }
                                else if (this.ResultList.Items[n].Text == this.labels.BufferSize)
                                {
                                    this.ResultList.Items[n].SubItems[1].Text = this.placeholderText;
                                }
                                else if (this.ResultList.Items[n].Text == this.labels.Quality || this.ResultList.Items[n].Text == this.labels.Quantizer || this.ResultList.Items[n].Text == this.labels.QpCustom)
                                {
                                    this.ResultList.Items[n].SubItems[1].Text = ByteText.Decode(new byte[] { 94, 33 });
                                }
                                else if (this.ResultList.Items[n].Text == this.labels.MinQuantizer)
                                {
                                    if (kind == SourceKind.Amd)
                                    {
                                        this.ResultList.Items[n].SubItems[1].Text = ByteText.Decode(new byte[] { 124, 93, 42, 91, 10 }) + this.placeholderText + ByteText.Decode(new byte[] { 93, 10, 13, 94, 10, 60, 62, 10, 10 }) + this.placeholderText + ByteText.Decode(new byte[] { 93, 10, 13, 93, 93, 60, 62, 10, 10 }) + this.placeholderText;
                                    }
                                    else
                                    {
                                        this.ResultList.Items[n].SubItems[1].Text = this.placeholderText;
                                    }
                                }
                                else if (this.ResultList.Items[n].Text == this.labels.MaxQuantizer)
                                {
                                    if (kind == SourceKind.Amd)
                                    {
                                        this.ResultList.Items[n].SubItems[1].Text = ByteText.Decode(new byte[] { 124, 93, 42, 91, 10 }) + this.placeholderText + ByteText.Decode(new byte[] { 93, 10, 13, 94, 10, 60, 62, 10, 10 }) + this.placeholderText + ByteText.Decode(new byte[] { 93, 10, 13, 93, 93, 60, 62, 10, 10 }) + this.placeholderText;
                                    }
                                    else
                                    {
                                        this.ResultList.Items[n].SubItems[1].Text = this.placeholderText;
                                    }
                                }
                            }
                        }
                        else if (mode == this.kinds.Quality || mode == this.kinds.SplitQuality)
                        {
                            // In the quality modes, the bitrate and buffer rows are reset, Quality
                            // gets a decoded default only when it was empty, and the min and max
                            // quantizer rows are reset.
                            for (int p = 0; p < this.ResultList.Items.Count; p++)
                            {
                                if (this.ResultList.Items[p].Text == this.labels.Bitrate || this.ResultList.Items[p].Text == this.labels.MaxBitrate || this.ResultList.Items[p].Text == this.labels.BufferSize)
                                {
                                    this.ResultList.Items[p].SubItems[1].Text = ByteText.Decode(new byte[] { 94, 33 });
                                }
                                else if (this.ResultList.Items[p].Text == this.labels.Quality)
                                {
                                    // Two different decoded texts both count as empty here, and
                                    // either one is replaced with the same default.
                                    if (this.ResultList.Items[p].SubItems[1].Text == ByteText.Decode(new byte[] { 94, 33 }) || this.ResultList.Items[p].SubItems[1].Text == ByteText.Decode(new byte[] { 94, 33, 37, 13 }))
                                    {
                                        this.ResultList.Items[p].SubItems[1].Text = ByteText.Decode(new byte[] { 95, 41, 37, 10 });
                                    }
                                }
                                else if (this.ResultList.Items[p].Text == this.labels.Quantizer)
                                {
                                    // Each lookup keeps only the FrameQp bit. If either set of
                                    // capability flags reports it, the Quantizer row gets the
                                    // longer decoded text; otherwise it gets the short one.
                                    ExtendedPropertyFlags itemFlags = this.GetItemFlags(kind, ExtendedPropertyFlags.FrameQp);
                                    PropertyFlags extendedFlags = this.GetExtendedFlags(kind, PropertyFlags.FrameQp);
                                    if ((itemFlags & ExtendedPropertyFlags.FrameQp) == ExtendedPropertyFlags.FrameQp || extendedFlags != 0)
                                    {
                                        this.ResultList.Items[p].SubItems[1].Text = ByteText.Decode(new byte[] { 124, 93, 42, 91, 10, 58, 62, 33, 93, 10, 13, 94, 10, 60, 62, 10, 95, 9, 39, 91, 10, 9, 91, 91, 123, 9, 13, 92, 93, 59, 10 });
                                    }
                                    else
                                    {
                                        this.ResultList.Items[p].SubItems[1].Text = ByteText.Decode(new byte[] { 95, 9, 39, 10 });
                                    }
                                }
                                else if (this.ResultList.Items[p].Text == this.labels.MinQuantizer)
                                {
                                    this.ResultList.Items[p].SubItems[1].Text = ByteText.Decode(new byte[] { 94, 33 });
                                }
                                else if (this.ResultList.Items[p].Text == this.labels.MaxQuantizer)
                                {
                                    this.ResultList.Items[p].SubItems[1].Text = ByteText.Decode(new byte[] { 94, 33 });
                                }
                            }
                        }
                        // After the mode-specific resets, Tier and Toggle are reset to the marker
                        // in the quality modes. In any other mode, including one that matched no
                        // branch above, they get DefaultValue.
                        if (mode == this.kinds.Quality || mode == this.kinds.SplitQuality)
                        {
                            for (int q = 0; q < this.ResultList.Items.Count; q++)
                            {
                                if (this.ResultList.Items[q].Text == this.labels.Tier || this.ResultList.Items[q].Text == this.labels.Toggle)
                                {
                                    this.ResultList.Items[q].SubItems[1].Text = ByteText.Decode(new byte[] { 94, 33 });
                                }
                            }
                        }
                        else
                        {
                            for (int r = 0; r < this.ResultList.Items.Count; r++)
                            {
                                if (this.ResultList.Items[r].Text == this.labels.Tier || this.ResultList.Items[r].Text == this.labels.Toggle)
                                {
                                    this.ResultList.Items[r].SubItems[1].Text = this.DefaultValue;
                                }
                            }
                        }
                    }
                    // All non-Encoder, non-Device edits close the editors once their follow-up
                    // updates are done.
                    this.HideEditors();
                }
            }
            // Column 2 is collapsed before column 1 is fitted to its content, and then column 2 is
            // resized to its header. Only the non-returning paths reach this.
            this.ResultList.Columns[2].Width = 0;
            this.ResultList.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
            this.ResultList.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Rewrites the selected Quantizer, MinQuantizer or MaxQuantizer row from the three part
        /// combos, using the same three-part form that ParseTriple reads. The QpCustom row is
        /// written by OnSettingsEdited instead.
        /// </summary>
        private void OnPartsChanged(object sender, EventArgs e)
        {
            if (this.ResultList.SelectedItems.Count == 0)
            {
                return;
            }
            // Any other selected row, or no selection at all, leaves the list untouched.
            if (this.ResultList.SelectedItems[0].Text == this.labels.Quantizer || this.ResultList.SelectedItems[0].Text == this.labels.MinQuantizer || this.ResultList.SelectedItems[0].Text == this.labels.MaxQuantizer)
            {
                // A partial selection in the part combos keeps the row's previous text until all
                // three have a choice.
                if (this.partOneCombo.SelectedIndex != -1 && this.partTwoCombo.SelectedIndex != -1 && this.partThreeCombo.SelectedIndex != -1)
                {
                    this.ResultList.SelectedItems[0].SubItems[1].Text = ByteText.Decode(new byte[] { 124, 93, 42, 91, 10 }) + this.partOneCombo.SelectedItem.ToString() + ByteText.Decode(new byte[] { 93, 10, 13, 10 }) + ByteText.Decode(new byte[] { 125, 10, 42, 91, 10 }) + this.partTwoCombo.SelectedItem.ToString() + ByteText.Decode(new byte[] { 93, 10, 13, 10 }) + ByteText.Decode(new byte[] { 9, 9, 42, 91, 10 }) + this.partThreeCombo.SelectedItem.ToString();
                    return;
                }
            }
        }
    }
}
