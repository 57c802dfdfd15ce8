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
		private void PopulateDetails(FolderKind kind)
		{
			ItemFlags itemFlags;
			EncoderFeatureFlags extraFlags;
			// Both masks come from DeviceProfile by the same kind grouping; a kind outside every
			// group leaves them at zero, so only the unconditional rows are added.
			itemFlags = this.ReadItemFlags(kind);
			extraFlags = this.ReadExtraFlags(kind);
			// The first row's value depends on the kind: video kinds show tnd.Description, audio kinds
			// show the placeholder, and Normal, SelectiveClip and VitcAndTelopSuperimposing get no
			// row at all.
			switch (kind)
			{
				case FolderKind.Caption:
				case FolderKind.Thumbnail:
				case FolderKind.Longgop:
				case FolderKind.Clip:
				case FolderKind.SelectiveThumbnail:
				case FolderKind.Intra:
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zld, this.CurrentSource.Adapter.Description, "" }));
					break;
				case FolderKind.Aac:
				case FolderKind.Mp3:
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zld, this.placeholderText, "" }));
					break;
			}
			if ((itemFlags & ItemFlags.PixelFormat) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlf, this.FormatCount(this.CurrentSource.tnh), "" }));
			}
			if ((itemFlags & ItemFlags.PixelAspectRatio) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zli, this.GetStatusText(this.CurrentSource.RateMode), "" }));
			}
			// When tnj is Dynamic the adjust row shows the fixed text from StringDecoder instead
			// of tok; only Caption uses FormatToggleState, every other kind uses FormatToggleMode.
			if ((itemFlags & ItemFlags.PixelAspectRatioAdjust) != 0)
			{
				if (this.CurrentSource.RateMode == ChannelMode.Dynamic)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zmo, StringDecoder.lot(new byte[] { 94, 33 }), "" }));
				}
				else if (kind == FolderKind.Caption)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zmo, this.FormatToggleState(this.CurrentSource.tok), "" }));
				}
				else
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zmo, this.FormatToggleMode(this.CurrentSource.tok), "" }));
				}
			}
			// Same Dynamic rule as the row above, but the value is tol read as a zero/non-zero
			// flag.
			if ((itemFlags & ItemFlags.PixelAspectRatioAdjust2) != 0)
			{
				if (this.CurrentSource.RateMode == ChannelMode.Dynamic)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zmp, StringDecoder.lot(new byte[] { 94, 33 }), "" }));
				}
				else
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zmp, this.FormatZeroFlag(this.CurrentSource.tol), "" }));
				}
			}
			// This row is added for every kind, whatever the item flags say.
			this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlj, this.FormatDuration(this.CurrentSource.tnk), "" }));
			if ((itemFlags & ItemFlags.CbrVbrKbps) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zll, this.FormatNextDuration(this.CurrentSource.tnm), "" }));
			}
			// The flag alone is not enough: the row appears only for Caption and Clip.
			if ((itemFlags & ItemFlags.Framerate) != 0)
			{
				if (kind == FolderKind.Caption || kind == FolderKind.Clip)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zmg, this.FormatDelay(this.CurrentSource.tnn), "" }));
				}
			}
			// Clip shows all three parts of the range; every other kind shows only the first part.
			if ((itemFlags & ItemFlags.Yuv420Size) != 0)
			{
				if (kind == FolderKind.Clip)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zln, this.FormatFullRange(this.CurrentSource.tno), "" }));
				}
				else
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zln, this.FormatSingleValue(this.CurrentSource.tno), "" }));
				}
			}
			if ((itemFlags & ItemFlags.Yuv422Size) != 0)
			{
				if (kind == FolderKind.Clip)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlo, this.FormatFullRange(this.CurrentSource.tnp), "" }));
				}
				else
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlo, this.FormatSingleValue(this.CurrentSource.tnp), "" }));
				}
			}
			// FrameSize2, FrameSize and FrameSize3 are checked in this order and only the first
			// match adds a row, so a mask with several of them still yields one frame size row.
			// FrameSize3 uses a different label and reads tnr instead of tnq.
			if ((itemFlags & ItemFlags.FrameSize2) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlq, this.FormatEditableRange(this.CurrentSource.tnq), "" }));
			}
			else if ((itemFlags & ItemFlags.FrameSize) != 0)
			{
				// Any one of these three feature bits switches FrameSize to the three-part range;
				// otherwise only the minimum is shown.
				if ((extraFlags & (EncoderFeatureFlags.Uyvy422 | EncoderFeatureFlags.Uyvy420 | EncoderFeatureFlags.Yc)) != 0)
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlq, this.FormatEditableRange(this.CurrentSource.tnq), "" }));
				}
				else
				{
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlq, this.FormatMinValue(this.CurrentSource.tnq), "" }));
				}
			}
			else if ((itemFlags & ItemFlags.FrameSize3) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlp, this.FormatOffset(this.CurrentSource.tnr), "" }));
			}
			if ((itemFlags & ItemFlags.SplitFrameCount) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zls, this.GetSeverityText(this.CurrentSource.tns), "" }));
			}
			// Added for Caption and Clip regardless of item flags.
			if (kind == FolderKind.Caption || kind == FolderKind.Clip)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zmk, this.FormatFlagPair(this.CurrentSource.toi, this.CurrentSource.toj), "" }));
			}
			if ((itemFlags & ItemFlags.VbvBufSize) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlt, this.FormatCount(this.CurrentSource.tnt), "" }));
			}
			if ((itemFlags & ItemFlags.NominalRate) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlu, this.CurrentSource.tnu.ToString(), "" }));
			}
			// These Caption-only rows depend on the NominalRate flag and are split so they sit on
			// either side of the VbvBufOccupyRate row.
			if (kind == FolderKind.Caption && (itemFlags & ItemFlags.NominalRate) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zmh, this.FormatOptionalInt(this.CurrentSource.tof), "" }));
			}
			if ((itemFlags & ItemFlags.VbvBufOccupyRate) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlv, this.FormatNullableInt(this.CurrentSource.tnv), "" }));
			}
			if (kind == FolderKind.Caption && (itemFlags & ItemFlags.NominalRate) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zmj, this.ToYesNo(this.CurrentSource.tog), "" }));
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zmi, this.FormatOptionalInt(this.CurrentSource.toh), "" }));
			}
			if ((itemFlags & ItemFlags.MaxFalGop) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zma, this.ToYesNo(this.CurrentSource.tob), "" }));
			}
			if ((itemFlags & ItemFlags.SpsId) != 0)
			{
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zmb, this.ToYesNo(this.CurrentSource.toe), "" }));
			}
			// ModeOnRadio is set before FormatPair runs because FormatPair reads
			// ModeOnRadio.Checked to pick its suffix. Moving these assignments after the Add calls
			// would append the text of the previous selection.
			this.ModeOnRadio.Enabled = true;
			// Both tnz and toa must be non-zero to use that pair and select ModeOffRadio; if
			// either is zero the tnx/tny pair is shown with ModeOnRadio selected.
			if (this.CurrentSource.tnz != 0u && this.CurrentSource.toa != 0u)
			{
				this.ModeOnRadio.Checked = false;
				this.ModeOffRadio.Checked = true;
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlx, this.FormatPair(true, this.CurrentSource.tnz, this.CurrentSource.toa), "" }));
			}
			else
			{
				this.ModeOnRadio.Checked = true;
				this.ModeOffRadio.Checked = false;
				this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlx, this.FormatPair(true, this.CurrentSource.tnx, this.CurrentSource.tny), "" }));
			}
			// toc and tod are decoded with different tables per kind group;
			// VitcAndTelopSuperimposing gets only the toc row, and kinds not listed get neither.
			switch (kind)
			{
				case FolderKind.Caption:
				case FolderKind.Thumbnail:
				case FolderKind.Normal:
				case FolderKind.Longgop:
				case FolderKind.Aac:
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zly, this.GetRecordText(this.CurrentSource.toc), "" }));
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlz, this.GetCodeGroupText(this.CurrentSource.tod), "" }));
					break;
				case FolderKind.Clip:
				case FolderKind.SelectiveThumbnail:
				case FolderKind.SelectiveClip:
				case FolderKind.Intra:
				case FolderKind.Mp3:
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zly, this.GetVariantText(this.CurrentSource.toc), "" }));
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zlz, this.GetCodeRangeText(this.CurrentSource.tod), "" }));
					break;
				case FolderKind.VitcAndTelopSuperimposing:
					this.ResultList.Items.Add(new ListViewItem(new string[] { this.labels.zly, this.GetPrefixKindText(this.CurrentSource.toc), "" }));
					break;
			}
		}
		/// <summary>
		/// Picks the item mask source by kind; only the video kinds pass tnd to the lookup. Returns
		/// 0 for kinds not listed, such as None.
		/// </summary>
		private ItemFlags ReadItemFlags(FolderKind kind)
		{
			ItemFlags itemFlags;
			itemFlags = 0;
			switch (kind)
			{
				case FolderKind.Caption:
				case FolderKind.Thumbnail:
				case FolderKind.Longgop:
				case FolderKind.Clip:
				case FolderKind.SelectiveThumbnail:
				case FolderKind.Intra:
					itemFlags = DeviceProfile.FindPrimaryMask(kind, this.CurrentSource.Adapter);
					break;
				case FolderKind.Normal:
				case FolderKind.SelectiveClip:
				case FolderKind.VitcAndTelopSuperimposing:
					itemFlags = DeviceProfile.FindMaskByType(kind);
					break;
				case FolderKind.Aac:
				case FolderKind.Mp3:
					itemFlags = DeviceProfile.CombineMasks(kind);
					break;
			}
			return itemFlags;
		}
		/// <summary>
		/// Mirrors ReadItemFlags with the same kind grouping; both must stay in step or masks and
		/// features would describe different presets.
		/// </summary>
		private EncoderFeatureFlags ReadExtraFlags(FolderKind kind)
		{
			EncoderFeatureFlags extraFlags;
			extraFlags = 0;
			switch (kind)
			{
				case FolderKind.Caption:
				case FolderKind.Thumbnail:
				case FolderKind.Longgop:
				case FolderKind.Clip:
				case FolderKind.SelectiveThumbnail:
				case FolderKind.Intra:
					extraFlags = DeviceProfile.FindPrimaryIndex(kind, this.CurrentSource.Adapter);
					break;
				case FolderKind.Normal:
				case FolderKind.SelectiveClip:
				case FolderKind.VitcAndTelopSuperimposing:
					extraFlags = DeviceProfile.FindIndexByType(kind);
					break;
				case FolderKind.Aac:
				case FolderKind.Mp3:
					extraFlags = DeviceProfile.CombineIndexes(kind);
					break;
			}
			return extraFlags;
		}
		/// <summary>
		/// Returns an empty string for kinds without a text, such as None.
		/// </summary>
		private string GetKindName(FolderKind kind)
		{
			switch (kind)
			{
				case FolderKind.Caption:
					return this.kindTexts.zmv;
				case FolderKind.Clip:
					return this.kindTexts.zmw;
				case FolderKind.Thumbnail:
					return this.kindTexts.zmx;
				case FolderKind.SelectiveThumbnail:
					return this.kindTexts.zmy;
				case FolderKind.Normal:
					return this.kindTexts.zmz;
				case FolderKind.SelectiveClip:
					return this.kindTexts.zna;
				case FolderKind.VitcAndTelopSuperimposing:
					return this.kindTexts.znb;
				case FolderKind.Longgop:
					return this.kindTexts.znc;
				case FolderKind.Intra:
					return this.kindTexts._;
				case FolderKind.Aac:
					return this.kindTexts.znd;
				case FolderKind.Mp3:
					return this.kindTexts.zne;
			}
			return "";
		}
		/// <summary>
		/// Type30 and Type31 share one text, as do Type40, Type43, Type44 and TypeOther; any
		/// unlisted value falls through to the final text.
		/// </summary>
		private string GetTypeLabel(CaptureKind kind)
		{
			switch (kind)
			{
				case CaptureKind.Type00:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 93 });
				case CaptureKind.Type01:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 93, 13, 91, 13, 34, 32, 124, 58, 62, 63, 35, 44, 13, 39, 93, 94, 93 });
				case CaptureKind.Type10:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9 });
				case CaptureKind.Type11:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9, 13, 91, 13, 33, 39, 35, 9, 59, 91, 91, 63 });
				case CaptureKind.Type12:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9, 13, 91, 13, 62, 91, 35, 9, 13, 33, 13 });
				case CaptureKind.Type20:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 13, 13, 91, 13, 62, 40, 94, 59, 38, 63, 36, 93, 39, 126, 92, 94, 93 });
				case CaptureKind.Type21:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 13, 13, 91, 13, 13, 125, 35, 124, 93, 33, 13 });
				case CaptureKind.Type22:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 13, 13, 91, 13, 33, 40, 61, 59, 38, 41, 63, 10, 33, 91, 32, 125, 10, 33, 13 });
				case CaptureKind.Type30:
				case CaptureKind.Type31:
					return StringDecoder.lot(new byte[] { 125, 42, 95, 34, 58, 60, 9 });
				case CaptureKind.Type32:
					return StringDecoder.lot(new byte[] { 125, 42, 95, 34, 58, 60, 124, 10, 94, 96, 126, 93, 95, 126, 124, 62, 94, 93 });
				case CaptureKind.Type40:
				case CaptureKind.Type43:
				case CaptureKind.Type44:
				case CaptureKind.TypeOther:
					return StringDecoder.lot(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 60, 38, 126, 60, 58, 34, 38, 95, 63, 37, 38, 124, 10 });
				case CaptureKind.Type41:
					return StringDecoder.lot(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 91, 34, 63, 124, 94, 93 });
				case CaptureKind.Type42:
					return StringDecoder.lot(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 94, 95, 40, 40, 60, 61, 93, 13, 94, 10, 33, 39, 13, 94, 93 });
				case CaptureKind.Type60:
					return StringDecoder.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9, 13, 91, 13, 13, 63, 93, 124, 34, 126, 91, 63 });
				case CaptureKind.Type61:
					return StringDecoder.lot(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 93, 62, 91, 59, 125, 37, 33, 13 });
				case CaptureKind.Type62:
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
					return this.extras.znf;
				case AudioChannels.Qqhd:
					return this.extras.zng;
				case AudioChannels.Hd72001280:
					return this.extras.znh;
				case AudioChannels.Hd108019201440:
					return this.extras.zni;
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
					return this.levelTexts.znj;
				case LevelKind.MaxRate:
					return this.levelTexts.znk;
				case LevelKind.FullMaxRate:
					return this.levelTexts.znl;
			}
			return this.levelTexts.znk;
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
		/// text. With a kind, Dynamic is split by whether the kind's mask has FrameSize2 or
		/// FrameSize.
		/// </summary>
		private string GetStatusText(ChannelMode mode)
		{
			FolderKind kind;
			kind = this.ReadKind();
			if (kind == FolderKind.None)
			{
				switch (mode)
				{
					case ChannelMode.Regular:
						return this.kinds.znm;
					case ChannelMode.Keep:
					case ChannelMode.Manual:
						return this.kinds._;
				}
				return StringDecoder.lot(new byte[] { 94, 33 });
			}
			switch (mode)
			{
				case ChannelMode.Regular:
					return this.kinds.znm;
				case ChannelMode.Manual:
					return this.kinds._;
				case ChannelMode.Keep:
					return this.kinds.znn;
				case ChannelMode.Dynamic:
					{
						bool hasFrameSize = false;
						// The mask is read with the same source per kind group as ReadItemFlags,
						// so the answer here matches what PopulateDetails shows.
						if (kind == FolderKind.Caption || kind == FolderKind.Thumbnail || kind == FolderKind.Longgop || kind == FolderKind.Clip || kind == FolderKind.SelectiveThumbnail || kind == FolderKind.Intra)
						{
							if ((DeviceProfile.FindPrimaryMask(kind, this.CurrentSource.Adapter) & ItemFlags.FrameSize2) != 0)
							{
								hasFrameSize = true;
							}
							else if ((DeviceProfile.FindPrimaryMask(kind, this.CurrentSource.Adapter) & ItemFlags.FrameSize) != 0)
							{
								hasFrameSize = true;
							}
						}
						else if (kind == FolderKind.Normal || kind == FolderKind.SelectiveClip || kind == FolderKind.VitcAndTelopSuperimposing)
						{
							if ((DeviceProfile.FindMaskByType(kind) & ItemFlags.FrameSize2) != 0)
							{
								hasFrameSize = true;
							}
							else if ((DeviceProfile.FindMaskByType(kind) & ItemFlags.FrameSize) != 0)
							{
								hasFrameSize = true;
							}
						}
						else if (kind == FolderKind.Aac || kind == FolderKind.Mp3)
						{
							if ((DeviceProfile.CombineMasks(kind) & ItemFlags.FrameSize2) != 0)
							{
								hasFrameSize = true;
							}
							else if ((DeviceProfile.CombineMasks(kind) & ItemFlags.FrameSize) != 0)
							{
								hasFrameSize = true;
							}
						}
						if (!hasFrameSize)
						{
							return this.kinds.zno;
						}
						return this.kinds.znp;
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
		/// -1 in tyz marks an unset value and shows the placeholder.
		/// </summary>
		private string FormatSingleValue(RangeValue range)
		{
			if (this.ReadMode() == ChannelMode.Dynamic)
			{
				return StringDecoder.lot(new byte[] { 94, 33 });
			}
			if (range.tyz == -1)
			{
				return this.placeholderText;
			}
			return range.tyz.ToString();
		}
		/// <summary>
		/// Each of the three parts is replaced by the placeholder independently when it is -1, so a
		/// partly set range still prints.
		/// </summary>
		private string FormatFullRange(RangeValue range)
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
			if (range.tyz != -1)
			{
				first = range.tyz.ToString();
			}
			if (range.tza != -1)
			{
				second = range.tza.ToString();
			}
			if (range.tzb != -1)
			{
				third = range.tzb.ToString();
			}
			return StringDecoder.lot(new byte[] { 124, 93, 42, 91, 10 }) + first + StringDecoder.lot(new byte[] { 93, 10, 13, 94, 10, 60, 62, 10, 10 }) + second + StringDecoder.lot(new byte[] { 93, 10, 13, 93, 93, 60, 62, 10, 10 }) + third;
		}
		/// <summary>
		/// Unlike the ranges above this is shown only in Dynamic mode; other modes get the fallback
		/// text.
		/// </summary>
		private string FormatMinValue(RangeValue range)
		{
			ChannelMode mode;
			mode = this.ReadMode();
			if (mode == ChannelMode.Dynamic)
			{
				if (range.tyz == -1)
				{
					return StringDecoder.lot(new byte[] { 95, 9, 39, 10 });
				}
				return range.tyz.ToString();
			}
			return StringDecoder.lot(new byte[] { 94, 33 });
		}
		/// <summary>
		/// Dynamic-only counterpart of FormatFullRange; an unset part uses its own fixed text, not
		/// the placeholder.
		/// </summary>
		private string FormatEditableRange(RangeValue range)
		{
			ChannelMode mode;
			mode = this.ReadMode();
			if (mode == ChannelMode.Dynamic)
			{
				string first = StringDecoder.lot(new byte[] { 95, 9, 39, 10 });
				string second = StringDecoder.lot(new byte[] { 95, 9, 39, 10 });
				string third = StringDecoder.lot(new byte[] { 95, 9, 39, 10 });
				if (range.tyz != -1)
				{
					first = range.tyz.ToString();
				}
				if (range.tza != -1)
				{
					second = range.tza.ToString();
				}
				if (range.tzb != -1)
				{
					third = range.tzb.ToString();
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
					return this.severities.znw;
				case 1u:
					return this.severities.znx;
				case 2u:
					return this.severities.zny;
			}
			return this.severities.znx;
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
					return this.kinds2.znz;
				case KindCode.OnlyPackingtools:
					return this.kinds2.zoa;
				case KindCode.All:
					return this.kinds2.zob;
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
					return this.modes.zoc;
				case ModeCode.Rev_22:
					return this.modes.zod;
				case ModeCode.Rev_24:
					return this.modes.zoe;
				case ModeCode.Rev_25:
					return this.modes.zof;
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
				return this.labels.zml;
			}
			if (!first & second)
			{
				return this.labels.zmm;
			}
			return this.labels.zmn;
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
