using System;
using System.Windows.Forms;

namespace App
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Rebuilds CurrentSource from the edited property rows of ResultList. Convert calls on
        /// free text throw FormatException or OverflowException on bad input, and nothing in this
        /// method catches them.
        /// </summary>
        private void ReadListItemsIntoSettings()
        {
            string text = "";
            CaptureTarget captureTarget = default(CaptureTarget);
            FileDetails fileDetails = default(FileDetails);
            ConfigSnapshot configSnapshot = default(ConfigSnapshot);
            FrameSettings frameSettings = default(FrameSettings);
            ExtraData extraData = default(ExtraData);
            OutputQuery savedQuery = CurrentSource.Adapter;
            // ResetDefaults overwrites CurrentSource along with the scratch records, so Query is
            // saved before the call and put back after it. Every other field starts from its
            // default, and a row that is missing or keeps its placeholder leaves that default in
            // place.
            SettingsFile.ResetDefaults(ref CurrentSource, ref captureTarget, ref fileDetails, ref configSnapshot, ref frameSettings, ref extraData);
            CurrentSource.Adapter = savedQuery;
            // Each row is matched by its caption in column 0, and its value is read from column 1.
            // The rows are read in list order, so the Kind row must come before rows whose
            // handling depends on Kind or Channel, such as Tier, PrimaryValues, SecondaryValues,
            // TertiaryValues, Profile and Preset. Otherwise those rows are read against the reset
            // default.
            foreach (ListViewItem listViewItem in ResultList.Items)
            {
                text = listViewItem.SubItems[1].Text;
                if (listViewItem.Text == labels.Encoder)
                {
                    CurrentSource.Encoder = this.ReadKind();
                }
                else if (listViewItem.Text == labels.Format)
                {
                    CurrentSource.Style = this.ReadResultCode();
                }
                else if (listViewItem.Text == labels.Level)
                {
                    // The texts GetLevelText shows; any other text (the row emptied for no
                    // slot) leaves the reset level.
                    if (text == levelTexts.Low)
                    {
                        CurrentSource.Level = LevelKind.MinRate;
                    }
                    else if (text == levelTexts.Medium)
                    {
                        CurrentSource.Level = LevelKind.MaxRate;
                    }
                    else if (text == levelTexts.High)
                    {
                        CurrentSource.Level = LevelKind.FullMaxRate;
                    }
                }
                else if (listViewItem.Text == labels.Option)
                {
                    // This only ever sets the flag. It can stay false only because the reset above
                    // cleared it.
                    if (text == SecondaryValue)
                    {
                        CurrentSource.LowLatency = true;
                    }
                }
                else if (listViewItem.Text == labels.Limit)
                {
                    if (text != placeholderText)
                    {
                        CurrentSource.FrameRate = Convert.ToUInt32(text);
                    }
                }
                else if (listViewItem.Text == labels.RateControl)
                {
                    CurrentSource.RateMode = this.ReadMode();
                }
                else if (listViewItem.Text == labels.Tier)
                {
                    if (CurrentSource.Encoder == SourceKind.Amd)
                    {
                        CurrentSource.Shade = this.ResolveTierA(text);
                    }
                    else
                    {
                        CurrentSource.Shade = this.ResolveTierB(text);
                    }
                }
                else if (listViewItem.Text == labels.Toggle)
                {
                    if (text == ByteText.Decode(new byte[] { 94, 33 }) || text == DefaultValue)
                    {
                        CurrentSource.Opacity = 0;
                    }
                    else
                    {
                        CurrentSource.Opacity = 1;
                    }
                }
                else if (listViewItem.Text == labels.Bitrate)
                {
                    // The row holds whole units and the field stores thousandths. For example, a
                    // leading number of 5 is stored as 5000. The product is uint arithmetic, so it
                    // wraps silently above about 4.29 million units.
                    CurrentSource.Bitrate = this.ParseLeadingNumber(text) * 1000u;
                }
                else if (listViewItem.Text == labels.MinBitrate)
                {
                    CurrentSource.AverageBitrate = this.ParseLeadingNumber(text) * 1000u;
                }
                else if (listViewItem.Text == labels.MaxBitrate)
                {
                    CurrentSource.PeakBitrate = this.ParseLeadingNumber(text) * 1000u;
                }
                else if (listViewItem.Text == labels.BufferSize)
                {
                    // Same scaling as Duration, but this parser variant is used for this row.
                    CurrentSource.BufferSize = this.ParseLeadingNumberOrZero(text) * 1000u;
                }
                else if (listViewItem.Text == labels.MinQuantizer)
                {
                    if (CurrentSource.Encoder == SourceKind.AmdAlt)
                    {
                        // In the Advanced kind family base, the row holds three values for the
                        // triple. In other kinds one value is copied to all three components.
                        this.ParseTriple(text, out CurrentSource.MinQp.IFrame, out CurrentSource.MinQp.PFrame, out CurrentSource.MinQp.BFrame);
                    }
                    else if (CurrentSource.RateMode != ChannelMode.Separate)
                    {
                        if (text == placeholderText)
                        {
                            // The placeholder becomes -1 in every component. Convert.ToInt16
                            // accepts only -32768 to 32767.
                            CurrentSource.MinQp.IFrame = -1;
                        }
                        else
                        {
                            CurrentSource.MinQp.IFrame = Convert.ToInt16(text);
                        }
                        CurrentSource.MinQp.PFrame = CurrentSource.MinQp.IFrame;
                        CurrentSource.MinQp.BFrame = CurrentSource.MinQp.IFrame;
                    }
                }
                else if (listViewItem.Text == labels.MaxQuantizer)
                {
                    if (CurrentSource.Encoder == SourceKind.AmdAlt)
                    {
                        this.ParseTriple(text, out CurrentSource.MaxQp.IFrame, out CurrentSource.MaxQp.PFrame, out CurrentSource.MaxQp.BFrame);
                    }
                    else if (CurrentSource.RateMode != ChannelMode.Separate)
                    {
                        if (text == placeholderText)
                        {
                            CurrentSource.MaxQp.IFrame = -1;
                        }
                        else
                        {
                            CurrentSource.MaxQp.IFrame = Convert.ToInt16(text);
                        }
                        CurrentSource.MaxQp.PFrame = CurrentSource.MaxQp.IFrame;
                        CurrentSource.MaxQp.BFrame = CurrentSource.MaxQp.IFrame;
                    }
                }
                else if (listViewItem.Text == labels.Quality)
                {
                    if (text != ByteText.Decode(new byte[] { 94, 33 }))
                    {
                        CurrentSource.Quality = Convert.ToInt32(text);
                    }
                }
                else if (listViewItem.Text == labels.Quantizer)
                {
                    // The row is parsed as three values when the kind reports the per-component
                    // capability through either flag query. Otherwise a single value is copied to
                    // all three components.
                    ExtendedPropertyFlags itemFlags = this.GetItemFlags(CurrentSource.Encoder, ExtendedPropertyFlags.PerComponent);
                    PropertyFlags extendedFlags = this.GetExtendedFlags(CurrentSource.Encoder, PropertyFlags.PerComponentMask);
                    if (text != ByteText.Decode(new byte[] { 94, 33 }))
                    {
                        if ((itemFlags & ExtendedPropertyFlags.PerComponent) == ExtendedPropertyFlags.PerComponent || extendedFlags != 0)
                        {
                            this.ParseTriple(text, out CurrentSource.Qp.IFrame, out CurrentSource.Qp.PFrame, out CurrentSource.Qp.BFrame);
                        }
                        else
                        {
                            if (text == placeholderText)
                            {
                                CurrentSource.Qp.IFrame = -1;
                            }
                            else
                            {
                                CurrentSource.Qp.IFrame = Convert.ToInt16(text);
                            }
                            CurrentSource.Qp.PFrame = CurrentSource.Qp.IFrame;
                            CurrentSource.Qp.BFrame = CurrentSource.Qp.IFrame;
                        }
                    }
                }
                else if (listViewItem.Text == labels.OffsetA)
                {
                    if (text == placeholderText)
                    {
                        // The placeholder maps to -13 for both offsets, and the Adjust rows below
                        // use -11 in the same way. These sentinels must match the values that the
                        // list display turns back into the placeholder.
                        CurrentSource.LowThreshold = -13;
                    }
                    else
                    {
                        CurrentSource.LowThreshold = Convert.ToInt32(text);
                    }
                }
                else if (listViewItem.Text == labels.OffsetB)
                {
                    if (text == placeholderText)
                    {
                        CurrentSource.HighThreshold = -13;
                    }
                    else
                    {
                        CurrentSource.HighThreshold = Convert.ToInt32(text);
                    }
                }
                else if (listViewItem.Text == labels.Severity)
                {
                    // Named severities map to 0, 1 and 2. Any other text must be a plain
                    // non-negative number.
                    if (text == severities.Low)
                    {
                        CurrentSource.Usage = 0u;
                    }
                    else if (text == severities.Medium)
                    {
                        CurrentSource.Usage = 1u;
                    }
                    else if (text == severities.High)
                    {
                        CurrentSource.Usage = 2u;
                    }
                    else
                    {
                        CurrentSource.Usage = Convert.ToUInt32(text);
                    }
                }
                else if (listViewItem.Text == labels.KeyInterval)
                {
                    if (text != placeholderText)
                    {
                        CurrentSource.KeyFrameInterval = Convert.ToUInt32(text);
                    }
                }
                else if (listViewItem.Text == labels.ExtraA)
                {
                    if (text != placeholderText)
                    {
                        CurrentSource.Delay = Convert.ToInt32(text);
                    }
                }
                else if (listViewItem.Text == labels.ExtraB)
                {
                    if (text != placeholderText)
                    {
                        CurrentSource.Margin = Convert.ToInt32(text);
                    }
                }
                else if (listViewItem.Text == labels.Reference)
                {
                    // There is no placeholder check here, so this row must always hold a number.
                    CurrentSource.GopLength = Convert.ToUInt32(text);
                }
                else if (listViewItem.Text == labels.AdjustA)
                {
                    if (text == placeholderText)
                    {
                        CurrentSource.TargetLevel = -11;
                    }
                    else
                    {
                        CurrentSource.TargetLevel = Convert.ToInt32(text);
                    }
                }
                else if (listViewItem.Text == labels.Index)
                {
                    if (text == placeholderText)
                    {
                        CurrentSource.ThreadCount = -1;
                    }
                    else
                    {
                        CurrentSource.ThreadCount = Convert.ToInt32(text);
                    }
                }
                else if (listViewItem.Text == labels.SecondaryOption)
                {
                    if (text == SecondaryValue)
                    {
                        CurrentSource.AutoDetect = true;
                    }
                    else
                    {
                        CurrentSource.AutoDetect = false;
                    }
                }
                else if (listViewItem.Text == labels.AdjustB)
                {
                    if (text == placeholderText)
                    {
                        CurrentSource.PeakLevel = -11;
                    }
                    else
                    {
                        CurrentSource.PeakLevel = Convert.ToInt32(text);
                    }
                }
                else if (listViewItem.Text == labels.Customized)
                {
                    if (text == DefaultValue)
                    {
                        CurrentSource.Normalize = false;
                    }
                    else
                    {
                        CurrentSource.Normalize = true;
                    }
                }
                else if (listViewItem.Text == labels.Toggles)
                {
                    this.ParseToggles(text, out CurrentSource.ShowOverlay, out CurrentSource.ShowCursor);
                }
                else if (listViewItem.Text == labels.AdaptiveQuant)
                {
                    if (text == kinds2.First)
                    {
                        CurrentSource.Kind = KindCode.First;
                    }
                    else if (text == kinds2.Second)
                    {
                        CurrentSource.Kind = KindCode.Second;
                    }
                    else if (text == kinds2.Third)
                    {
                        CurrentSource.Kind = KindCode.Third;
                    }
                    else
                    {
                        CurrentSource.Kind = KindCode.None;
                    }
                }
                else if (listViewItem.Text == labels.AspectRatio)
                {
                    // The same row is read as a range or as a pair, depending on the radio button.
                    // PopulateSettingsList forces pair mode for the Custom kind.
                    if (ModeOnRadio.Checked)
                    {
                        this.ParseRange(text, out CurrentSource.FrameWidth, out CurrentSource.FrameHeight);
                    }
                    else
                    {
                        this.ParsePair(text, out CurrentSource.AspectX, out CurrentSource.AspectY);
                    }
                }
                else if (listViewItem.Text == labels.Mode)
                {
                    // Text that matches no known mode leaves Mode at its reset value.
                    if (text == placeholderText)
                    {
                        CurrentSource.Profile = ModeCode.None;
                    }
                    else if (text == modes.First)
                    {
                        CurrentSource.Profile = ModeCode.First;
                    }
                    else if (text == modes.Second)
                    {
                        CurrentSource.Profile = ModeCode.Second;
                    }
                    else if (text == modes.Third)
                    {
                        CurrentSource.Profile = ModeCode.Third;
                    }
                    else if (text == modes.Fourth)
                    {
                        CurrentSource.Profile = ModeCode.Fourth;
                    }
                }
                else if (listViewItem.Text == labels.FlagA)
                {
                    // The flag rows only add bits. Flags starts cleared because of the reset, so
                    // repeated calls do not carry stale bits forward. FlagC is inverted: the
                    // default text sets the NoOptionC bit.
                    if (text == SecondaryValue)
                    {
                        CurrentSource.Preset |= PresetCode.OptionA;
                    }
                }
                else if (listViewItem.Text == labels.FlagB)
                {
                    if (text == SecondaryValue)
                    {
                        CurrentSource.Preset |= PresetCode.OptionB;
                    }
                }
                else if (listViewItem.Text == labels.FlagC)
                {
                    if (text == DefaultValue)
                    {
                        CurrentSource.Preset |= PresetCode.NoOptionC;
                    }
                }
                else if (listViewItem.Text == labels.Profile)
                {
                    // The profile numbers depend on the Kind family. Unrecognised text falls back
                    // to the lowest value for that family (66 or 1).
                    switch (CurrentSource.Encoder)
                    {
                        case SourceKind.Default:
                        case SourceKind.Amd:
                        case SourceKind.Intel:
                        case SourceKind.Software:
                        case SourceKind.Nvidia:
                        case SourceKind.SystemPrimary:
                            if (text == ByteText.Decode(new byte[] { 124, 96, 33, 35, 60, 39, 96, 10, 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 13 }))
                            {
                                CurrentSource.DeviceIndex = 100;
                            }
                            else if (text == ByteText.Decode(new byte[] { 124, 34, 13, 35, 63, 40, 62, 10, 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 13 }))
                            {
                                CurrentSource.DeviceIndex = 77;
                            }
                            else
                            {
                                CurrentSource.DeviceIndex = 66;
                            }
                            break;
                        case SourceKind.AmdAlt:
                        case SourceKind.IntelAlt:
                        case SourceKind.SoftwareAlt:
                        case SourceKind.NvidiaAlt:
                        case SourceKind.SystemSecondary:
                            if (text == ByteText.Decode(new byte[] { 124, 34, 13, 35, 63, 40, 62, 10, 95, 93, 37, 91, 10, 33, 92, 63, 59, 42, 32, 95, 63, 40, 92, 94, 10 }))
                            {
                                CurrentSource.DeviceIndex = 2;
                            }
                            else
                            {
                                CurrentSource.DeviceIndex = 1;
                            }
                            break;
                        case SourceKind.SoftwareLegacy:
                            if (text == ByteText.Decode(new byte[] { 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 63, 10, 58, 13 }))
                            {
                                CurrentSource.DeviceIndex = 2;
                            }
                            else
                            {
                                CurrentSource.DeviceIndex = 1;
                            }
                            break;
                    }
                }
                else if (listViewItem.Text == labels.Preset)
                {
                    // Preset codes differ per family, so the same display text maps to a different
                    // number in each. For example, one text gives 10 in the Standard family and 30
                    // in the Advanced family. Unrecognised text stores -1.
                    switch (CurrentSource.Encoder)
                    {
                        case SourceKind.Default:
                        case SourceKind.Amd:
                        case SourceKind.Intel:
                        case SourceKind.Software:
                        case SourceKind.Nvidia:
                        case SourceKind.SystemPrimary:
                            if (text == ByteText.Decode(new byte[] { 95, 93, 36, 92, 10 }))
                            {
                                CurrentSource.DisplayIndex = 10;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 93, 36, 92, 91 }))
                            {
                                CurrentSource.DisplayIndex = 11;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 93, 36, 92, 93 }))
                            {
                                CurrentSource.DisplayIndex = 12;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 93, 36, 92, 95 }))
                            {
                                CurrentSource.DisplayIndex = 13;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 9, 36, 92, 10 }))
                            {
                                CurrentSource.DisplayIndex = 20;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 9, 36, 92, 91 }))
                            {
                                CurrentSource.DisplayIndex = 21;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 9, 36, 92, 93 }))
                            {
                                CurrentSource.DisplayIndex = 22;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 58, 36, 92, 10 }))
                            {
                                CurrentSource.DisplayIndex = 30;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 58, 36, 92, 91 }))
                            {
                                CurrentSource.DisplayIndex = 31;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 58, 36, 92, 93 }))
                            {
                                CurrentSource.DisplayIndex = 32;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 13, 36, 92, 10 }))
                            {
                                CurrentSource.DisplayIndex = 40;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 13, 36, 92, 91 }))
                            {
                                CurrentSource.DisplayIndex = 41;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 13, 36, 92, 93 }))
                            {
                                CurrentSource.DisplayIndex = 42;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 33, 36, 92, 10 }))
                            {
                                CurrentSource.DisplayIndex = 50;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 33, 36, 92, 91 }))
                            {
                                CurrentSource.DisplayIndex = 51;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 33, 36, 92, 93 }))
                            {
                                CurrentSource.DisplayIndex = 52;
                            }
                            else
                            {
                                CurrentSource.DisplayIndex = -1;
                            }
                            break;
                        case SourceKind.AmdAlt:
                        case SourceKind.IntelAlt:
                        case SourceKind.SoftwareAlt:
                        case SourceKind.NvidiaAlt:
                        case SourceKind.SystemSecondary:
                            if (text == ByteText.Decode(new byte[] { 95, 93, 36, 92, 10 }))
                            {
                                CurrentSource.DisplayIndex = 30;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 9, 36, 92, 10 }))
                            {
                                CurrentSource.DisplayIndex = 60;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 9, 36, 92, 91 }))
                            {
                                CurrentSource.DisplayIndex = 63;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 58, 36, 92, 10 }))
                            {
                                CurrentSource.DisplayIndex = 90;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 58, 36, 92, 91 }))
                            {
                                CurrentSource.DisplayIndex = 93;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 13, 36, 92, 10 }))
                            {
                                CurrentSource.DisplayIndex = 120;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 13, 36, 92, 91 }))
                            {
                                CurrentSource.DisplayIndex = 123;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 33, 36, 92, 10 }))
                            {
                                CurrentSource.DisplayIndex = 150;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 33, 36, 92, 91 }))
                            {
                                CurrentSource.DisplayIndex = 153;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 33, 36, 92, 93 }))
                            {
                                CurrentSource.DisplayIndex = 156;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 37, 36, 92, 10 }))
                            {
                                CurrentSource.DisplayIndex = 180;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 37, 36, 92, 91 }))
                            {
                                CurrentSource.DisplayIndex = 183;
                            }
                            else if (text == ByteText.Decode(new byte[] { 95, 37, 36, 92, 93 }))
                            {
                                CurrentSource.DisplayIndex = 186;
                            }
                            else
                            {
                                CurrentSource.DisplayIndex = -1;
                            }
                            break;
                        default:
                            // For a kind outside both families, the rest of this row is skipped
                            // and Preset keeps its reset value.
                            continue;
                    }
                }
                else if (listViewItem.Text == labels.ExtraOption)
                {
                    if (text == SecondaryValue)
                    {
                        CurrentSource.AllowFallback = true;
                    }
                    else
                    {
                        CurrentSource.AllowFallback = false;
                    }
                }
            }
            // After reading the rows, every non-Custom kind forces Style to its family. This
            // replaces any Style read from the Type row. Only Custom keeps the user's Type choice.
            if (CurrentSource.Encoder != SourceKind.Default)
            {
                SourceKind kind = CurrentSource.Encoder;
                // This comparison relies on the enum order: every kind up to StandardBase belongs
                // to family A.
                if (kind <= SourceKind.Nvidia || kind == SourceKind.SystemPrimary)
                {
                    CurrentSource.Style = EditorStyle.Standard;
                    return;
                }
                switch (kind)
                {
                    case SourceKind.AmdAlt:
                    case SourceKind.IntelAlt:
                    case SourceKind.SoftwareAlt:
                    case SourceKind.NvidiaAlt:
                    case SourceKind.SystemSecondary:
                        CurrentSource.Style = EditorStyle.Wide;
                        return;
                    case SourceKind.SoftwareLegacy:
                        CurrentSource.Style = EditorStyle.WideHdr;
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds CurrentModules from the check boxes, the selected target and the rows of
        /// itemList. ResetDefaults clears it first, so only what is set here survives.
        /// </summary>
        private void CollectOutputSettings()
        {
            string text = "";
            CaptureContext detailRecord = default(CaptureContext);
            FileDetails fileDetails = default(FileDetails);
            ConfigSnapshot configSnapshot = default(ConfigSnapshot);
            FrameSettings frameSettings = default(FrameSettings);
            ExtraData extraData = default(ExtraData);
            SettingsFile.ResetDefaults(ref detailRecord, ref CurrentModules, ref fileDetails, ref configSnapshot, ref frameSettings, ref extraData);
            // A disabled check box contributes nothing, even if it is left checked.
            if (OptionCheck7.Enabled && OptionCheck7.Checked)
            {
                CurrentModules.Lock |= LockState.Option7;
            }
            if (OptionCheck6.Enabled && OptionCheck6.Checked)
            {
                CurrentModules.Lock |= LockState.Option6;
            }
            if (OptionCheck5.Enabled && OptionCheck5.Checked)
            {
                CurrentModules.Lock |= LockState.Option5;
            }
            if (OptionCheck4.Enabled && OptionCheck4.Checked)
            {
                CurrentModules.Lock |= LockState.Option4;
            }
            if (OptionCheck3.Enabled && OptionCheck3.Checked)
            {
                CurrentModules.Lock |= LockState.Option3;
            }
            if (OptionCheck2.Enabled && OptionCheck2.Checked)
            {
                CurrentModules.Lock |= LockState.Option2;
            }
            if (OptionCheck1.Enabled && OptionCheck1.Checked)
            {
                CurrentModules.Lock |= LockState.Option1;
            }
            TargetKind targetKind = this.GetSelectedKind();
            // A target that needs an external file is accepted only when PathBox names an existing
            // file. Otherwise Target keeps its reset value.
            if (targetKind == TargetKind.CustomFirst)
            {
                if (System.IO.File.Exists(PathBox.Text))
                {
                    CurrentModules.Kind = TargetKind.CustomFirst;
                    CurrentModules.EncoderName = PathBox.Text;
                }
            }
            else if (targetKind == TargetKind.Input2)
            {
                // Built-in targets need no path when DeviceProfile reports them as available. If
                // they are not available, they fall back to an existing file in PathBox.
                if (DeviceProfile.IsInitialized)
                {
                    CurrentModules.Kind = TargetKind.Input2;
                }
                else if (System.IO.File.Exists(PathBox.Text))
                {
                    CurrentModules.Kind = TargetKind.Input2;
                    CurrentModules.InputName = PathBox.Text;
                }
            }
            else if (targetKind == TargetKind.Input3)
            {
                if (DeviceProfile.IsLoaded)
                {
                    CurrentModules.Kind = TargetKind.Input3;
                }
                else if (System.IO.File.Exists(PathBox.Text))
                {
                    CurrentModules.Kind = TargetKind.Input3;
                    CurrentModules.OutputName = PathBox.Text;
                }
            }
            else if (targetKind == TargetKind.CustomSecond)
            {
                if (System.IO.File.Exists(PathBox.Text))
                {
                    CurrentModules.Kind = TargetKind.CustomSecond;
                    CurrentModules.QualityName = PathBox.Text;
                }
            }
            else if (targetKind == TargetKind.CustomThird)
            {
                if (System.IO.File.Exists(PathBox.Text))
                {
                    CurrentModules.Kind = TargetKind.CustomThird;
                    CurrentModules.ModeName = PathBox.Text;
                }
            }
            else
            {
                CurrentModules.Kind = targetKind;
            }
            foreach (ListViewItem listViewItem in itemList.Items)
            {
                text = listViewItem.SubItems[1].Text;
                // The Profile and Channel rows apply only to the matching custom target. For any
                // other target they are ignored.
                if (listViewItem.Text == labels.Profile)
                {
                    if (CurrentModules.Kind == TargetKind.CustomSecond)
                    {
                        if (text == ByteText.Decode(new byte[] { 124, 62, 96, 63, 39, 13, 125, 96, 9, 58 }))
                        {
                            CurrentModules.Quality = QualityLevel.Low;
                        }
                        else if (text == ByteText.Decode(new byte[] { 124, 96, 91, 63, 39, 13, 125, 96, 9, 58 }))
                        {
                            CurrentModules.Quality = QualityLevel.Medium;
                        }
                        else if (text == ByteText.Decode(new byte[] { 124, 96, 91, 63, 39, 13, 125, 96, 9, 58, 13, 123, 58, 58, 13 }))
                        {
                            CurrentModules.Quality = QualityLevel.High;
                        }
                    }
                }
                else if (listViewItem.Text == labels.RateControl)
                {
                    if (CurrentModules.Kind == TargetKind.CustomFirst)
                    {
                        if (text == ByteText.Decode(new byte[] { 125, 38, 96, 94, 93 }))
                        {
                            CurrentModules.Encoding = EncodingKind.Default;
                        }
                        else if (text == ByteText.Decode(new byte[] { 9, 59, 126, 93, 93, 33, 13 }))
                        {
                            CurrentModules.Encoding = EncodingKind.First;
                        }
                        else if (text == ByteText.Decode(new byte[] { 9, 59, 96, 94, 93 }))
                        {
                            CurrentModules.Encoding = EncodingKind.Second;
                        }
                    }
                    else if (CurrentModules.Kind == TargetKind.CustomSecond)
                    {
                        if (text == ByteText.Decode(new byte[] { 125, 38, 96, 94, 93 }))
                        {
                            CurrentModules.Mode = ModeKind.Default;
                        }
                        else if (text == ByteText.Decode(new byte[] { 9, 94, 96, 94, 93 }))
                        {
                            CurrentModules.Mode = ModeKind.First;
                        }
                        else if (text == ByteText.Decode(new byte[] { 9, 59, 96, 94, 93 }))
                        {
                            CurrentModules.Mode = ModeKind.Second;
                        }
                    }
                }
                else if (listViewItem.Text == rowLabels.Channels)
                {
                    if (text == placeholderText)
                    {
                        CurrentModules.Channels = AudioChannelKind.Auto;
                    }
                    else if (text == choiceLabels.Mono)
                    {
                        CurrentModules.Channels = AudioChannelKind.Mono;
                    }
                    else if (text == choiceLabels.Stereo)
                    {
                        CurrentModules.Channels = AudioChannelKind.Stereo;
                    }
                }
                else if (listViewItem.Text == rowLabels.SampleRate)
                {
                    if (text == placeholderText)
                    {
                        CurrentModules.SampleRate = SampleRateKind.Auto;
                    }
                    else if (text == ByteText.Decode(new byte[] { 95, 9, 39, 92, 10, 58, 96, 13, 93, 96, 93, 123, 33 }))
                    {
                        CurrentModules.SampleRate = SampleRateKind.Rate24000;
                    }
                    else if (text == ByteText.Decode(new byte[] { 95, 58, 38, 92, 10, 58, 96, 13, 93, 96, 93, 123, 33 }))
                    {
                        CurrentModules.SampleRate = SampleRateKind.Rate32000;
                    }
                    else if (text == ByteText.Decode(new byte[] { 95, 13, 39, 92, 91, 58, 96, 13, 93, 96, 93, 123, 33 }))
                    {
                        CurrentModules.SampleRate = SampleRateKind.Rate44100;
                    }
                    else if (text == ByteText.Decode(new byte[] { 95, 13, 41, 92, 10, 58, 96, 13, 93, 96, 93, 123, 33 }))
                    {
                        CurrentModules.SampleRate = SampleRateKind.Rate48000;
                    }
                }
                else if (listViewItem.Text == rowLabels.Bitrate)
                {
                    // Built-in targets always store a bitrate of 0, whatever the row says.
                    if (CurrentModules.Kind == TargetKind.Input2 || CurrentModules.Kind == TargetKind.Input3)
                    {
                        CurrentModules.Bitrate = 0u;
                    }
                    else if (text == placeholderText)
                    {
                        CurrentModules.Bitrate = 0u;
                    }
                    else
                    {
                        // Kilo units are scaled to units, for example 128 becomes 128000. The
                        // product is uint arithmetic.
                        CurrentModules.Bitrate = this.ParseLeadingNumber(text) * 1000u;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the override, runtime and device choices into CurrentData. Unchecked sections are
        /// reset to their defaults.
        /// </summary>
        private void SaveProfileSelections()
        {
            if (captureCheck.Checked)
            {
                CurrentData.Config.Enabled = true;
            }
            else
            {
                CurrentData.Config = default(AppConfig);
                CurrentData.Config.ProfileName = "";
                SettingsFile.SetDefaultTuning(ref CurrentData.Config.Filter);
                SettingsFile.ResetTuningOffsets(ref CurrentData.Config.Offsets);
            }
            if (!groupCheck.Checked)
            {
                CurrentData.Runtime = default(RuntimeState);
            }
            // The device path is saved before the record is cleared, because it is the only field
            // that carries over. Device overrides are enabled only when the box is checked and a
            // path already exists.
            string devicePath = CurrentData.Overrides.Name;
            CurrentData.Overrides = default(DeviceOverrides);
            if (customCheck.Checked && devicePath != "")
            {
                CurrentData.Overrides.Enabled = true;
                switch (layoutCombo.SelectedIndex)
                {
                    case 0:
                        CurrentData.Overrides.Flags = RenderFlags.Standard;
                        break;
                    case 1:
                        CurrentData.Overrides.Flags = RenderFlags.Stretch;
                        break;
                    case 2:
                        CurrentData.Overrides.Flags = RenderFlags.Padding;
                        break;
                }
                // This assumes the combo item order matches the ChannelLayout values.
                CurrentData.Overrides.Layout = (ChannelLayout)channelCombo.SelectedIndex;
                CurrentData.Overrides.Name = devicePath;
                return;
            }
            // This is reached when overrides are off or there is no path. It leaves a disabled
            // record with standard rendering.
            CurrentData.Overrides.Flags = RenderFlags.Standard;
            CurrentData.Overrides.Name = "";
        }

        /// <summary>
        /// Splits text such as "a&lt;sep&gt;b" into two positive integers. Any failure, a missing
        /// or leading separator, or a zero on either side leaves both outputs at 0. Two separator
        /// spellings are tried, and the text is compared in lower case.
        /// </summary>
        private void ParseRatioPair(string text, out uint first, out uint second)
        {
            first = 0u;
            second = 0u;
            int num = text.ToLower().IndexOf(ByteText.Decode(new byte[] { 61, 10 }));
            if (num < 0)
            {
                num = text.ToLower().IndexOf(ByteText.Decode(new byte[] { 94, 9 }));
            }
            try
            {
                // A separator at index 0 means there is no left number, so it is treated as no
                // match.
                if (num > 0)
                {
                    first = Convert.ToUInt32(text.Substring(0, num));
                    second = Convert.ToUInt32(text.Substring(num + 1));
                    if (first == 0u || second == 0u)
                    {
                        first = 0u;
                        second = 0u;
                    }
                }
            }
            catch
            {
                first = 0u;
                second = 0u;
            }
        }

        /// <summary>
        /// Copies the selected filter entries into CurrentLayout. It does nothing when the filter
        /// tab is not shown.
        /// </summary>
        private void ApplyProfileChoices()
        {
            if (!MainTabs.TabPages.Contains(filterTab))
            {
                return;
            }
            // Combo index 0 means none, so entry i maps to rule list index i-1. The rule list used
            // depends on whether 64-bit is selected, so the combos must have been filled from that
            // same list.
            if (sourceCombo.SelectedIndex <= 0)
            {
                CurrentLayout.PrimaryDevice.Name = "";
                CurrentLayout.PrimaryDevice.Id = Guid.Empty;
                CurrentLayout.PrimaryDevice.Path = "";
            }
            else if (this.Is64BitSelected())
            {
                CurrentLayout.PrimaryDevice.Name = DeviceProfile.PreferredRules[sourceCombo.SelectedIndex - 1].Name;
                CurrentLayout.PrimaryDevice.Id = DeviceProfile.PreferredRules[sourceCombo.SelectedIndex - 1].Id;
                CurrentLayout.PrimaryDevice.Path = DeviceProfile.PreferredRules[sourceCombo.SelectedIndex - 1].Path;
            }
            else
            {
                CurrentLayout.PrimaryDevice.Name = DeviceProfile.PrimaryRules[sourceCombo.SelectedIndex - 1].Name;
                CurrentLayout.PrimaryDevice.Id = DeviceProfile.PrimaryRules[sourceCombo.SelectedIndex - 1].Id;
                CurrentLayout.PrimaryDevice.Path = DeviceProfile.PrimaryRules[sourceCombo.SelectedIndex - 1].Path;
            }
            CurrentLayout.UseDefault = sourceCheck.Checked;
            if (modeCombo.SelectedIndex <= 0)
            {
                CurrentLayout.SecondaryDevice.Name = "";
                CurrentLayout.SecondaryDevice.Id = Guid.Empty;
                CurrentLayout.SecondaryDevice.Path = "";
            }
            else if (this.Is64BitSelected())
            {
                CurrentLayout.SecondaryDevice.Name = DeviceProfile.DeferredRules[modeCombo.SelectedIndex - 1].Name;
                CurrentLayout.SecondaryDevice.Id = DeviceProfile.DeferredRules[modeCombo.SelectedIndex - 1].Id;
                CurrentLayout.SecondaryDevice.Path = DeviceProfile.DeferredRules[modeCombo.SelectedIndex - 1].Path;
            }
            else
            {
                CurrentLayout.SecondaryDevice.Name = DeviceProfile.SecondaryRules[modeCombo.SelectedIndex - 1].Name;
                CurrentLayout.SecondaryDevice.Id = DeviceProfile.SecondaryRules[modeCombo.SelectedIndex - 1].Id;
                CurrentLayout.SecondaryDevice.Path = DeviceProfile.SecondaryRules[modeCombo.SelectedIndex - 1].Path;
            }
            if (destCombo.SelectedIndex <= 0)
            {
                CurrentLayout.OutputDevice.Name = "";
                CurrentLayout.OutputDevice.Id = Guid.Empty;
                CurrentLayout.OutputDevice.Path = "";
                return;
            }
            if (this.Is64BitSelected())
            {
                CurrentLayout.OutputDevice.Name = DeviceProfile.RetiredRules[destCombo.SelectedIndex - 1].Name;
                CurrentLayout.OutputDevice.Id = DeviceProfile.RetiredRules[destCombo.SelectedIndex - 1].Id;
                CurrentLayout.OutputDevice.Path = DeviceProfile.RetiredRules[destCombo.SelectedIndex - 1].Path;
                return;
            }
            CurrentLayout.OutputDevice.Name = DeviceProfile.TertiaryRules[destCombo.SelectedIndex - 1].Name;
            CurrentLayout.OutputDevice.Id = DeviceProfile.TertiaryRules[destCombo.SelectedIndex - 1].Id;
            CurrentLayout.OutputDevice.Path = DeviceProfile.TertiaryRules[destCombo.SelectedIndex - 1].Path;
        }

        /// <summary>
        /// Picks the pixel format or external file for the current source. For the Custom kind the
        /// format follows Style alone, and any unlisted style falls back to Automatic.
        /// </summary>
        private void ResolveOutputTarget()
        {
            if (CurrentSource.Encoder == SourceKind.Default)
            {
                switch (CurrentSource.Style)
                {
                    case EditorStyle.Basic:
                        CurrentOptions.Format = PixelFormat.Native;
                        return;
                    case EditorStyle.BasicAlt:
                        CurrentOptions.Format = PixelFormat.Gray;
                        return;
                    case EditorStyle.Standard:
                        CurrentOptions.Format = PixelFormat.Native;
                        return;
                    case EditorStyle.StandardPlus:
                        CurrentOptions.Format = PixelFormat.Planar;
                        return;
                    case EditorStyle.StandardPro:
                        CurrentOptions.Format = PixelFormat.PlanarHigh;
                        return;
                    case EditorStyle.Legacy:
                        CurrentOptions.Format = PixelFormat.Legacy;
                        return;
                    case EditorStyle.Extended:
                        CurrentOptions.Format = PixelFormat.Automatic;
                        return;
                    case EditorStyle.ExtendedPlus:
                        CurrentOptions.Format = PixelFormat.Packed;
                        return;
                    case EditorStyle.ExtendedPro:
                        CurrentOptions.Format = PixelFormat.PackedHigh;
                        return;
                    case EditorStyle.Advanced:
                    case EditorStyle.AdvancedPlus:
                    case EditorStyle.AdvancedPro:
                        CurrentOptions.Format = PixelFormat.PlanarWide;
                        return;
                    case EditorStyle.SpecialPlus:
                        CurrentOptions.Format = PixelFormat.Packed;
                        return;
                    case EditorStyle.SpecialPro:
                        CurrentOptions.Format = PixelFormat.PackedHigh;
                        return;
                    default:
                        CurrentOptions.Format = PixelFormat.Automatic;
                        return;
                }
            }
            else if (CurrentSource.Encoder == SourceKind.SoftwareLegacy)
            {
                // For the Simple kind, nothing changes unless the path exists.
                if (System.IO.File.Exists(pathTextBox.Text))
                {
                    CurrentOptions.Format = PixelFormat.CustomThird;
                    CurrentOptions.Suffix = pathTextBox.Text;
                    CurrentOptions.Enabled = optionCheck.Checked;
                    return;
                }
            }
            else
            {
                // Category indexes 1 to 3 select a custom file, and each is honoured only when the
                // file exists. Otherwise the format falls back to Automatic.
                if (CategoryCombo.SelectedIndex == 1 && System.IO.File.Exists(pathTextBox.Text))
                {
                    CurrentOptions.Format = PixelFormat.CustomFirst;
                    CurrentOptions.Folder = pathTextBox.Text;
                    CurrentOptions.Enabled = optionCheck.Checked;
                }
                else if (CategoryCombo.SelectedIndex == 2 && System.IO.File.Exists(pathTextBox.Text))
                {
                    CurrentOptions.Format = PixelFormat.CustomSecond;
                    CurrentOptions.Prefix = pathTextBox.Text;
                    CurrentOptions.Enabled = optionCheck.Checked;
                }
                else if (CategoryCombo.SelectedIndex == 3 && System.IO.File.Exists(pathTextBox.Text))
                {
                    CurrentOptions.Format = PixelFormat.CustomThird;
                    CurrentOptions.Suffix = pathTextBox.Text;
                    CurrentOptions.Enabled = optionCheck.Checked;
                }
                else
                {
                    CurrentOptions.Format = PixelFormat.Automatic;
                }
                // The extra option applies only at exactly the Medium OS level. The secondary mode
                // applies at SemiBold or above. Both need Automatic format and are otherwise
                // reset.
                if (DeviceProfile.OsLevel == FontWeight.Level2 && CurrentOptions.Format == PixelFormat.Automatic)
                {
                    CurrentOptions.Preview = extraCheck.Checked;
                }
                else
                {
                    CurrentOptions.Preview = false;
                }
                if (DeviceProfile.OsLevel >= FontWeight.Level3 && CurrentOptions.Format == PixelFormat.Automatic)
                {
                    CurrentOptions.Index = modeCombo2.SelectedIndex;
                    return;
                }
                CurrentOptions.Index = 0;
            }
        }

        private void ApplyProcessorOptions()
        {
            // 64-bit is honoured only when the process itself is 64-bit, which means IntPtr.Size
            // is 8.
            if (x64Radio2.Checked && IntPtr.Size == 8)
            {
                CurrentExtras.UseNativeHelper = true;
            }
            else
            {
                CurrentExtras.UseNativeHelper = false;
            }
            CurrentExtras.DepthIndex = depthCombo.SelectedIndex;
        }

        /// <summary>
        /// Refills ResultList for the given kind. Custom gets the fixed row set built here, and the
        /// other kinds are filled by PopulateDetails. Row captions must match the labels that
        /// ReadListItemsIntoSettings compares against.
        /// </summary>
        private void PopulateSettingsList(SourceKind kind)
        {
            PrimaryCombo.Visible = false;
            ValueBox.Visible = false;
            // BeginUpdate and EndUpdate wrap the refill so the list redraws once.
            ResultList.BeginUpdate();
            ResultList.Items.Clear();
            ResultList.Items.Add(new ListViewItem(new string[]
			{
				labels.Encoder,
				this.GetKindName(kind),
				""
			}));
            if (kind != SourceKind.Default)
            {
                this.PopulateDetails(kind);
            }
            else
            {
                ResultList.Items.Add(new ListViewItem(new string[]
				{
					labels.Format,
					this.GetTypeLabel(CurrentSource.Style),
					""
				}));
                ResultList.Items.Add(new ListViewItem(new string[]
				{
					labels.Slot,
					this.GetSlotText(CurrentSource.Channels),
					""
				}));
                if (CurrentSource.Channels == AudioChannels.None)
                {
                    ResultList.Items.Add(new ListViewItem(new string[]
					{
						labels.Level,
						ByteText.Decode(new byte[] { 94, 33 }),
						""
					}));
                }
                else
                {
                    ResultList.Items.Add(new ListViewItem(new string[]
					{
						labels.Level,
						this.GetLevelText(CurrentSource.Level),
						""
					}));
                }
                ResultList.Items.Add(new ListViewItem(new string[]
				{
					labels.RateControl,
					this.GetStatusText(CurrentSource.RateMode),
					""
				}));
                ResultList.Items.Add(new ListViewItem(new string[]
				{
					labels.Bitrate,
					this.FormatDuration(CurrentSource.Bitrate),
					""
				}));
                ResultList.Items.Add(new ListViewItem(new string[]
				{
					labels.MaxBitrate,
					this.FormatNextDuration(CurrentSource.PeakBitrate),
					""
				}));
                ResultList.Items.Add(new ListViewItem(new string[]
				{
					labels.Severity,
					CurrentSource.Usage.ToString(),
					""
				}));
                ResultList.Items.Add(new ListViewItem(new string[]
				{
					labels.KeyInterval,
					this.FormatCount(CurrentSource.KeyFrameInterval),
					""
				}));
                ResultList.Items.Add(new ListViewItem(new string[]
				{
					labels.Reference,
					CurrentSource.GopLength.ToString(),
					""
				}));
                // The Custom kind shows the Pair row in pair mode only, so range mode is turned
                // off and locked.
                ModeOnRadio.Checked = false;
                ModeOnRadio.Enabled = false;
                ModeOffRadio.Checked = true;
                ResultList.Items.Add(new ListViewItem(new string[]
				{
					labels.AspectRatio,
					this.FormatPair(true, CurrentSource.AspectX, CurrentSource.AspectY),
					""
				}));
                ResultList.Items.Add(new ListViewItem(new string[]
				{
					labels.Mode,
					this.GetModeText(CurrentSource.Profile),
					""
				}));
                if ((CurrentSource.Preset & PresetCode.OptionA) == PresetCode.OptionA)
                {
                    ResultList.Items.Add(new ListViewItem(new string[]
					{
						labels.FlagA,
						this.ToYesNo(true),
						""
					}));
                }
                else
                {
                    ResultList.Items.Add(new ListViewItem(new string[]
					{
						labels.FlagA,
						this.ToYesNo(false),
						""
					}));
                }
                if ((CurrentSource.Preset & PresetCode.OptionB) == PresetCode.OptionB)
                {
                    ResultList.Items.Add(new ListViewItem(new string[]
					{
						labels.FlagB,
						this.ToYesNo(true),
						""
					}));
                }
                else
                {
                    ResultList.Items.Add(new ListViewItem(new string[]
					{
						labels.FlagB,
						this.ToYesNo(false),
						""
					}));
                }
                // FlagC is shown inverted because the stored bit means the option is off.
                if ((CurrentSource.Preset & PresetCode.NoOptionC) == PresetCode.NoOptionC)
                {
                    ResultList.Items.Add(new ListViewItem(new string[]
					{
						labels.FlagC,
						this.ToYesNo(false),
						""
					}));
                }
                else
                {
                    ResultList.Items.Add(new ListViewItem(new string[]
					{
						labels.FlagC,
						this.ToYesNo(true),
						""
					}));
                }
            }
            ResultList.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            ResultList.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
            // The editors overlay column 1, so they take its width after it is resized.
            PrimaryCombo.Width = ResultList.Columns[1].Width;
            ValueBox.Width = ResultList.Columns[1].Width;
            ResultList.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.HeaderSize);
            ResultList.EndUpdate();
            this.RebuildTypeOptions();
            if (kind == SourceKind.Default)
            {
                OptionsGroup.Enabled = false;
                return;
            }
            // Simple offers only one category, the fourth name. The combo is rebuilt only when its
            // item count is wrong, to keep the user's selection.
            if (kind == SourceKind.SoftwareLegacy)
            {
                if (CategoryCombo.Items.Count != 1)
                {
                    CategoryCombo.Items.Clear();
                    CategoryCombo.Items.Add(CategoryNames[3]);
                    CategoryCombo.SelectedIndex = 0;
                    CategoryCombo.Enabled = false;
                    return;
                }
            }
            else
            {
                OptionsGroup.Enabled = true;
                if (CategoryCombo.Items.Count != 4)
                {
                    CategoryCombo.Items.Clear();
                    for (int i = 0; i <= 3; i++)
                    {
                        CategoryCombo.Items.Add(CategoryNames[i]);
                    }
                    CategoryCombo.SelectedIndex = 0;
                    CategoryCombo.Enabled = true;
                }
            }
        }
    }
}
