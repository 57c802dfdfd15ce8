using System.ComponentModel;
using System.Windows.Forms;
namespace App
{
	public partial class OptionsForm : Form
	{
		/// <summary>
		/// Fills ResultList with one row per encoding detail of the current preset. Rows are only
		/// appended, never cleared here, so the row order is the order of the steps below and any
		/// reordering changes what the user sees.
		/// </summary>
		private void PopulateDetails(SourceKind kind)
		{
			ExtendedPropertyFlags itemFlags;
			PropertyFlags extraFlags;
			// Both masks come from DeviceProfile by the same kind grouping; a kind outside every
			// group leaves them at zero, so only the unconditional rows are added.
			itemFlags = this.ReadItemFlags(kind);
			extraFlags = this.ReadExtraFlags(kind);
			// The first row's value depends on the kind: adapter kinds show Adapter.Description, the combined
			// kinds show the placeholder, and the three software kinds get no
			// row at all.
			switch (kind)
			{
				case SourceKind.Amd:
				case SourceKind.Intel:
				case SourceKind.Nvidia:
				case SourceKind.AmdAlt:
				case SourceKind.IntelAlt:
				case SourceKind.NvidiaAlt:
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Device, this.CurrentSource.Adapter.Description, "" }));
					break;
				case SourceKind.SystemPrimary:
				case SourceKind.SystemSecondary:
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Device, this.placeholderText, "" }));
					break;
			}
			if ((itemFlags & ExtendedPropertyFlags.Property02) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Limit, this.FormatCount(this.CurrentSource.FrameRate), "" }));
			}
			if ((itemFlags & ExtendedPropertyFlags.Property01) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.RateControl, this.GetStatusText(this.CurrentSource.RateMode), "" }));
			}
			// When RateMode is Dynamic the adjust row shows the fixed text from StringDecoder instead
			// of Shade; only Amd uses FormatToggleState, every other kind uses FormatToggleMode.
			if ((itemFlags & ExtendedPropertyFlags.Property03) != 0)
			{
				if (this.CurrentSource.RateMode == ChannelMode.Dynamic)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Tier, StringDecoder.lot(new byte[] { 94, 33 }), "" }));
				}
				else if (kind == SourceKind.Amd)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Tier, this.FormatToggleState(this.CurrentSource.Shade), "" }));
				}
				else
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Tier, this.FormatToggleMode(this.CurrentSource.Shade), "" }));
				}
			}
			// Same Dynamic rule as the row above, but the value is Opacity read as a zero/non-zero
			// flag.
			if ((itemFlags & ExtendedPropertyFlags.Property05) != 0)
			{
				if (this.CurrentSource.RateMode == ChannelMode.Dynamic)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Toggle, StringDecoder.lot(new byte[] { 94, 33 }), "" }));
				}
				else
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Toggle, this.FormatZeroFlag(this.CurrentSource.Opacity), "" }));
				}
			}
			// This row is added for every kind, whatever the item flags say.
			this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Bitrate, this.FormatDuration(this.CurrentSource.Bitrate), "" }));
			if ((itemFlags & ExtendedPropertyFlags.Property06) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.MaxBitrate, this.FormatNextDuration(this.CurrentSource.PeakBitrate), "" }));
			}
			// The flag alone is not enough: the row appears only for Amd and AmdAlt.
			if ((itemFlags & ExtendedPropertyFlags.Property07) != 0)
			{
				if (kind == SourceKind.Amd || kind == SourceKind.AmdAlt)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.BufferSize, this.FormatDelay(this.CurrentSource.BufferSize), "" }));
				}
			}
			// AmdAlt shows all three parts of the range; every other kind shows only the first part.
			if ((itemFlags & ExtendedPropertyFlags.Property08) != 0)
			{
				if (kind == SourceKind.AmdAlt)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.MinQuantizer, this.FormatFullRange(this.CurrentSource.MinQp), "" }));
				}
				else
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.MinQuantizer, this.FormatSingleValue(this.CurrentSource.MinQp), "" }));
				}
			}
			if ((itemFlags & ExtendedPropertyFlags.Property10) != 0)
			{
				if (kind == SourceKind.AmdAlt)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.MaxQuantizer, this.FormatFullRange(this.CurrentSource.MaxQp), "" }));
				}
				else
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.MaxQuantizer, this.FormatSingleValue(this.CurrentSource.MaxQp), "" }));
				}
			}
			// Property09, Property04 and Property11 are checked in this order and only the first
			// match adds a row, so a mask with several of them still yields one quantizer row.
			// Property11 uses a different label and reads Quality instead of Qp.
			if ((itemFlags & ExtendedPropertyFlags.Property09) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Quantizer, this.FormatEditableRange(this.CurrentSource.Qp), "" }));
			}
			else if ((itemFlags & ExtendedPropertyFlags.Property04) != 0)
			{
				// Any one of these three feature bits switches Property04 to the three-part range;
				// otherwise only the minimum is shown.
				if ((extraFlags & (PropertyFlags.PackedFirst | PropertyFlags.PackedSecond | PropertyFlags.PackedThird)) != 0)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Quantizer, this.FormatEditableRange(this.CurrentSource.Qp), "" }));
				}
				else
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Quantizer, this.FormatMinValue(this.CurrentSource.Qp), "" }));
				}
			}
			else if ((itemFlags & ExtendedPropertyFlags.Property11) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Quality, this.FormatOffset(this.CurrentSource.Quality), "" }));
			}
			if ((itemFlags & ExtendedPropertyFlags.Property12) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Severity, this.GetSeverityText(this.CurrentSource.Usage), "" }));
			}
			// Added for Amd and AmdAlt regardless of item flags.
			if (kind == SourceKind.Amd || kind == SourceKind.AmdAlt)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Toggles, this.FormatFlagPair(this.CurrentSource.ShowOverlay, this.CurrentSource.ShowCursor), "" }));
			}
			if ((itemFlags & ExtendedPropertyFlags.Property13) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.KeyInterval, this.FormatCount(this.CurrentSource.KeyFrameInterval), "" }));
			}
			if ((itemFlags & ExtendedPropertyFlags.Property14) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Reference, this.CurrentSource.GopLength.ToString(), "" }));
			}
			// These Amd-only rows depend on the Property14 flag and are split so they sit on
			// either side of the Property15 row.
			if (kind == SourceKind.Amd && (itemFlags & ExtendedPropertyFlags.Property14) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.AdjustA, this.FormatOptionalInt(this.CurrentSource.TargetLevel), "" }));
			}
			if ((itemFlags & ExtendedPropertyFlags.Property15) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Index, this.FormatNullableInt(this.CurrentSource.ThreadCount), "" }));
			}
			if (kind == SourceKind.Amd && (itemFlags & ExtendedPropertyFlags.Property14) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Customized, this.ToYesNo(this.CurrentSource.Normalize), "" }));
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.AdjustB, this.FormatOptionalInt(this.CurrentSource.PeakLevel), "" }));
			}
			if ((itemFlags & ExtendedPropertyFlags.Property16) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.SecondaryOption, this.ToYesNo(this.CurrentSource.AutoDetect), "" }));
			}
			if ((itemFlags & ExtendedPropertyFlags.Property17) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.ExtraOption, this.ToYesNo(this.CurrentSource.AllowFallback), "" }));
			}
			// ModeOnRadio is set before FormatPair runs because FormatPair reads
			// ModeOnRadio.Checked to pick its suffix. Moving these assignments after the Add calls
			// would append the text of the previous selection.
			this.ModeOnRadio.Enabled = true;
			// Both AspectX and AspectY must be non-zero to use that pair and select ModeOffRadio; if
			// either is zero the FrameWidth/FrameHeight pair is shown with ModeOnRadio selected.
			if (this.CurrentSource.AspectX != 0u && this.CurrentSource.AspectY != 0u)
			{
				this.ModeOnRadio.Checked = false;
				this.ModeOffRadio.Checked = true;
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.AspectRatio, this.FormatPair(true, this.CurrentSource.AspectX, this.CurrentSource.AspectY), "" }));
			}
			else
			{
				this.ModeOnRadio.Checked = true;
				this.ModeOffRadio.Checked = false;
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.AspectRatio, this.FormatPair(true, this.CurrentSource.FrameWidth, this.CurrentSource.FrameHeight), "" }));
			}
			// DeviceIndex and DisplayIndex are decoded with different tables per kind group;
			// SoftwareLegacy gets only the DeviceIndex row, and kinds not listed get neither.
			switch (kind)
			{
				case SourceKind.Amd:
				case SourceKind.Intel:
				case SourceKind.Software:
				case SourceKind.Nvidia:
				case SourceKind.SystemPrimary:
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Profile, this.GetRecordText(this.CurrentSource.DeviceIndex), "" }));
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Preset, this.GetCodeGroupText(this.CurrentSource.DisplayIndex), "" }));
					break;
				case SourceKind.AmdAlt:
				case SourceKind.IntelAlt:
				case SourceKind.SoftwareAlt:
				case SourceKind.NvidiaAlt:
				case SourceKind.SystemSecondary:
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Profile, this.GetVariantText(this.CurrentSource.DeviceIndex), "" }));
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Preset, this.GetCodeRangeText(this.CurrentSource.DisplayIndex), "" }));
					break;
				case SourceKind.SoftwareLegacy:
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.Profile, this.GetPrefixKindText(this.CurrentSource.DeviceIndex), "" }));
					break;
			}
		}
		/// <summary>
		/// Picks the item mask source by kind; only the adapter kinds pass Adapter to the lookup. Returns
		/// 0 for kinds not listed, such as None.
		/// </summary>
		private ExtendedPropertyFlags ReadItemFlags(SourceKind kind)
		{
			ExtendedPropertyFlags itemFlags;
			itemFlags = 0;
			switch (kind)
			{
				case SourceKind.Amd:
				case SourceKind.Intel:
				case SourceKind.Nvidia:
				case SourceKind.AmdAlt:
				case SourceKind.IntelAlt:
				case SourceKind.NvidiaAlt:
					itemFlags = DeviceProfile.FindPrimaryMask(kind, this.CurrentSource.Adapter);
					break;
				case SourceKind.Software:
				case SourceKind.SoftwareAlt:
				case SourceKind.SoftwareLegacy:
					itemFlags = DeviceProfile.FindMaskByType(kind);
					break;
				case SourceKind.SystemPrimary:
				case SourceKind.SystemSecondary:
					itemFlags = DeviceProfile.CombineMasks(kind);
					break;
			}
			return itemFlags;
		}
		/// <summary>
		/// Mirrors ReadItemFlags with the same kind grouping; both must stay in step or masks and
		/// features would describe different presets.
		/// </summary>
		private PropertyFlags ReadExtraFlags(SourceKind kind)
		{
			PropertyFlags extraFlags;
			extraFlags = 0;
			switch (kind)
			{
				case SourceKind.Amd:
				case SourceKind.Intel:
				case SourceKind.Nvidia:
				case SourceKind.AmdAlt:
				case SourceKind.IntelAlt:
				case SourceKind.NvidiaAlt:
					extraFlags = DeviceProfile.FindPrimaryIndex(kind, this.CurrentSource.Adapter);
					break;
				case SourceKind.Software:
				case SourceKind.SoftwareAlt:
				case SourceKind.SoftwareLegacy:
					extraFlags = DeviceProfile.FindIndexByType(kind);
					break;
				case SourceKind.SystemPrimary:
				case SourceKind.SystemSecondary:
					extraFlags = DeviceProfile.CombineIndexes(kind);
					break;
			}
			return extraFlags;
		}
		/// <summary>
		/// Returns an empty string for kinds without a text, such as None.
		/// </summary>
		private string GetKindName(SourceKind kind)
		{
			switch (kind)
			{
				case SourceKind.Amd:
					return this.kindTexts.PrimaryA;
				case SourceKind.AmdAlt:
					return this.kindTexts.SecondaryA;
				case SourceKind.Intel:
					return this.kindTexts.PrimaryB;
				case SourceKind.IntelAlt:
					return this.kindTexts.SecondaryB;
				case SourceKind.Software:
					return this.kindTexts.TypedA;
				case SourceKind.SoftwareAlt:
					return this.kindTexts.TypedB;
				case SourceKind.SoftwareLegacy:
					return this.kindTexts.TypedWide;
				case SourceKind.Nvidia:
					return this.kindTexts.PrimaryC;
				case SourceKind.NvidiaAlt:
					return this.kindTexts.SecondaryC;
				case SourceKind.SystemPrimary:
					return this.kindTexts.CombinedA;
				case SourceKind.SystemSecondary:
					return this.kindTexts.CombinedB;
			}
			return "";
		}
		/// <summary>
		/// aacA and aacM share one text, as do flacA, flacB, flacC and flacD; any
		/// unlisted value falls through to the final text.
		/// </summary>
		private string GetTypeLabel(EditorStyle kind)
		{
			switch (kind)
			{
				case EditorStyle.packet:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 93 });
				case EditorStyle.frame:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 93, 13, 91, 13, 34, 32, 124, 58, 62, 63, 35, 44, 13, 39, 93, 94, 93 });
				case EditorStyle.mkv:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9 });
				case EditorStyle.mp4:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9, 13, 91, 13, 33, 39, 35, 9, 59, 91, 91, 63 });
				case EditorStyle.avi:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9, 13, 91, 13, 62, 91, 35, 9, 13, 33, 13 });
				case EditorStyle.webm:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 13, 13, 91, 13, 62, 40, 94, 59, 38, 63, 36, 93, 39, 126, 92, 94, 93 });
				case EditorStyle.ogg:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 13, 13, 91, 13, 13, 125, 35, 124, 93, 33, 13 });
				case EditorStyle.gif:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 13, 13, 91, 13, 33, 40, 61, 59, 38, 41, 63, 10, 33, 91, 32, 125, 10, 33, 13 });
				case EditorStyle.aacA:
				case EditorStyle.aacM:
					return StringDecoder.lot(new byte[] { 125, 42, 95, 34, 58, 60, 9 });
				case EditorStyle.aac:
					return StringDecoder.lot(new byte[] { 125, 42, 95, 34, 58, 60, 124, 10, 94, 96, 126, 93, 95, 126, 124, 62, 94, 93 });
				case EditorStyle.flacA:
				case EditorStyle.flacB:
				case EditorStyle.flacC:
				case EditorStyle.flacD:
					return StringDecoder.lot(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 60, 38, 126, 60, 58, 34, 38, 95, 63, 37, 38, 124, 10 });
				case EditorStyle.flacM:
					return StringDecoder.lot(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 91, 34, 63, 124, 94, 93 });
				case EditorStyle.ape:
					return StringDecoder.lot(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 94, 95, 40, 40, 60, 61, 93, 13, 94, 10, 33, 39, 13, 94, 93 });
				case EditorStyle.oga:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9, 13, 91, 13, 13, 63, 93, 124, 34, 126, 91, 63 });
				case EditorStyle.mp3:
					return StringDecoder.lot(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 93, 62, 91, 59, 125, 37, 33, 13 });
				case EditorStyle.m4a:
					return StringDecoder.lot(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 13, 62, 91, 93, 125, 38, 91, 91, 63 });
			}
			return StringDecoder.lot(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 10 });
		}
		private string GetSlotText(AudioChannels channels)
		{
			switch (channels)
			{
				case AudioChannels.Cbc:
					return this.DefaultValue;
				case AudioChannels.Cfr:
					return this.SecondaryValue;
				case AudioChannels.Invalid:
					return this.placeholderText;
				case AudioChannels.Halflan:
					return this.extras.Menu1;
				case AudioChannels.Qqhd:
					return this.extras.Menu2;
				case AudioChannels.Hd72001280:
					return this.extras.Menu3;
				case AudioChannels.Hd108019201440:
					return this.extras.Menu4;
			}
			return StringDecoder.lot(new byte[] { 94, 33 });
		}
		/// <summary>
		/// Unknown levels fall back to the same text as MaxRate.
		/// </summary>
		private string GetLevelText(LevelKind level)
		{
			switch (level)
			{
				case LevelKind.MinRate:
					return this.levelTexts.Low;
				case LevelKind.MaxRate:
					return this.levelTexts.Medium;
				case LevelKind.FullMaxRate:
					return this.levelTexts.High;
			}
			return this.levelTexts.Medium;
		}
		/// <summary>
		/// Zero is shown as the placeholder rather than "0".
		/// </summary>
		private string FormatCount(uint value)
		{
			if (value == 0u)
			{
				return this.placeholderText;
			}
			return value.ToString();
		}
		/// <summary>
		/// With no kind selected, Keep and Manual share one text and Dynamic gets the fallback
		/// text. With a kind, Dynamic is split by whether the kind's mask has Property09 or
		/// Property04.
		/// </summary>
		private string GetStatusText(ChannelMode mode)
		{
			SourceKind kind;
			kind = this.ReadKind();
			if (kind == SourceKind.Default)
			{
				switch (mode)
				{
					case ChannelMode.Regular:
						return this.kinds.ConstantRate;
					case ChannelMode.Keep:
					case ChannelMode.Manual:
						return this.kinds.AverageRate;
				}
				return StringDecoder.lot(new byte[] { 94, 33 });
			}
			switch (mode)
			{
				case ChannelMode.Regular:
					return this.kinds.ConstantRate;
				case ChannelMode.Manual:
					return this.kinds.AverageRate;
				case ChannelMode.Keep:
					return this.kinds.VariableRate;
				case ChannelMode.Dynamic:
					{
						bool hasFrameSize = false;
						// The mask is read with the same source per kind group as ReadItemFlags,
						// so the answer here matches what PopulateDetails shows.
						if (kind == SourceKind.Amd || kind == SourceKind.Intel || kind == SourceKind.Nvidia || kind == SourceKind.AmdAlt || kind == SourceKind.IntelAlt || kind == SourceKind.NvidiaAlt)
						{
							if ((DeviceProfile.FindPrimaryMask(kind, this.CurrentSource.Adapter) & ExtendedPropertyFlags.Property09) != 0)
							{
								hasFrameSize = true;
							}
							else if ((DeviceProfile.FindPrimaryMask(kind, this.CurrentSource.Adapter) & ExtendedPropertyFlags.Property04) != 0)
							{
								hasFrameSize = true;
							}
						}
						else if (kind == SourceKind.Software || kind == SourceKind.SoftwareAlt || kind == SourceKind.SoftwareLegacy)
						{
							if ((DeviceProfile.FindMaskByType(kind) & ExtendedPropertyFlags.Property09) != 0)
							{
								hasFrameSize = true;
							}
							else if ((DeviceProfile.FindMaskByType(kind) & ExtendedPropertyFlags.Property04) != 0)
							{
								hasFrameSize = true;
							}
						}
						else if (kind == SourceKind.SystemPrimary || kind == SourceKind.SystemSecondary)
						{
							if ((DeviceProfile.CombineMasks(kind) & ExtendedPropertyFlags.Property09) != 0)
							{
								hasFrameSize = true;
							}
							else if ((DeviceProfile.CombineMasks(kind) & ExtendedPropertyFlags.Property04) != 0)
							{
								hasFrameSize = true;
							}
						}
						if (!hasFrameSize)
						{
							return this.kinds.Quality;
						}
						return this.kinds.SplitQuality;
					}
				default:
					return StringDecoder.lot(new byte[] { 94, 33 });
			}
		}
		/// <summary>
		/// Non-zero values are divided by 1000 with integer division, so 2500 shows as 2 and 999 as
		/// 0. Dynamic and unknown modes get the fallback text.
		/// </summary>
		private string FormatDuration(uint value)
		{
			ChannelMode mode;
			mode = this.ReadMode();
			switch (mode)
			{
				case ChannelMode.Regular:
				case ChannelMode.Manual:
				case ChannelMode.Keep:
					if (value == 0u)
					{
						return StringDecoder.lot(new byte[] { 95, 37, 37, 92, 10, 58, 96, 10, 59, 59, 62, 123, 10, 41, 37 });
					}
					return ((value / 1000u).ToString() + StringDecoder.lot(new byte[] { 93, 96, 34, 35, 93, 41, 92, 32, 10 }));
			}
			return StringDecoder.lot(new byte[] { 94, 33 });
		}
		/// <summary>
		/// A zero value falls back to ReadNumericSetting(-1), whose result is printed as is, not
		/// divided by 1000, unlike a stored value: stored 3000 shows 3, setting 3000 shows 3000.
		/// </summary>
		private string FormatPrevDuration(uint value)
		{
			ChannelMode mode;
			mode = this.ReadMode();
			if (mode == ChannelMode.Keep || mode == ChannelMode.Manual)
			{
				if (value == 0u)
				{
					value = this.ReadNumericSetting(-1);
					if (value == 0u)
					{
						return StringDecoder.lot(new byte[] { 95, 37, 37, 92, 10, 58, 96, 10, 59, 59, 62, 123, 10, 41, 37 });
					}
					return (value.ToString() + StringDecoder.lot(new byte[] { 93, 96, 34, 35, 93, 41, 92, 32, 10 }));
				}
				return ((value / 1000u).ToString() + StringDecoder.lot(new byte[] { 93, 96, 34, 35, 93, 41, 92, 32, 10 }));
			}
			return StringDecoder.lot(new byte[] { 94, 33 });
		}
		/// <summary>
		/// Same fallback as FormatPrevDuration but only for Keep and with ReadNumericSetting(1);
		/// the setting is printed without the divide by 1000.
		/// </summary>
		private string FormatNextDuration(uint value)
		{
			ChannelMode mode;
			mode = this.ReadMode();
			if (mode == ChannelMode.Keep)
			{
				if (value == 0u)
				{
					value = this.ReadNumericSetting(1);
					if (value == 0u)
					{
						return StringDecoder.lot(new byte[] { 123, 10, 37, 92, 10, 58, 96, 10, 59, 59, 62, 123, 10, 41, 37 });
					}
					return (value.ToString() + StringDecoder.lot(new byte[] { 93, 96, 34, 35, 93, 41, 92, 32, 10 }));
				}
				return ((value / 1000u).ToString() + StringDecoder.lot(new byte[] { 93, 96, 34, 35, 93, 41, 92, 32, 10 }));
			}
			return StringDecoder.lot(new byte[] { 94, 33 });
		}
		/// <summary>
		/// Integer division by 1000 drops the remainder, so 1500 shows as 1.
		/// </summary>
		private string FormatDelay(uint value)
		{
			ChannelMode mode;
			mode = this.ReadMode();
			if (mode == ChannelMode.Dynamic)
			{
				return StringDecoder.lot(new byte[] { 94, 33 });
			}
			if (value == 0u)
			{
				return this.placeholderText;
			}
			return ((value / 1000u).ToString() + StringDecoder.lot(new byte[] { 93, 96, 34, 35, 93, 39, 126, 33, 60, 58 }));
		}
		/// <summary>
		/// -1 in IFrame marks an unset value and shows the placeholder.
		/// </summary>
		private string FormatSingleValue(QuantizerSet range)
		{
			if (this.ReadMode() == ChannelMode.Dynamic)
			{
				return StringDecoder.lot(new byte[] { 94, 33 });
			}
			if (range.IFrame == -1)
			{
				return this.placeholderText;
			}
			return range.IFrame.ToString();
		}
		/// <summary>
		/// Each of the three parts is replaced by the placeholder independently when it is -1, so a
		/// partly set range still prints.
		/// </summary>
		private string FormatFullRange(QuantizerSet range)
		{
			ChannelMode mode;
			string first;
			string second;
			string third;
			mode = this.ReadMode();
			if (mode == ChannelMode.Dynamic)
			{
				return StringDecoder.lot(new byte[] { 94, 33 });
			}
			first = this.placeholderText;
			second = this.placeholderText;
			third = this.placeholderText;
			if (range.IFrame != -1)
			{
				first = range.IFrame.ToString();
			}
			if (range.PFrame != -1)
			{
				second = range.PFrame.ToString();
			}
			if (range.BFrame != -1)
			{
				third = range.BFrame.ToString();
			}
			return StringDecoder.lot(new byte[] { 124, 93, 42, 91, 10 }) + first + StringDecoder.lot(new byte[] { 93, 10, 13, 94, 10, 60, 62, 10, 10 }) + second + StringDecoder.lot(new byte[] { 93, 10, 13, 93, 93, 60, 62, 10, 10 }) + third;
		}
		/// <summary>
		/// Unlike the ranges above this is shown only in Dynamic mode; other modes get the fallback
		/// text.
		/// </summary>
		private string FormatMinValue(QuantizerSet range)
		{
			ChannelMode mode;
			mode = this.ReadMode();
			if (mode == ChannelMode.Dynamic)
			{
				if (range.IFrame == -1)
				{
					return StringDecoder.lot(new byte[] { 95, 9, 39, 10 });
				}
				return range.IFrame.ToString();
			}
			return StringDecoder.lot(new byte[] { 94, 33 });
		}
		/// <summary>
		/// Dynamic-only counterpart of FormatFullRange; an unset part uses its own fixed text, not
		/// the placeholder.
		/// </summary>
		private string FormatEditableRange(QuantizerSet range)
		{
			ChannelMode mode;
			mode = this.ReadMode();
			if (mode == ChannelMode.Dynamic)
			{
				string first = StringDecoder.lot(new byte[] { 95, 9, 39, 10 });
				string second = StringDecoder.lot(new byte[] { 95, 9, 39, 10 });
				string third = StringDecoder.lot(new byte[] { 95, 9, 39, 10 });
				if (range.IFrame != -1)
				{
					first = range.IFrame.ToString();
				}
				if (range.PFrame != -1)
				{
					second = range.PFrame.ToString();
				}
				if (range.BFrame != -1)
				{
					third = range.BFrame.ToString();
				}
				return StringDecoder.lot(new byte[] { 124, 93, 42, 91, 10 }) + first + StringDecoder.lot(new byte[] { 93, 10, 13, 94, 10, 60, 62, 10, 10 }) + second + StringDecoder.lot(new byte[] { 93, 10, 13, 93, 93, 60, 62, 10, 10 }) + third;
			}
			return StringDecoder.lot(new byte[] { 94, 33 });
		}
		/// <summary>
		/// Shown only in Dynamic mode; -1 means unset.
		/// </summary>
		private string FormatOffset(int value)
		{
			ChannelMode mode;
			mode = this.ReadMode();
			if (mode == ChannelMode.Dynamic)
			{
				if (value == -1)
				{
					return StringDecoder.lot(new byte[] { 95, 41, 37, 10 });
				}
				return value.ToString();
			}
			return StringDecoder.lot(new byte[] { 94, 33 });
		}
		/// <summary>
		/// Unknown values reuse the text for 1.
		/// </summary>
		private string GetSeverityText(uint value)
		{
			switch (value)
			{
				case 0u:
					return this.severities.Low;
				case 1u:
					return this.severities.Medium;
				case 2u:
					return this.severities.High;
			}
			return this.severities.Medium;
		}
		private string FormatNullableInt(int value)
		{
			if (value == -1)
			{
				return this.placeholderText;
			}
			return value.ToString();
		}
		private string GetKindText(KindCode code)
		{
			switch (code)
			{
				case KindCode.OnlyThumbnailers:
					return this.kinds2.First;
				case KindCode.OnlyPackingtools:
					return this.kinds2.Second;
				case KindCode.All:
					return this.kinds2.Third;
			}
			return this.placeholderText;
		}
		/// <summary>
		/// Either value zero means the pair is unset and only the placeholder is shown. With
		/// withMode the suffix follows ModeOnRadio, so the radio must already be set.
		/// </summary>
		private string FormatPair(bool withMode, uint first, uint second)
		{
			if (first == 0u || second == 0u)
			{
				return this.placeholderText;
			}
			if (!withMode)
			{
				return first.ToString() + StringDecoder.lot(new byte[] { 123, 9 }) + second.ToString();
			}
			if (this.ModeOnRadio.Checked)
			{
				return first.ToString() + StringDecoder.lot(new byte[] { 123, 9 }) + second.ToString() + StringDecoder.lot(new byte[] { 93, 10, 33, 94, 10, 13, 125, 63, 94, 93 });
			}
			return first.ToString() + StringDecoder.lot(new byte[] { 123, 9 }) + second.ToString() + StringDecoder.lot(new byte[] { 93, 10, 33, 93, 9, 13, 125, 63, 94, 93 });
		}
		/// <summary>
		/// Only 66 and 100 have their own text; every other value shares the default text.
		/// </summary>
		private string GetRecordText(int value)
		{
			switch (value)
			{
				case 66:
					return StringDecoder.lot(new byte[] { 9, 124, 13, 36, 95, 38, 126, 58, 59, 94, 36, 95, 125, 9, 91, 13, 60, 124, 36, 35, 58, 39, 126, 58, 58, 33 });
				case 100:
					return StringDecoder.lot(new byte[] { 124, 96, 33, 35, 60, 39, 96, 10, 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 13 });
			}
			return StringDecoder.lot(new byte[] { 124, 34, 13, 35, 63, 40, 62, 10, 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 13 });
		}
		/// <summary>
		/// Only 2 is distinguished; all other values share one text.
		/// </summary>
		private string GetVariantText(int value)
		{
			if (value == 2)
			{
				return StringDecoder.lot(new byte[] { 124, 34, 13, 35, 63, 40, 62, 10, 95, 93, 37, 91, 10, 33, 92, 63, 59, 42, 32, 95, 63, 40, 92, 94, 10 });
			}
			return StringDecoder.lot(new byte[] { 124, 34, 13, 35, 63, 40, 62, 10, 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 13 });
		}
		private string GetPrefixKindText(int value)
		{
			if (value == 2)
			{
				return StringDecoder.lot(new byte[] { 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 63, 10, 58, 13 });
			}
			return StringDecoder.lot(new byte[] { 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 63, 10, 58, 10 });
		}
		/// <summary>
		/// Codes not listed, including 0, show the placeholder.
		/// </summary>
		private string GetCodeGroupText(int value)
		{
			switch (value)
			{
				case 10:
					return StringDecoder.lot(new byte[] { 95, 93, 36, 92, 10 });
				case 11:
					return StringDecoder.lot(new byte[] { 95, 93, 36, 92, 91 });
				case 12:
					return StringDecoder.lot(new byte[] { 95, 93, 36, 92, 93 });
				case 13:
					return StringDecoder.lot(new byte[] { 95, 93, 36, 92, 95 });
				case 20:
					return StringDecoder.lot(new byte[] { 95, 9, 36, 92, 10 });
				case 21:
					return StringDecoder.lot(new byte[] { 95, 9, 36, 92, 91 });
				case 22:
					return StringDecoder.lot(new byte[] { 95, 9, 36, 92, 93 });
				case 30:
					return StringDecoder.lot(new byte[] { 95, 58, 36, 92, 10 });
				case 31:
					return StringDecoder.lot(new byte[] { 95, 58, 36, 92, 91 });
				case 32:
					return StringDecoder.lot(new byte[] { 95, 58, 36, 92, 93 });
				case 40:
					return StringDecoder.lot(new byte[] { 95, 13, 36, 92, 10 });
				case 41:
					return StringDecoder.lot(new byte[] { 95, 13, 36, 92, 91 });
				case 42:
					return StringDecoder.lot(new byte[] { 95, 13, 36, 92, 93 });
				case 50:
					return StringDecoder.lot(new byte[] { 95, 33, 36, 92, 10 });
				case 51:
					return StringDecoder.lot(new byte[] { 95, 33, 36, 92, 91 });
				case 52:
					return StringDecoder.lot(new byte[] { 95, 33, 36, 92, 93 });
			}
			return this.placeholderText;
		}
		/// <summary>
		/// Accepts a different set of codes from GetCodeGroupText; anything not listed shows the
		/// placeholder.
		/// </summary>
		private string GetCodeRangeText(int value)
		{
			switch (value)
			{
				case 30:
					return StringDecoder.lot(new byte[] { 95, 93, 36, 92, 10 });
				case 60:
					return StringDecoder.lot(new byte[] { 95, 9, 36, 92, 10 });
				case 63:
					return StringDecoder.lot(new byte[] { 95, 9, 36, 92, 91 });
				case 90:
					return StringDecoder.lot(new byte[] { 95, 58, 36, 92, 10 });
				case 93:
					return StringDecoder.lot(new byte[] { 95, 58, 36, 92, 91 });
				case 120:
					return StringDecoder.lot(new byte[] { 95, 13, 36, 92, 10 });
				case 123:
					return StringDecoder.lot(new byte[] { 95, 13, 36, 92, 91 });
				case 150:
					return StringDecoder.lot(new byte[] { 95, 33, 36, 92, 10 });
				case 153:
					return StringDecoder.lot(new byte[] { 95, 33, 36, 92, 91 });
				case 156:
					return StringDecoder.lot(new byte[] { 95, 33, 36, 92, 93 });
				case 180:
					return StringDecoder.lot(new byte[] { 95, 37, 36, 92, 10 });
				case 183:
					return StringDecoder.lot(new byte[] { 95, 37, 36, 92, 91 });
				case 186:
					return StringDecoder.lot(new byte[] { 95, 37, 36, 92, 93 });
			}
			return this.placeholderText;
		}
		/// <summary>
		/// Inactive shows the placeholder, while unknown codes get the fixed fallback text.
		/// </summary>
		private string GetModeText(ModeCode code)
		{
			switch (code)
			{
				case ModeCode.Inactive:
					return this.placeholderText;
				case ModeCode.Rev_18_20:
					return this.modes.First;
				case ModeCode.Rev_22:
					return this.modes.Second;
				case ModeCode.Rev_24:
					return this.modes.Third;
				case ModeCode.Rev_25:
					return this.modes.Fourth;
			}
			return StringDecoder.lot(new byte[] { 94, 33 });
		}
		/// <summary>
		/// True maps to SecondaryValue and false to DefaultValue, the same pairing used by the
		/// toggle and flag formatters below.
		/// </summary>
		private string ToYesNo(bool value)
		{
			if (value)
			{
				return this.SecondaryValue;
			}
			return this.DefaultValue;
		}
		/// <summary>
		/// -11 marks an unset value here, not -1 as in FormatNullableInt.
		/// </summary>
		private string FormatOptionalInt(int value)
		{
			if (value == -11)
			{
				return this.placeholderText;
			}
			return value.ToString();
		}
		/// <summary>
		/// Maps the four combinations to four texts; both false gives DefaultValue.
		/// </summary>
		private string FormatFlagPair(bool first, bool second)
		{
			if (!first && !second)
			{
				return this.DefaultValue;
			}
			if (first && !second)
			{
				return this.labels.PriorityLow;
			}
			if (!first & second)
			{
				return this.labels.PriorityNormal;
			}
			return this.labels.PriorityHigh;
		}
		private string FormatToggleState(ShadeMode mode)
		{
			if (mode == ShadeMode.Off)
			{
				return this.DefaultValue;
			}
			return this.SecondaryValue;
		}
		private string FormatToggleMode(ShadeMode mode)
		{
			if (mode == ShadeMode.Off)
			{
				return this.DefaultValue;
			}
			return this.SecondaryValue;
		}
		private string FormatZeroFlag(int value)
		{
			if (value == 0)
			{
				return this.DefaultValue;
			}
			return this.SecondaryValue;
		}
		/// <summary>
		/// -13 is this formatter's unset marker.
		/// </summary>
		private string FormatOptionalSigned(int value)
		{
			if (value == -13)
			{
				return this.placeholderText;
			}
			return value.ToString();
		}
		private string FormatOptionalIndex(int value)
		{
			if (value == -1)
			{
				return this.placeholderText;
			}
			return value.ToString();
		}
		/// <summary>
		/// Zero is treated as unset and shows the placeholder.
		/// </summary>
		private string FormatOptionalZero(int value)
		{
			if (value == 0)
			{
				return this.placeholderText;
			}
			return value.ToString();
		}
	}
}
