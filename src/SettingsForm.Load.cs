/*
 * Fills the settings dialog from the saved Config when it loads, and builds a new Config when OK
 * is clicked. OnFormLoad first removes controls for restricted use and detects the driver tier. It
 * then fills the mode list, resets the session through ResetState and enables controls per
 * reported feature in UpdateControlStates. Only after that does it copy Config values in, because
 * each loader skips disabled controls. Tier picks the loaders, LoadLevelSettings and
 * LoadRangeSettings when its value is 0 and LoadLegacySettings otherwise, and OnOkClicked picks
 * its save routines the same way. Changing mode discards session and control state and rebuilds
 * it, and closing releases the session and the device handle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace App
{
	public partial class SettingsForm : Form
	{
		/// <summary>
		/// Renders BackgroundTab into a bitmap and samples the pixel at (10, 10), falling back to
		/// white if anything throws. For example, a tab of 0×0 makes the Bitmap constructor throw,
		/// and a tab 8 pixels wide makes GetPixel throw. Both return Color.White.
		/// </summary>
		private Color CaptureBackgroundColor()
		{
			Color result = Color.White;
			Bitmap bitmap = null;
			try
			{
				bitmap = new Bitmap(BackgroundTab.Width, BackgroundTab.Height);
				BackgroundTab.DrawToBitmap(bitmap, new Rectangle(0, 0, BackgroundTab.Width, BackgroundTab.Height));
				result = bitmap.GetPixel(10, 10);
			}
			catch
			{
			}
			finally
			{
				// The bitmap is disposed on both paths, including when DrawToBitmap or GetPixel
				// threw after it was created.
				if (bitmap != null)
				{
					bitmap.Dispose();
				}
			}
			return result;
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			// FlagTenCheck is taken out of PrimaryGroup for every user, yet LoadTuningValues and
			// UpdateControlStates still read and set it, so it must stay a live field.
			PrimaryGroup.Controls.Remove(FlagTenCheck);
			HorizontalFlipCheck.Visible = false;
			// Restricted use removes whole tabs and the controls for the more advanced settings.
			// Later code checks IsRestricted so that UpdateControlStates does not add TimingTab or
			// ExtrasTab back.
			if (IsRestricted)
			{
				MainTabs.TabPages.Remove(TimingTab);
				MainTabs.TabPages.Remove(ExtrasTab);
				PrimaryGroup.Controls.Remove(TargetLabel);
				PrimaryGroup.Controls.Remove(TargetCombo);
				BackgroundTab.Controls.Remove(SubGroup);
				// With SubGroup gone, Choice5Label is moved up to sit just below PrimaryGroup, and
				// the combo then follows the label. Each offset is margins plus heights, so a
				// layout change in the designer carries over here.
				Choice5Label.Location = new Point(Choice5Label.Location.X, PrimaryGroup.Location.Y + PrimaryGroup.Height + PrimaryGroup.Margin.Bottom + Choice5Label.Margin.Top);
				Choice5Combo.Location = new Point(Choice5Combo.Location.X, Choice5Label.Location.Y + Choice5Label.Height + Choice5Label.Margin.Bottom + Choice5Combo.Margin.Top);
				AdvancedTab.Controls.Remove(ValueThreeCheck);
				AdvancedTab.Controls.Remove(ValueThreeUpDown);
				AdvancedTab.Controls.Remove(LevelTrackTwo);
				AdvancedTab.Controls.Remove(ValueFourCheck);
				AdvancedTab.Controls.Remove(ValueFourUpDown);
				AdvancedTab.Controls.Remove(LevelTrackOne);
				AdvancedTab.Controls.Remove(LimitCheck);
				AdvancedTab.Controls.Remove(LimitUpDown);
				AdvancedTab.Controls.Remove(LevelTrackThree);
				AdvancedTab.Controls.Remove(FlagEightCheck);
				AdvancedTab.Controls.Remove(FlagSevenCheck);
				LastTab.Controls.Remove(Choice3Label);
				LastTab.Controls.Remove(Choice4Combo);
				LastTab.Controls.Remove(ValueLabel);
				LastTab.Controls.Remove(ValueInput);
				LastTab.Controls.Remove(ValueSlider);
				ModePanel.Controls.Remove(ModeLabel);
				ModePanel.Controls.Remove(ModeCombo);
			}
			// Application.ThreadException is a static event, so OnFormClosing must unsubscribe
			// this handler or the closed form would stay referenced and keep receiving reports.
			Application.ThreadException += OnThreadException;
			foreach (Control control4 in TimingTab.Controls)
			{
				// The exact type test matches plain TrackBar controls only; subclasses of TrackBar
				// keep their own back colour.
				if (control4.GetType() == typeof(TrackBar))
				{
					control4.BackColor = ColorSourceCheck.BackColor;
				}
			}
			foreach (Control control5 in SecondaryGroup.Controls)
			{
				if (control5.GetType() == typeof(TrackBar))
				{
					control5.BackColor = ColorSourceCheck.BackColor;
				}
			}
			foreach (Control control6 in TertiaryGroup.Controls)
			{
				if (control6.GetType() == typeof(TrackBar))
				{
					control6.BackColor = ColorSourceCheck.BackColor;
				}
			}
			foreach (Control control7 in TimingGroup.Controls)
			{
				if (control7.GetType() == typeof(TrackBar))
				{
					control7.BackColor = ColorSourceCheck.BackColor;
				}
			}
			foreach (Control control8 in AdvancedTab.Controls)
			{
				if (control8.GetType() == typeof(TrackBar))
				{
					control8.BackColor = ColorSourceCheck.BackColor;
				}
			}
			foreach (Control control9 in SubGroup.Controls)
			{
				if (control9.GetType() == typeof(TrackBar))
				{
					control9.BackColor = ColorSourceCheck.BackColor;
				}
			}
			ValueSlider.BackColor = ColorSourceCheck.BackColor;
			// Saved before UpdateControlStates can move TimingGroup onto LastTab, so the Tier 0
			// path can later put it back at its designer position.
			SavedGroupLocation = TimingGroup.Location;
			Cursor = Cursors.WaitCursor;
			// DetectVersion sets Tier, which every later step reads, so it must run before the
			// mode list is filled.
			DetectVersion();
			// The wfo edition and tier value 0 get two modes (ModeNames[0] and [1]). Other setups
			// get three (ModeNames[0], [2] and [3]), so the selection below must use an index that
			// is actually in the list.
			if (Edition == EditionKind.wfo || (int)Tier == 0)
			{
				ModeCombo.Items.Add(ModeNames[0]);
				ModeCombo.Items.Add(ModeNames[1]);
			}
			else
			{
				ModeCombo.Items.Add(ModeNames[0]);
				ModeCombo.Items.Add(ModeNames[2]);
				ModeCombo.Items.Add(ModeNames[3]);
			}
			// The saved mode is chosen from Config.Filter. For example, with a non-wfo edition, a
			// nonzero tier and Profile vhn, ModeNames[3] is selected.
			if (Config.Filter.Enabled)
			{
				if (Edition == EditionKind.wfo || (int)Tier == 0)
				{
					ModeCombo.SelectedItem = ModeNames[1];
				}
				else if (Config.Filter.Profile == ProfileType.vhn)
				{
					ModeCombo.SelectedItem = ModeNames[3];
				}
				else
				{
					ModeCombo.SelectedItem = ModeNames[2];
				}
			}
			// Holding Ctrl while the dialog opens forces the first mode, whatever was saved.
			if ((ModifierKeys & Keys.Control) == Keys.Control)
			{
				ModeCombo.SelectedItem = ModeNames[0];
			}
			// Falls back to the first mode when nothing matched, for instance when Filter is
			// disabled, so ResetState always sees a valid index.
			if (ModeCombo.SelectedIndex == -1)
			{
				ModeCombo.SelectedItem = ModeNames[0];
			}
			// Subscribed only after the initial selection, so choosing the saved mode above does
			// not run OnModeChanged and tear down a session that does not exist yet.
			ModeCombo.SelectedIndexChanged += OnModeChanged;
			ResetState();
			// Must run before the loaders: they only fill controls whose check or label is
			// Enabled, and this call is what enables them per feature.
			UpdateControlStates();
			// defaults receives the standard tuning values and is passed by ref to the loaders.
			// They use it as the fallback whenever a saved value does not fit a NumericUpDown
			// range.
			FallbackSettings defaults = default(FallbackSettings);
			SettingsFile.SetDefaultTuning(ref defaults);
			LoadTuningValues(ref defaults);
			if ((int)Tier == 0)
			{
				LoadLevelSettings(ref defaults);
				LoadRangeSettings(ref defaults);
			}
			else
			{
				LoadLegacySettings();
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Copies the resize, crop, deinterlace, trim, subset and extra-quality parts of Config
		/// into controls. Each group's check is set only when that part is enabled, and values
		/// outside a control's range fall back to defaults.
		/// </summary>
		private void LoadTuningValues(ref FallbackSettings defaults)
		{
			if (Config.Resize.Enabled)
			{
				ColorSourceCheck.Checked = true;
				// The text is width, then a separator string built from bytes, then height.
				ProfileCombo.Text = Config.Resize.Width.ToString() + ByteText.lot(new byte[] { 61, 10 }) + Config.Resize.Height;
				InvertCheck.Checked = Config.Resize.KeepAspect;
			}
			if (Config.Crop.Enabled)
			{
				RangeCheck.Checked = true;
				RangeMinUpDown.Value = Config.Crop.Top;
				RangeMaxUpDown.Value = Config.Crop.Left;
				RangeStepUpDown.Value = Config.Crop.Right;
				RangeOffsetUpDown.Value = Config.Crop.Bottom;
			}
			if (Config.Deinterlace.Enabled)
			{
				ExtendedCheck.Checked = true;
				try
				{
					// Setting SelectedIndex outside the item count throws, so an unknown saved
					// mode falls back to the first entry.
					SourceCombo.SelectedIndex = Config.Offsets.Mode;
				}
				catch
				{
					SourceCombo.SelectedIndex = 0;
				}
				ReverseCheck.Checked = Config.Deinterlace.DoubleRate;
				if (Convert.ToBoolean(Config.Filter.Method) || Config.Offsets.Method == 1)
				{
					AutoDetectCheck.Checked = true;
				}
			}
			if (Config.Trim.Enabled)
			{
				PresetCheck.Checked = true;
				// Trim.Start values not matched by the outer cases go to the inner switch. A value
				// matched by neither, such as 500000, leaves PresetCombo's selection as it was.
				switch (Config.Trim.Start)
				{
				default:
					switch (Config.Trim.Start)
					{
					case 400000L:
						PresetCombo.SelectedItem = ByteText.lot(new byte[] { 95, 9, 39, 63, 41, 58, 96, 13, 95, 10 });
						break;
					case 416667L:
						PresetCombo.SelectedItem = ByteText.lot(new byte[] { 95, 9, 39, 91, 41, 58, 96, 13, 95, 10 });
						break;
					case 417083L:
					case 417188L:
						PresetCombo.SelectedItem = ByteText.lot(new byte[] { 95, 9, 38, 63, 41, 60, 124, 36, 95, 37 });
						break;
					case 666667L:
						PresetCombo.SelectedItem = ByteText.lot(new byte[] { 95, 93, 39, 63, 41, 58, 96, 13, 95, 10 });
						break;
					case 1000000L:
						PresetCombo.SelectedItem = ByteText.lot(new byte[] { 95, 93, 37, 91, 41, 58, 96, 13, 95, 10 });
						break;
					}
					break;
				case 166667L:
					PresetCombo.SelectedItem = ByteText.lot(new byte[] { 95, 37, 37, 91, 41, 58, 96, 13, 95, 10 });
					break;
				case 166833L:
					PresetCombo.SelectedItem = ByteText.lot(new byte[] { 95, 33, 41, 63, 41, 60, 124, 33, 95, 10 });
					break;
				case 200000L:
					PresetCombo.SelectedItem = ByteText.lot(new byte[] { 95, 33, 37, 91, 41, 58, 96, 13, 95, 10 });
					break;
				case 333333L:
					PresetCombo.SelectedItem = ByteText.lot(new byte[] { 95, 58, 37, 91, 41, 58, 96, 13, 95, 10 });
					break;
				case 333667L:
					PresetCombo.SelectedItem = ByteText.lot(new byte[] { 95, 9, 41, 63, 41, 60, 124, 36, 95, 10 });
					break;
				}
			}
			// SubsetCheck.Enabled follows ItemsLoaded, so this block runs only once device items
			// have been loaded.
			if (SubsetCheck.Enabled && Config.Trim.Duration > 0)
			{
				SubsetCheck.Checked = true;
				// Offsets.Level 1 and 2 map to the same combo index. Any other value, including 0
				// or negatives, selects index 0.
				switch (Config.Offsets.Level)
				{
				case 1:
					SubsetCombo.SelectedIndex = 1;
					break;
				case 2:
					SubsetCombo.SelectedIndex = 2;
					break;
				default:
					SubsetCombo.SelectedIndex = 0;
					break;
				}
				if (TargetCombo.Enabled)
				{
					try
					{
						// Duration is known to be positive here, so the index is never negative.
						// For example, a Duration of 3 selects index 2, and a Duration past the
						// item count throws and selects 0.
						TargetCombo.SelectedIndex = Config.Trim.Duration - 1;
					}
					catch
					{
						TargetCombo.SelectedIndex = 0;
					}
				}
				if (FlagTenCheck.Enabled)
				{
					FlagTenCheck.Checked = Config.Trim.Precise;
				}
			}
			if (ExtraCheck.Enabled && (Config.Filter.QualityMode == 1 || Config.Offsets.Quality == 1))
			{
				ExtraCheck.Checked = true;
				if (ExtraLabel.Enabled)
				{
					try
					{
						// NumericUpDown.Value throws when the value is outside Minimum..Maximum,
						// and the catch then uses the default from defaults.
						ExtraUpDown.Value = (int)Config.Filter.Step;
					}
					catch
					{
						ExtraUpDown.Value = defaults.Step;
					}
				}
				if (LevelDLabel.Enabled)
				{
					try
					{
						LevelDUpDown.Value = (int)Config.Filter.Smoothing;
					}
					catch
					{
						LevelDUpDown.Value = defaults.Smoothing;
					}
				}
				if (LevelCLabel.Enabled)
				{
					try
					{
						LevelCUpDown.Value = (int)Config.Filter.Quality;
					}
					catch
					{
						LevelCUpDown.Value = defaults.Quality;
					}
				}
			}
			// A disabled Choice5Combo is forced to index 0 rather than keeping the saved rotation.
			if (Choice5Combo.Enabled)
			{
				Choice5Combo.SelectedIndex = Config.Rotation;
			}
			else
			{
				Choice5Combo.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Restores the LevelB, LevelA, ValueTwo, ValueOne, Speed and FlagNine settings for tier
		/// value 0. Each one applies only when its check was enabled by UpdateControlStates and its
		/// saved mode flag is 1.
		/// </summary>
		private void LoadLevelSettings(ref FallbackSettings defaults)
		{
			if (LevelBCheck.Enabled && Config.Filter.SizeMode == 1)
			{
				LevelBCheck.Checked = true;
				// Offsets.Size 1 and 2 pick Level2Names[2] and [3]. Any other value selects
				// nothing here and is caught by the -1 test below.
				switch (Config.Offsets.Size)
				{
				case 1:
					LevelBCombo.SelectedItem = Level2Names[2];
					break;
				case 2:
					LevelBCombo.SelectedItem = Level2Names[3];
					break;
				}
				if (LevelBCombo.SelectedIndex == -1)
				{
					LevelBCombo.SelectedIndex = 0;
				}
				try
				{
					LevelBUpDown.Value = Config.Filter.Size;
				}
				catch
				{
					LevelBUpDown.Value = defaults.Size;
				}
			}
			if (LevelACheck.Enabled && Config.Filter.RadiusMode == 1)
			{
				LevelACheck.Checked = true;
				// Offsets.Radius 1, 2 and 8 map to LevelNames[2], [3] and [4]. Anything else ends
				// at index 0 via the check below.
				switch (Config.Offsets.Radius)
				{
				case 1:
					LevelACombo.SelectedItem = LevelNames[2];
					break;
				case 2:
					LevelACombo.SelectedItem = LevelNames[3];
					break;
				case 8:
					LevelACombo.SelectedItem = LevelNames[4];
					break;
				}
				if (LevelACombo.SelectedIndex == -1)
				{
					LevelACombo.SelectedIndex = 0;
				}
				try
				{
					LevelAUpDown.Value = Config.Filter.Radius;
				}
				catch
				{
					LevelAUpDown.Value = defaults.Radius;
				}
			}
			if (ValueTwoCheck.Enabled && Config.Filter.LumaMode == 1)
			{
				ValueTwoCheck.Checked = true;
				try
				{
					ValueTwoUpDown.Value = Config.Filter.Luma;
				}
				catch
				{
					ValueTwoUpDown.Value = defaults.Luma;
				}
			}
			if (ValueOneCheck.Enabled && Config.Filter.ChromaMode == 1u)
			{
				ValueOneCheck.Checked = true;
				try
				{
					ValueOneUpDown.Value = Config.Filter.Chroma;
				}
				catch
				{
					ValueOneUpDown.Value = defaults.Chroma;
				}
			}
			if (SpeedCheck.Enabled && Config.Filter.DetailMode == 1)
			{
				SpeedCheck.Checked = true;
				try
				{
					SpeedUpDown.Value = Config.Filter.Detail;
				}
				catch
				{
					SpeedUpDown.Value = defaults.Detail;
				}
			}
			if (FlagNineCheck.Enabled && Config.Filter.Limit == 1)
			{
				FlagNineCheck.Checked = true;
			}
		}

		/// <summary>
		/// Restores the colour group and the ValueThree, ValueFour, Limit, FlagEight and FlagSeven
		/// settings for tier value 0. It uses the same enabled-and-mode-flag guard as
		/// LoadLevelSettings.
		/// </summary>
		private void LoadRangeSettings(ref FallbackSettings defaults)
		{
			if (AutoExposureCheck.Enabled && Config.Color.Enabled)
			{
				AutoExposureCheck.Checked = true;
				// The wfo edition stores brightness, contrast and hue scaled up, so they are
				// divided here. For example, Brightness 50 becomes 5.0 and Contrast 150 becomes
				// 1.50, while Saturation is used unscaled.
				if (Edition == EditionKind.wfo)
				{
					try
					{
						RateUpDown.Value = new decimal(Config.Color.Brightness) * 0.1m;
					}
					catch
					{
						// The fallbacks are 0 for brightness and saturation and 1 for contrast and
						// hue, not values taken from defaults.
						RateUpDown.Value = Decimal.Zero;
					}
					try
					{
						DelayHighUpDown.Value = new decimal(Config.Color.Contrast) * 0.01m;
					}
					catch
					{
						DelayHighUpDown.Value = Decimal.One;
					}
					try
					{
						DelayMidUpDown.Value = new decimal(Config.Color.Saturation);
					}
					catch
					{
						DelayMidUpDown.Value = Decimal.Zero;
					}
					try
					{
						DelayLowUpDown.Value = new decimal(Config.Color.Hue) * 0.01m;
					}
					catch
					{
						DelayLowUpDown.Value = Decimal.One;
					}
				}
				else
				{
					try
					{
						RateUpDown.Value = new decimal(Config.Color.Brightness);
					}
					catch
					{
						RateUpDown.Value = Decimal.Zero;
					}
					try
					{
						DelayHighUpDown.Value = new decimal(Config.Color.Contrast);
					}
					catch
					{
						DelayHighUpDown.Value = Decimal.One;
					}
					try
					{
						DelayMidUpDown.Value = new decimal(Config.Color.Saturation);
					}
					catch
					{
						DelayMidUpDown.Value = Decimal.Zero;
					}
					try
					{
						DelayLowUpDown.Value = new decimal(Config.Color.Hue);
					}
					catch
					{
						DelayLowUpDown.Value = Decimal.One;
					}
				}
			}
			if (ValueThreeCheck.Enabled && Config.Filter.StrengthMode == 1)
			{
				ValueThreeCheck.Checked = true;
				try
				{
					ValueThreeUpDown.Value = Config.Filter.Strength;
				}
				catch
				{
					ValueThreeUpDown.Value = defaults.Strength;
				}
			}
			if (ValueFourCheck.Enabled && Config.Filter.ThresholdMode == 1)
			{
				ValueFourCheck.Checked = true;
				try
				{
					ValueFourUpDown.Value = Config.Filter.Threshold;
				}
				catch
				{
					ValueFourUpDown.Value = defaults.Threshold;
				}
			}
			if (LimitCheck.Enabled && Config.Filter.ScaleMode == 1)
			{
				LimitCheck.Checked = true;
				try
				{
					LimitUpDown.Value = (decimal)Config.Filter.Scale;
				}
				catch
				{
					LimitUpDown.Value = (decimal)defaults.Scale;
				}
			}
			if (FlagEightCheck.Enabled && Config.Filter.Iterations == 1)
			{
				FlagEightCheck.Checked = true;
			}
			if (FlagSevenCheck.Enabled && Config.Filter.Passes == 1)
			{
				FlagSevenCheck.Checked = true;
			}
		}

		/// <summary>
		/// Loader for nonzero tiers. It restores the colour group the same way as
		/// LoadRangeSettings, then fills the Choice combos and option checks only when the session
		/// reports the Profile feature and the saved profile is vhn. When the feature is missing,
		/// it sets only Choice1Combo and AutoFocusCheck.
		/// </summary>
		private void LoadLegacySettings()
		{
			if (AutoExposureCheck.Enabled && Config.Color.Enabled)
			{
				AutoExposureCheck.Checked = true;
				if (Edition == EditionKind.wfo)
				{
					try
					{
						RateUpDown.Value = new decimal(Config.Color.Brightness) * 0.1m;
					}
					catch
					{
						RateUpDown.Value = Decimal.Zero;
					}
					try
					{
						DelayHighUpDown.Value = new decimal(Config.Color.Contrast) * 0.01m;
					}
					catch
					{
						DelayHighUpDown.Value = Decimal.One;
					}
					try
					{
						DelayMidUpDown.Value = new decimal(Config.Color.Saturation);
					}
					catch
					{
						DelayMidUpDown.Value = Decimal.Zero;
					}
					try
					{
						DelayLowUpDown.Value = new decimal(Config.Color.Hue) * 0.01m;
					}
					catch
					{
						DelayLowUpDown.Value = Decimal.One;
					}
				}
				else
				{
					try
					{
						RateUpDown.Value = new decimal(Config.Color.Brightness);
					}
					catch
					{
						RateUpDown.Value = Decimal.Zero;
					}
					try
					{
						DelayHighUpDown.Value = new decimal(Config.Color.Contrast);
					}
					catch
					{
						DelayHighUpDown.Value = Decimal.One;
					}
					try
					{
						DelayMidUpDown.Value = new decimal(Config.Color.Saturation);
					}
					catch
					{
						DelayMidUpDown.Value = Decimal.Zero;
					}
					try
					{
						DelayLowUpDown.Value = new decimal(Config.Color.Hue);
					}
					catch
					{
						DelayLowUpDown.Value = Decimal.One;
					}
				}
			}
			if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Profile))
			{
				if (Config.Filter.Profile == ProfileType.vhn)
				{
					try
					{
						Choice3Combo.SelectedIndex = Config.Filter.Width;
					}
					catch
					{
						Choice3Combo.SelectedIndex = 0;
					}
					// The level combos and option checks are set only when a nonzero Width was
					// saved.
					if (Config.Filter.Width > 0)
					{
						// Radius 0, 1 and 2 map to LevelNames[0], [2] and [3], and the default
						// branch gives 8 LevelNames[4] and everything else LevelNames[1]. For
						// example, Radius 5 selects LevelNames[1].
						switch (Config.Offsets.Radius)
						{
						default:
							if (Config.Offsets.Radius == 8)
							{
								Choice2Combo.SelectedItem = LevelNames[4];
							}
							else
							{
								Choice2Combo.SelectedItem = LevelNames[1];
							}
							break;
						case 2:
							Choice2Combo.SelectedItem = LevelNames[3];
							break;
						case 1:
							Choice2Combo.SelectedItem = LevelNames[2];
							break;
						case 0:
							Choice2Combo.SelectedItem = LevelNames[0];
							break;
						}
						// Size 0, 1 and 2 map to Level2Names[0], [2] and [3], and any other size
						// gives Level2Names[1]. This differs from the no-Profile branch below,
						// where other sizes give Level2Names[0].
						switch (Config.Offsets.Size)
						{
						case 2:
							Choice1Combo.SelectedItem = Level2Names[3];
							break;
						case 1:
							Choice1Combo.SelectedItem = Level2Names[2];
							break;
						case 0:
							Choice1Combo.SelectedItem = Level2Names[0];
							break;
						default:
							Choice1Combo.SelectedItem = Level2Names[1];
							break;
						}
						if (Config.Offsets.Luma == 1)
						{
							MirrorCheck.Checked = true;
						}
						if (Config.Offsets.Chroma == 1)
						{
							AutoFocusCheck.Checked = true;
						}
						if (Config.Offsets.Detail == 1)
						{
							Option2Check.Checked = true;
						}
						if (Config.Offsets.Limit == 1)
						{
							HorizontalFlipCheck.Checked = true;
						}
					}
					try
					{
						// Runs after UpdateControlStates has reset Choice4Combo and ValueInput, so
						// the saved values win.
						Choice4Combo.SelectedIndex = Config.Filter.Height;
					}
					catch
					{
						Choice4Combo.SelectedIndex = 0;
					}
					ValueInput.Value = Config.Filter.InputValue;
					return;
				}
			}
			else
			{
				// Without the Profile feature, an unknown size falls back to Level2Names[0].
				switch (Config.Offsets.Size)
				{
				case 1:
					Choice1Combo.SelectedItem = Level2Names[2];
					break;
				case 2:
					Choice1Combo.SelectedItem = Level2Names[3];
					break;
				default:
					Choice1Combo.SelectedItem = Level2Names[0];
					break;
				}
				if (Config.Offsets.Chroma == 1)
				{
					AutoFocusCheck.Checked = true;
				}
			}
		}

		private void DetectVersion()
		{
			// Starts at OlderDriver and is raised to RecentDriver only when a driver file of a new
			// enough version is found.
			Tier = CaptureMode.OlderDriver;
			FileVersionInfo fileVersionInfo = null;
			List<string> fileNames = new List<string>();
			// A 4-byte pointer means a 32-bit process, so the 32-bit pair of file names is looked
			// up. Otherwise the 64-bit pair is used.
			if (System.IntPtr.Size == 4)
			{
				fileNames.Add(ByteText.lot(new byte[] { 58, 94, 39, 95, 63, 42, 126, 59, 58, 62, 40, 95, 91, 126, 32, 93, 59, 62, 35, 10 }));
				fileNames.Add(ByteText.lot(new byte[] { 58, 94, 39, 95, 63, 42, 126, 59, 58, 62, 40, 123, 9, 126, 32, 93, 59, 62, 35, 10 }));
			}
			else
			{
				fileNames.Add(ByteText.lot(new byte[] { 58, 94, 39, 95, 63, 42, 126, 59, 58, 13, 40, 95, 91, 126, 32, 93, 59, 62, 35, 10 }));
				fileNames.Add(ByteText.lot(new byte[] { 58, 94, 39, 95, 63, 42, 126, 59, 58, 13, 40, 123, 9, 126, 32, 93, 59, 62, 35, 10 }));
			}
			List<string> list = VersionReader.ReadStrings(Context.Adapter, fileNames);
			string text = "";
			// When two or more strings come back the second is used, otherwise the first. An empty
			// list leaves text empty and Tier at OlderDriver.
			if (list.Count > 1)
			{
				text = list[1];
			}
			else if (list.Count > 0)
			{
				text = list[0];
			}
			if (text != "")
			{
				fileVersionInfo = FileVersionInfo.GetVersionInfo(text);
				if (fileVersionInfo.FileMajorPart >= 9)
				{
					Tier = CaptureMode.RecentDriver;
				}
				else if (fileVersionInfo.FileMajorPart == 8)
				{
					if (fileVersionInfo.FileMinorPart >= 15)
					{
						Tier = CaptureMode.RecentDriver;
					}
					else if (fileVersionInfo.FileMinorPart == 14)
					{
						if (fileVersionInfo.FileBuildPart >= 11)
						{
							Tier = CaptureMode.RecentDriver;
						}
						else if (fileVersionInfo.FileBuildPart == 10 && fileVersionInfo.FilePrivatePart >= 533)
						{
							Tier = CaptureMode.RecentDriver;
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds session state for the mode now selected. IsAdvancedMode is true for any item
		/// after the first, and device controls are loaded only when a connection succeeds in that
		/// mode.
		/// </summary>
		private void ResetState()
		{
			IsAdvancedMode = false;
			if (ModeCombo.SelectedIndex > 0)
			{
				IsAdvancedMode = true;
			}
			// The frame values are cleared to -1 so nothing from an earlier mode survives into the
			// new session.
			State.Id = 1;
			State.X = -1f;
			State.Y = -1f;
			State.Width = -1f;
			State.Height = -1f;
			State.Scale = -1f;
			State.Angle = -1f;
			// Each array gets a single placeholder element rather than staying null. OnModeChanged
			// nulls them, and UpdateControlStates passes them by ref to HasFeature and HasState
			// right after this method returns.
			FeatureEntries = new ControlDescriptor[1];
			FeatureEntries[0] = default(ControlDescriptor);
			FeatureEntries[0].vga.vfz = "";
			EntryGroups = new EntryGroup[1];
			EntryGroups[0] = default(EntryGroup);
			EntryGroups[0].vhb.vfz = "";
			StateEntries = new CaptureItem[1];
			StateEntries[0].Key = (FeatureId)(-1);
			if (IsAdvancedMode && TryConnect())
			{
				LoadDeviceControls();
			}
			// Cleared after any device load, and UpdateControlStates copies this flag straight
			// into SubsetCheck.Enabled.
			ItemsLoaded = false;
			// Device event watching is started only when the OsLevel value is 3 or higher.
			if ((int)DeviceProfile.OsLevel >= 3)
			{
				WatchDeviceEvents();
			}
		}

		/// <summary>
		/// Enables, shows and moves controls to match the tier, edition, mode and reported
		/// features. It checks Contains before every tab and group move, so calling it again after
		/// a mode change does not duplicate or lose controls.
		/// </summary>
		private void UpdateControlStates()
		{
			// AutoExposureCheck stays enabled for the wfo edition, tier value 0 or the
			// ModeNames[2] mode. Any other mode ends with it disabled.
			if (Edition == EditionKind.wfo || (int)Tier == 0)
			{
				AutoExposureCheck.Enabled = true;
			}
			else if (ModeCombo.SelectedItem.ToString() == ModeNames[2])
			{
				AutoExposureCheck.Enabled = true;
			}
			else
			{
				AutoExposureCheck.Enabled = true;
				AutoExposureCheck.Enabled = false;
			}
			SubsetCheck.Enabled = ItemsLoaded;
			if ((int)Tier == 0)
			{
				if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Target))
				{
					TargetLabel.Visible = true;
					TargetCombo.Visible = true;
					FlagTenCheck.Visible = false;
				}
				else
				{
					TargetLabel.Visible = false;
					TargetCombo.Visible = false;
					FlagTenCheck.Visible = true;
				}
				if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelBPrimary) || CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelBSecondary))
				{
					LevelBCheck.Enabled = true;
				}
				else
				{
					LevelBCheck.Enabled = false;
				}
				if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelAPrimary) || CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelASecondary))
				{
					LevelACheck.Enabled = true;
				}
				else
				{
					LevelACheck.Enabled = false;
				}
				ValueTwoCheck.Enabled = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.ValueTwo);
				ValueOneCheck.Enabled = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.ValueOne);
				SpeedCheck.Enabled = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Speed);
				FlagNineCheck.Enabled = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.FlagNine);
				if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.ValueThree))
				{
					ValueThreeCheck.Enabled = true;
				}
				else
				{
					ValueThreeCheck.Enabled = false;
				}
				ValueFourCheck.Enabled = CameraSession.HasState(ref StateEntries, FeatureId.ValueFour);
				LimitCheck.Enabled = CameraSession.HasState(ref StateEntries, FeatureId.Limit);
				FlagEightCheck.Enabled = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.FlagEight);
				FlagSevenCheck.Enabled = CameraSession.HasState(ref StateEntries, FeatureId.FlagSeven);
				// For tier value 0, ExtrasTab and LastTab are hidden while TimingTab (unless
				// restricted) and AdvancedTab are shown. TimingGroup then returns to AdvancedTab
				// at the position saved during load.
				if (!IsRestricted && MainTabs.Controls.Contains(ExtrasTab))
				{
					MainTabs.TabPages.Remove(ExtrasTab);
				}
				if (MainTabs.Controls.Contains(LastTab))
				{
					MainTabs.TabPages.Remove(LastTab);
				}
				if (!IsRestricted && !MainTabs.Controls.Contains(TimingTab))
				{
					MainTabs.TabPages.Add(TimingTab);
				}
				if (!MainTabs.Controls.Contains(AdvancedTab))
				{
					MainTabs.TabPages.Add(AdvancedTab);
				}
				if (!AdvancedTab.Controls.Contains(TimingGroup))
				{
					LastTab.Controls.Remove(TimingGroup);
					AdvancedTab.Controls.Add(TimingGroup);
					TimingGroup.Location = SavedGroupLocation;
					HiddenGroup.Visible = true;
				}
				// The per-mode Choice and input handling below applies only to nonzero tiers.
				return;
			}
			TargetLabel.Visible = false;
			TargetCombo.Visible = false;
			FlagTenCheck.Visible = true;
			// For nonzero tiers, TimingTab and AdvancedTab are removed and TimingGroup is moved
			// onto LastTab in HiddenGroup's place.
			if (!IsRestricted && MainTabs.Controls.Contains(TimingTab))
			{
				MainTabs.TabPages.Remove(TimingTab);
			}
			if (MainTabs.Controls.Contains(AdvancedTab))
			{
				MainTabs.TabPages.Remove(AdvancedTab);
			}
			if (!LastTab.Controls.Contains(TimingGroup))
			{
				AdvancedTab.Controls.Remove(TimingGroup);
				LastTab.Controls.Add(TimingGroup);
				TimingGroup.Location = HiddenGroup.Location;
				HiddenGroup.Visible = false;
			}
			if (IsAdvancedMode)
			{
				// StateEntries is reset to a placeholder, so the HasState results used for tier 0
				// do not carry into this mode.
				StateEntries = new CaptureItem[1];
				StateEntries[0].Key = (FeatureId)(-1);
				bool flag2 = false;
				// The Choice combos are allowed for the wfo edition or the ModeNames[3] mode, and
				// the input controls additionally require a non-wfo edition.
				if (Edition == EditionKind.wfo)
				{
					flag2 = true;
				}
				else if (ModeCombo.SelectedItem.ToString() == ModeNames[3])
				{
					flag2 = true;
				}
				if (flag2 && CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Choice3))
				{
					Choice3Combo.Enabled = true;
				}
				else
				{
					Choice3Combo.Enabled = false;
				}
				if (flag2 && CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Choice4))
				{
					Choice4Combo.Enabled = true;
				}
				else
				{
					Choice4Combo.Enabled = false;
				}
				if (flag2 && CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Input) && Edition != EditionKind.wfo)
				{
					ValueInput.Enabled = true;
					ValueSlider.Enabled = true;
				}
				else
				{
					ValueInput.Enabled = false;
					ValueSlider.Enabled = false;
				}
			}
			else
			{
				Choice3Combo.Enabled = false;
				Choice4Combo.Enabled = false;
				ValueInput.Enabled = false;
				ValueSlider.Enabled = false;
			}
			if (Edition == EditionKind.wfo)
			{
				ValueLabel.Visible = false;
				ValueInput.Visible = false;
				ValueSlider.Visible = false;
			}
			// These resets run on every call. LoadLegacySettings runs after this during load, so
			// the saved values replace them.
			Choice3Combo.SelectedIndex = 0;
			Choice4Combo.SelectedIndex = 0;
			ValueInput.Value = Decimal.Zero;
		}

		/// <summary>
		/// Switching mode clears every check, repaints so the cleared state shows during the slow
		/// part, and ends any open session. It then rebuilds through ResetState and
		/// UpdateControlStates. Saved Config values are not reloaded, so the user starts the new
		/// mode with nothing checked.
		/// </summary>
		private void OnModeChanged(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			ExtendedCheck.Checked = false;
			SubsetCheck.Checked = false;
			ExtraCheck.Checked = false;
			LevelBCheck.Checked = false;
			LevelACheck.Checked = false;
			ValueTwoCheck.Checked = false;
			ValueOneCheck.Checked = false;
			SpeedCheck.Checked = false;
			FlagNineCheck.Checked = false;
			AutoExposureCheck.Checked = false;
			ValueThreeCheck.Checked = false;
			ValueFourCheck.Checked = false;
			LimitCheck.Checked = false;
			FlagEightCheck.Checked = false;
			FlagSevenCheck.Checked = false;
			Choice3Combo.SelectedIndex = 0;
			Choice4Combo.SelectedIndex = 0;
			Update();
			if (Matcher != null)
			{
				// Pending items are pushed before Matcher.vou() is called, and OnFormClosing uses
				// the same order.
				PushPendingItems();
				Matcher.vou();
			}
			Matcher = null;
			SelectedIndexCache = -1;
			ItemsLoaded = false;
			State = default(FrameData);
			// Nulling the arrays is safe only because ResetState recreates them before
			// UpdateControlStates reads them.
			FeatureEntries = null;
			EntryGroups = null;
			StateEntries = null;
			ResetState();
			UpdateControlStates();
			Cursor = Cursors.Default;
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (Matcher != null)
			{
				PushPendingItems();
				Matcher.vou();
			}
			// The handle is passed to the driver's tdd first and then closed, and it is zeroed so
			// a second close attempt is skipped.
			if (System.IntPtr.Zero != deviceHandle)
			{
				DeviceProfile.Entries.Driver.tdd(deviceHandle);
				HandleCleanup.CloseHandle(deviceHandle);
				deviceHandle = System.IntPtr.Zero;
			}
			Application.ThreadException -= OnThreadException;
		}

		private void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			// An unhandled exception can cut off a method that set the wait cursor before it
			// restores the default, so the cursor is reset here.
			Cursor = Cursors.Default;
			MessageBox.Show(this, e.Exception.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Builds Config from nothing rather than editing the loaded one. It starts from the
		/// default filter tuning and reset offsets, so any setting whose control is unchecked goes
		/// back to its default. The save routines are split by tier the same way as the loaders.
		/// </summary>
		private void OnOkClicked(object sender, EventArgs e)
		{
			Config = default(AppConfig);
			Config.ProfileName = "";
			SettingsFile.SetDefaultTuning(ref Config.Filter);
			SettingsFile.ResetTuningOffsets(ref Config.Offsets);
			if (IsAdvancedMode)
			{
				Config.Filter.Enabled = true;
			}
			SaveOptions();
			if ((int)Tier == 0)
			{
				SaveCombatOptions();
				SaveScaleOptions();
			}
			else
			{
				SaveAdvancedOptions();
			}
			// Setting DialogResult on a modal form closes it, and the caller receives OK.
			base.DialogResult = DialogResult.OK;
		}
	}
}
