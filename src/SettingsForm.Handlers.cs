using System;
using System.Windows.Forms;

namespace App
{
	public partial class SettingsForm : Form
	{
		/// <summary>
		/// Writes the checked groups of the dialog into Config. Unchecked groups are skipped, so
		/// their earlier Config values stay as they were rather than being reset.
		/// </summary>
		private void SaveOptions()
		{
			if (ColorSourceCheck.Checked)
			{
				uint width = 0u;
				uint height = 0u;
				// The resolution text is split at the first separator found; the lower-cased
				// search is tried before the second form. The separator is a single character,
				// since the height is read from separator + 1.
				int separator = ProfileCombo.Text.ToLower().IndexOf(ByteText.Decode(new byte[] { 61, 10 }));
				if (separator < 0)
				{
					separator = ProfileCombo.Text.IndexOf(ByteText.Decode(new byte[] { 94, 9 }));
				}
				try
				{
					// A separator at index 0 means there is no width, so only a positive index is
					// parsed. Text like "x720" leaves both sizes at zero.
					if (separator > 0)
					{
						width = Convert.ToUInt32(ProfileCombo.Text.Substring(0, separator));
						height = Convert.ToUInt32(ProfileCombo.Text.Substring(separator + 1));
					}
				}
				catch
				{
					width = 0u;
					height = 0u;
				}
				// A zero width or height leaves Config.Resolution untouched, including its Enabled
				// flag.
				if (width > 0u && height > 0u)
				{
					Config.Resize.Enabled = true;
					Config.Resize.Width = width;
					Config.Resize.Height = height;
					Config.Resize.KeepAspect = InvertCheck.Checked;
				}
			}
			if (RangeCheck.Checked)
			{
				// All four values at zero counts as "not set", so the range is not enabled.
				// Casting to uint drops any fractional part of the boxes.
				if (RangeMinUpDown.Value != default(decimal) || RangeMaxUpDown.Value != default(decimal) || RangeStepUpDown.Value != default(decimal) || RangeOffsetUpDown.Value != default(decimal))
				{
					Config.Crop.Enabled = true;
					Config.Crop.Top = (uint)RangeMinUpDown.Value;
					Config.Crop.Left = (uint)RangeMaxUpDown.Value;
					Config.Crop.Right = (uint)RangeStepUpDown.Value;
					Config.Crop.Bottom = (uint)RangeOffsetUpDown.Value;
				}
			}
			if (ExtendedCheck.Checked)
			{
				Config.Deinterlace.Enabled = true;
				Config.Offsets.Mode = SourceCombo.SelectedIndex;
				Config.Deinterlace.DoubleRate = ReverseCheck.Checked;
				if (AutoDetectCheck.Checked)
				{
					// The auto-detect value is stored only when the device reports that feature,
					// but the mode is set either way.
					if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.AutoDetect))
					{
						Config.Filter.Method = 1u;
					}
					Config.Offsets.Method = 1;
				}
			}
			// A preset is stored only when one is actually selected; index -1 means none.
			if (PresetCheck.Checked && PresetCombo.SelectedIndex != -1)
			{
				Config.Trim.Enabled = true;
				string preset = PresetCombo.SelectedItem.ToString();
				// Frame intervals are in 100-nanosecond units: 333333 is one thirtieth of a
				// second, about 30 frames per second. A preset that matches no entry leaves
				// FrameInterval unchanged.
				if (preset == ByteText.Decode(new byte[] { 95, 37, 37, 91, 41, 58, 96, 13, 95, 10 }))
				{
					Config.Trim.Start = 166667L;
				}
				else if (preset == ByteText.Decode(new byte[] { 95, 33, 41, 63, 41, 60, 124, 33, 95, 10 }))
				{
					Config.Trim.Start = 166833L;
				}
				else if (preset == ByteText.Decode(new byte[] { 95, 33, 37, 91, 41, 58, 96, 13, 95, 10 }))
				{
					Config.Trim.Start = 200000L;
				}
				else if (preset == ByteText.Decode(new byte[] { 95, 58, 37, 91, 41, 58, 96, 13, 95, 10 }))
				{
					Config.Trim.Start = 333333L;
				}
				else if (preset == ByteText.Decode(new byte[] { 95, 9, 41, 63, 41, 60, 124, 36, 95, 10 }))
				{
					Config.Trim.Start = 333667L;
				}
				else if (preset == ByteText.Decode(new byte[] { 95, 9, 39, 63, 41, 58, 96, 13, 95, 10 }))
				{
					Config.Trim.Start = 400000L;
				}
				else if (preset == ByteText.Decode(new byte[] { 95, 9, 39, 91, 41, 58, 96, 13, 95, 10 }))
				{
					Config.Trim.Start = 416667L;
				}
				else if (preset == ByteText.Decode(new byte[] { 95, 9, 38, 63, 41, 60, 124, 36, 95, 37 }))
				{
					Config.Trim.Start = 417083L;
				}
				else if (preset == ByteText.Decode(new byte[] { 95, 93, 39, 63, 41, 58, 96, 13, 95, 10 }))
				{
					Config.Trim.Start = 666667L;
				}
				else if (preset == ByteText.Decode(new byte[] { 95, 93, 37, 91, 41, 58, 96, 13, 95, 10 }))
				{
					Config.Trim.Start = 1000000L;
				}
			}
			if (SubsetCheck.Checked)
			{
				Config.Offsets.Level = SubsetCombo.SelectedIndex;
				if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Target))
				{
					// The target combo is zero-based, while the stored level starts at 1. Without
					// the feature the level is forced to 1.
					Config.Trim.Duration = TargetCombo.SelectedIndex + 1;
				}
				else
				{
					Config.Trim.Duration = 1;
				}
			}
			if (ExtraCheck.Checked)
			{
				if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Extra))
				{
					Config.Filter.QualityMode = 1u;
					// The label's Enabled state reflects whether the device supports that amount
					// (see OnAuraToggled), so unsupported values are not saved.
					if (ExtraLabel.Enabled)
					{
						Config.Filter.Step = (uint)ExtraUpDown.Value;
					}
					if (LevelDLabel.Enabled)
					{
						Config.Filter.Smoothing = (uint)LevelDUpDown.Value;
					}
					if (LevelCLabel.Enabled)
					{
						Config.Filter.Quality = (uint)LevelCUpDown.Value;
					}
					// This -1 is always overwritten to 1 below, because the assignment after the
					// branches runs unconditionally.
					Config.Offsets.Quality = -1;
				}
				else if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.ExtraAlternate))
				{
					Config.Filter.QualityMode = 1u;
				}
				Config.Offsets.Quality = 1;
			}
			Config.Rotation = Choice5Combo.SelectedIndex;
		}

		/// <summary>
		/// Saves the level and value groups whose check boxes are ticked. It assumes each ticked
		/// combo has a selection, because SelectedItem is dereferenced.
		/// </summary>
		private void SaveCombatOptions()
		{
			if (LevelBCheck.Checked)
			{
				Config.Filter.SizeMode = 1u;
				Config.Filter.Size = (uint)LevelBUpDown.Value;
				string level = LevelBCombo.SelectedItem.ToString();
				// Names are matched from the highest index downward. Any other selection,
				// including index 0 or 1, maps to mode -1.
				if (level == Level2Names[3])
				{
					Config.Offsets.Size = 2;
				}
				else if (level == Level2Names[2])
				{
					Config.Offsets.Size = 1;
				}
				else
				{
					Config.Offsets.Size = -1;
				}
			}
			if (LevelACheck.Checked)
			{
				Config.Filter.RadiusMode = 1u;
				Config.Filter.Radius = (uint)LevelAUpDown.Value;
				string level = LevelACombo.SelectedItem.ToString();
				if (level == LevelNames[4])
				{
					Config.Offsets.Radius = 8;
				}
				else if (level == LevelNames[3])
				{
					Config.Offsets.Radius = 2;
				}
				else if (level == LevelNames[2])
				{
					Config.Offsets.Radius = 1;
				}
				else
				{
					Config.Offsets.Radius = -1;
				}
			}
			if (ValueTwoCheck.Checked)
			{
				Config.Offsets.Luma = -1;
				Config.Filter.LumaMode = 1u;
				Config.Filter.Luma = (uint)ValueTwoUpDown.Value;
			}
			if (ValueOneCheck.Checked)
			{
				Config.Offsets.Chroma = -1;
				Config.Filter.ChromaMode = 1u;
				Config.Filter.Chroma = (uint)ValueOneUpDown.Value;
			}
			if (SpeedCheck.Checked)
			{
				Config.Offsets.Detail = -1;
				Config.Filter.DetailMode = 1u;
				Config.Filter.Detail = (uint)SpeedUpDown.Value;
			}
			if (FlagNineCheck.Checked)
			{
				Config.Offsets.Limit = -1;
				Config.Filter.Limit = 1u;
			}
		}

		/// <summary>
		/// Identical to the timing part of SaveAdvancedOptions, so both must be kept in step.
		/// </summary>
		private void SaveScaleOptions()
		{
			if (AutoExposureCheck.Checked)
			{
				Config.Color.Enabled = true;
				// The Lite edition takes values from the sliders in raw slider units, without the
				// tenths or hundredths scaling that the number boxes use. The other editions use
				// the number boxes.
				if (Edition == EditionKind.Lite)
				{
					Config.Color.Brightness = RateTrack.Value;
					Config.Color.Contrast = DelayHighTrack.Value;
					Config.Color.Saturation = DelayMidTrack.Value;
					Config.Color.Hue = DelayLowTrack.Value;
				}
				else
				{
					Config.Color.Brightness = (float)RateUpDown.Value;
					Config.Color.Contrast = (float)DelayHighUpDown.Value;
					Config.Color.Saturation = (float)DelayMidUpDown.Value;
					Config.Color.Hue = (float)DelayLowUpDown.Value;
				}
			}
			if (ValueThreeCheck.Checked)
			{
				Config.Offsets.Strength = -1;
				Config.Filter.StrengthMode = 1u;
				Config.Filter.Strength = (uint)ValueThreeUpDown.Value;
			}
			if (ValueFourCheck.Checked)
			{
				Config.Offsets.Threshold = -1;
				Config.Filter.ThresholdMode = 1u;
				Config.Filter.Threshold = (uint)ValueFourUpDown.Value;
			}
			if (LimitCheck.Checked)
			{
				Config.Offsets.Scale = -1;
				Config.Filter.ScaleMode = 1u;
				Config.Filter.Scale = (double)LimitUpDown.Value;
			}
			if (FlagEightCheck.Checked)
			{
				Config.Offsets.Iterations = -1;
				Config.Filter.Iterations = 1u;
			}
			if (FlagSevenCheck.Checked)
			{
				Config.Offsets.Passes = -1;
				Config.Filter.Passes = 1u;
			}
		}

		/// <summary>
		/// Profile-dependent settings are written only when the device reports the Profile feature.
		/// </summary>
		private void SaveAdvancedOptions()
		{
			if (AutoExposureCheck.Checked)
			{
				Config.Color.Enabled = true;
				if (Edition == EditionKind.Lite)
				{
					Config.Color.Brightness = RateTrack.Value;
					Config.Color.Contrast = DelayHighTrack.Value;
					Config.Color.Saturation = DelayMidTrack.Value;
					Config.Color.Hue = DelayLowTrack.Value;
				}
				else
				{
					Config.Color.Brightness = (float)RateUpDown.Value;
					Config.Color.Contrast = (float)DelayHighUpDown.Value;
					Config.Color.Saturation = (float)DelayMidUpDown.Value;
					Config.Color.Hue = (float)DelayLowUpDown.Value;
				}
			}
			if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Profile))
			{
				if (Edition == EditionKind.Lite)
				{
					Config.Filter.Profile = ProfileType.Custom;
				}
				else if (ModeCombo.SelectedItem.ToString() == ModeNames[2])
				{
					Config.Filter.Profile = ProfileType.Standard;
				}
				else
				{
					Config.Filter.Profile = ProfileType.Custom;
				}
				if (Config.Filter.Profile == ProfileType.Custom)
				{
					if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Choice3))
					{
						Config.Filter.Width = Choice3Combo.SelectedIndex;
						// Index 0 means the sub-options are off (see OnSelectionChanged), so the
						// level and flag modes are written only for a non-zero choice.
						if (Config.Filter.Width > 0)
						{
							string levelA = Choice2Combo.SelectedItem.ToString();
							// Unlike SaveCombatOptions, an unmatched name here leaves LevelAMode
							// unchanged instead of setting -1.
							if (levelA == LevelNames[4])
							{
								Config.Offsets.Radius = 8;
							}
							else if (levelA == LevelNames[3])
							{
								Config.Offsets.Radius = 2;
							}
							else if (levelA == LevelNames[2])
							{
								Config.Offsets.Radius = 1;
							}
							else if (levelA == LevelNames[1])
							{
								Config.Offsets.Radius = -1;
							}
							string levelB = Choice1Combo.SelectedItem.ToString();
							if (levelB == Level2Names[3])
							{
								Config.Offsets.Size = 2;
							}
							else if (levelB == Level2Names[2])
							{
								Config.Offsets.Size = 1;
							}
							else if (levelB == Level2Names[1])
							{
								Config.Offsets.Size = -1;
							}
							if (MirrorCheck.Checked)
							{
								Config.Offsets.Luma = 1;
							}
							if (AutoFocusCheck.Checked)
							{
								Config.Offsets.Chroma = 1;
							}
							if (Option2Check.Checked)
							{
								Config.Offsets.Detail = 1;
							}
							if (HorizontalFlipCheck.Checked)
							{
								Config.Offsets.Limit = 1;
							}
						}
					}
					if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Choice4))
					{
						Config.Filter.Height = Choice4Combo.SelectedIndex;
						Config.Offsets.Iterations = -1;
						Config.Offsets.StrengthBase = -1;
						Config.Offsets.Strength = -1;
						Config.Offsets.Threshold = -1;
						Config.Offsets.Passes = -1;
					}
					// The manual input value applies only while automatic timing is off.
					if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Input) && !AutoExposureCheck.Checked)
					{
						Config.Filter.InputValue = (int)ValueInput.Value;
					}
				}
			}
		}

		private void OnCancelClicked(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Every control in the group except the toggle itself follows the toggle. Clearing the
		/// text on disable makes SaveOptions parse nothing.
		/// </summary>
		private void OnSizeGroupToggled(object sender, EventArgs e)
		{
			foreach (Control item in SizeGroup.Controls)
			{
				if (item == ColorSourceCheck)
				{
					continue;
				}
				item.Enabled = ColorSourceCheck.Checked;
			}
			if (!ColorSourceCheck.Checked)
			{
				ProfileCombo.Text = "";
				InvertCheck.Checked = false;
			}
		}

		/// <summary>
		/// Records Backspace so the KeyPress filter, which runs after KeyDown, lets it through.
		/// </summary>
		private void OnKeyDownTrackBackspace(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back)
			{
				BackspacePressed = true;
				return;
			}
			BackspacePressed = false;
		}

		/// <summary>
		/// Allows digits, and allows a separator character only when the text already contains one.
		/// Any other key is swallowed.
		/// </summary>
		private void OnKeyPressFilter(object sender, KeyPressEventArgs e)
		{
			if (BackspacePressed)
			{
				return;
			}
			string key = e.KeyChar.ToString().ToLower();
			if (key == ByteText.Decode(new byte[] { 61, 10 }) || key == ByteText.Decode(new byte[] { 94, 9 }))
			{
				// When there is no separator yet, the typed one is accepted and the method returns
				// early. A second separator falls through and is rejected.
				if (!ProfileCombo.Text.ToLower().Contains(ByteText.Decode(new byte[] { 61, 10 })) && !ProfileCombo.Text.ToLower().Contains(ByteText.Decode(new byte[] { 94, 9 })))
				{
					return;
				}
			}
			else
			{
				int digit = 0;
				if (int.TryParse(e.KeyChar.ToString(), out digit))
				{
					return;
				}
			}
			e.Handled = true;
		}

		private void OnExtraGroupToggled(object sender, EventArgs e)
		{
			foreach (Control item in RangeGroup.Controls)
			{
				if (item == RangeCheck)
				{
					continue;
				}
				item.Enabled = RangeCheck.Checked;
			}
			// Resetting all four values to zero makes SaveOptions treat the range as unset.
			if (!RangeCheck.Checked)
			{
				RangeMinUpDown.Value = default(decimal);
				RangeMaxUpDown.Value = default(decimal);
				RangeStepUpDown.Value = default(decimal);
				RangeOffsetUpDown.Value = default(decimal);
			}
		}

		private void OnPanelToggled(object sender, EventArgs e)
		{
			foreach (Control item in PanelGroup.Controls)
			{
				if (item == ExtendedCheck)
				{
					continue;
				}
				item.Enabled = ExtendedCheck.Checked;
			}
			if (ExtendedCheck.Checked)
			{
				// Enabling picks the first source so SaveOptions never stores -1 while the group
				// is on.
				SourceCombo.SelectedIndex = 0;
				return;
			}
			SourceCombo.SelectedIndex = -1;
			ReverseCheck.Checked = false;
			AutoDetectCheck.Checked = false;
		}

		private void OnPrimaryToggled(object sender, EventArgs e)
		{
			if (AutoDetectCheck.Checked)
			{
				UpdateProperty(CameraSession.FeatureKind.AutoDetect, true, 1f);
				return;
			}
			UpdateProperty(CameraSession.FeatureKind.AutoDetect, false, 0f);
		}

		private void OnSpecialToggled(object sender, EventArgs e)
		{
			PresetLabel.Enabled = PresetCheck.Checked;
			PresetCombo.Enabled = PresetLabel.Enabled;
			if (!PresetCheck.Checked)
			{
				PresetCombo.SelectedIndex = -1;
			}
		}

		private void OnModeToggled(object sender, EventArgs e)
		{
			SubsetLabel.Enabled = SubsetCheck.Checked;
			SubsetCombo.Enabled = SubsetLabel.Enabled;
			// With Subset on, the first entry is selected; the target combo is used only when the
			// device supports Target. FlagTen is offered only when Target is absent.
			if (SubsetCheck.Checked)
			{
				SubsetCombo.SelectedIndex = 0;
				bool hasTarget = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Target);
				TargetLabel.Enabled = hasTarget;
				TargetCombo.Enabled = hasTarget;
				if (hasTarget)
				{
					TargetCombo.SelectedIndex = 0;
				}
				else
				{
					TargetCombo.SelectedIndex = -1;
				}
				if (hasTarget)
				{
					FlagTenCheck.Enabled = false;
					FlagTenCheck.Checked = false;
				}
				else
				{
					FlagTenCheck.Enabled = true;
				}
			}
			else
			{
				SubsetCombo.SelectedIndex = -1;
				TargetLabel.Enabled = false;
				TargetCombo.Enabled = false;
				TargetCombo.SelectedIndex = -1;
				FlagTenCheck.Enabled = false;
				FlagTenCheck.Checked = false;
			}
			// Sends the toggle to Subset when supported, otherwise to the alternate feature; the
			// two are never both sent.
			if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Subset))
			{
				if (SubsetCheck.Checked)
				{
					UpdateProperty(CameraSession.FeatureKind.Subset, true, 1f);
					return;
				}
				UpdateProperty(CameraSession.FeatureKind.Subset, false, 0f);
				return;
			}
			if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.SubsetAlternate))
			{
				if (SubsetCheck.Checked)
				{
					UpdateProperty(CameraSession.FeatureKind.SubsetAlternate, true, 1f);
					return;
				}
				UpdateProperty(CameraSession.FeatureKind.SubsetAlternate, false, 0f);
			}
		}

		private void OnModeLevelChanged(object sender, EventArgs e)
		{
			// The target index maps to the values 1, 2 and 4. Other indices, including -1, send
			// nothing.
			switch (TargetCombo.SelectedIndex)
			{
				case 0:
					UpdateProperty(CameraSession.FeatureKind.Target, true, 1f);
					break;
				case 1:
					UpdateProperty(CameraSession.FeatureKind.Target, true, 2f);
					break;
				case 2:
					UpdateProperty(CameraSession.FeatureKind.Target, true, 4f);
					break;
			}
		}

		/// <summary>
		/// On enable, each amount control is enabled only when the device reports its feature. On
		/// disable, the values go back to the defaults from SettingsFile, which also fires their
		/// ValueChanged handlers.
		/// </summary>
		private void OnAuraToggled(object sender, EventArgs e)
		{
			if (ExtraCheck.Checked)
			{
				ExtraLabel.Enabled = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.ExtraAmount);
				ExtraTrack.Enabled = ExtraLabel.Enabled;
				ExtraUpDown.Enabled = ExtraLabel.Enabled;
				LevelDLabel.Enabled = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelD);
				LevelDTrack.Enabled = LevelDLabel.Enabled;
				LevelDUpDown.Enabled = LevelDLabel.Enabled;
				LevelCLabel.Enabled = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelC);
				LevelCTrack.Enabled = LevelCLabel.Enabled;
				LevelCUpDown.Enabled = LevelCLabel.Enabled;
			}
			else
			{
				FallbackSettings defaults = default(FallbackSettings);
				SettingsFile.SetDefaultTuning(ref defaults);
				ExtraUpDown.Value = (decimal)defaults.Step;
				LevelDUpDown.Value = (decimal)defaults.Smoothing;
				LevelCUpDown.Value = (decimal)defaults.Quality;
				foreach (Control item in SubGroup.Controls)
				{
					if (item == ExtraCheck)
					{
						continue;
					}
					item.Enabled = false;
				}
			}
			// Extra takes priority over ExtraAlternate, the same way SaveOptions chooses between
			// them.
			if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.Extra))
			{
				if (ExtraCheck.Checked)
				{
					UpdateProperty(CameraSession.FeatureKind.Extra, true, 1f);
					return;
				}
				UpdateProperty(CameraSession.FeatureKind.Extra, false, 0f);
				return;
			}
			if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.ExtraAlternate))
			{
				if (ExtraCheck.Checked)
				{
					UpdateProperty(CameraSession.FeatureKind.ExtraAlternate, true, 1f);
					return;
				}
				UpdateProperty(CameraSession.FeatureKind.ExtraAlternate, false, 0f);
			}
		}

		private void OnNumericValueChanged(object sender, EventArgs e)
		{
			if (sender == ExtraUpDown)
			{
				// Unhook Scroll while moving the slider from code so the slider and number box do
				// not keep updating each other. Re-attach right after, or the slider stops driving
				// the number box.
				ExtraTrack.Scroll -= new EventHandler(OnTrackBarScrolled);
				ExtraTrack.Value = (int)ExtraUpDown.Value;
				ExtraTrack.Scroll += new EventHandler(OnTrackBarScrolled);
				UpdatePropertyPair(CameraSession.FeatureKind.Extra, CameraSession.FeatureKind.ExtraAmount, ExtraCheck.Checked, (float)ExtraUpDown.Value);
				return;
			}
			if (sender == LevelDUpDown)
			{
				LevelDTrack.Scroll -= new EventHandler(OnTrackBarScrolled);
				LevelDTrack.Value = (int)LevelDUpDown.Value;
				LevelDTrack.Scroll += new EventHandler(OnTrackBarScrolled);
				UpdatePropertyPair(CameraSession.FeatureKind.Extra, CameraSession.FeatureKind.LevelD, ExtraCheck.Checked, (float)LevelDUpDown.Value);
				return;
			}
			if (sender == LevelCUpDown)
			{
				LevelCTrack.Scroll -= new EventHandler(OnTrackBarScrolled);
				LevelCTrack.Value = (int)LevelCUpDown.Value;
				LevelCTrack.Scroll += new EventHandler(OnTrackBarScrolled);
				UpdatePropertyPair(CameraSession.FeatureKind.Extra, CameraSession.FeatureKind.LevelC, ExtraCheck.Checked, (float)LevelCUpDown.Value);
			}
		}

		private void OnTrackBarScrolled(object sender, EventArgs e)
		{
			if (sender == ExtraTrack)
			{
				ExtraUpDown.Value = (decimal)ExtraTrack.Value;
				return;
			}
			if (sender == LevelDTrack)
			{
				LevelDUpDown.Value = (decimal)LevelDTrack.Value;
				return;
			}
			if (sender == LevelCTrack)
			{
				LevelCUpDown.Value = (decimal)LevelCTrack.Value;
			}
		}

		/// <summary>
		/// Ticking the box selects index 0, so the combo check below always finds a selection.
		/// Unticking sets it to -1 and turns both device features off.
		/// </summary>
		private void OnSecondaryAbilityToggled(object sender, EventArgs e)
		{
			if (LevelBCheck.Checked)
			{
				LevelBLabel.Enabled = true;
				LevelBCombo.Enabled = true;
				LevelBCombo.SelectedIndex = 0;
				if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelBPrimary) || CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelBSecondary))
				{
					LevelBValueLabel.Enabled = true;
					LevelBTrack.Enabled = true;
					LevelBUpDown.Enabled = true;
				}
			}
			else
			{
				LevelBLabel.Enabled = false;
				LevelBCombo.Enabled = false;
				LevelBCombo.SelectedIndex = -1;
				FallbackSettings defaults = default(FallbackSettings);
				SettingsFile.SetDefaultTuning(ref defaults);
				LevelBUpDown.Value = (decimal)defaults.Size;
				LevelBValueLabel.Enabled = false;
				LevelBTrack.Enabled = false;
				LevelBUpDown.Enabled = false;
			}
			if (LevelBCombo.SelectedIndex != -1)
			{
				// Index 1 prefers the secondary feature over the primary; explicit higher names
				// address one feature directly without checking support.
				if (LevelBCombo.SelectedItem.ToString() == Level2Names[1])
				{
					if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelBSecondary))
					{
						UpdateProperty(CameraSession.FeatureKind.LevelBSecondary, true, 1f);
						return;
					}
					if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelBPrimary))
					{
						UpdateProperty(CameraSession.FeatureKind.LevelBPrimary, true, 1f);
						return;
					}
				}
				else
				{
					if (LevelBCombo.SelectedItem.ToString() == Level2Names[2])
					{
						UpdateProperty(CameraSession.FeatureKind.LevelBPrimary, true, 1f);
						return;
					}
					if (LevelBCombo.SelectedItem.ToString() == Level2Names[3])
					{
						UpdateProperty(CameraSession.FeatureKind.LevelBSecondary, true, 1f);
						return;
					}
				}
			}
			else
			{
				if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelBPrimary))
				{
					UpdateProperty(CameraSession.FeatureKind.LevelBPrimary, false, 0f);
				}
				if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelBSecondary))
				{
					UpdateProperty(CameraSession.FeatureKind.LevelBSecondary, false, 0f);
				}
			}
		}

		private void OnSecondaryNumericChanged(object sender, EventArgs e)
		{
			// Same unhook and rehook as the other slider syncs; the handler removed must be the
			// one attached, OnNumericTrackScrolled.
			LevelBTrack.Scroll -= new EventHandler(OnNumericTrackScrolled);
			LevelBTrack.Value = (int)LevelBUpDown.Value;
			LevelBTrack.Scroll += new EventHandler(OnNumericTrackScrolled);
		}

		private void OnPrimaryAbilityToggled(object sender, EventArgs e)
		{
			if (LevelACheck.Checked)
			{
				LevelALabel.Enabled = true;
				LevelACombo.Enabled = true;
				LevelACombo.SelectedIndex = 0;
				if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelAPrimary) || CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelASecondary))
				{
					LevelAValueLabel.Enabled = true;
					LevelATrack.Enabled = true;
					LevelAUpDown.Enabled = true;
				}
			}
			else
			{
				LevelALabel.Enabled = false;
				LevelACombo.Enabled = false;
				LevelACombo.SelectedIndex = -1;
				FallbackSettings defaults = default(FallbackSettings);
				SettingsFile.SetDefaultTuning(ref defaults);
				LevelAUpDown.Value = (decimal)defaults.Radius;
				LevelAValueLabel.Enabled = false;
				LevelATrack.Enabled = false;
				LevelAUpDown.Enabled = false;
			}
			if (LevelACombo.SelectedIndex != -1)
			{
				// Here the primary feature is preferred over the secondary, which is the opposite
				// order to LevelB.
				if (LevelACombo.SelectedItem.ToString() == LevelNames[1])
				{
					if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelAPrimary))
					{
						UpdateProperty(CameraSession.FeatureKind.LevelAPrimary, true, 1f);
						return;
					}
					if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelASecondary))
					{
						UpdateProperty(CameraSession.FeatureKind.LevelASecondary, true, 1f);
						return;
					}
				}
				else
				{
					if (LevelACombo.SelectedItem.ToString() == LevelNames[2])
					{
						UpdateProperty(CameraSession.FeatureKind.LevelAPrimary, true, 1f);
						return;
					}
					if (LevelACombo.SelectedItem.ToString() == LevelNames[3])
					{
						UpdateProperty(CameraSession.FeatureKind.LevelASecondary, true, 1f);
						return;
					}
				}
			}
			else
			{
				if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelAPrimary))
				{
					UpdateProperty(CameraSession.FeatureKind.LevelAPrimary, false, 0f);
				}
				if (CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.LevelASecondary))
				{
					UpdateProperty(CameraSession.FeatureKind.LevelASecondary, false, 0f);
				}
			}
		}

		private void OnPrimaryNumericChanged(object sender, EventArgs e)
		{
			LevelATrack.Scroll -= new EventHandler(OnNumericTrackScrolled);
			LevelATrack.Value = (int)LevelAUpDown.Value;
			LevelATrack.Scroll += new EventHandler(OnNumericTrackScrolled);
			UpdatePropertyPair(CameraSession.FeatureKind.LevelAPrimary, CameraSession.FeatureKind.LevelAValue, LevelACheck.Checked, (float)LevelAUpDown.Value);
		}

		private void OnRangeToggled(object sender, EventArgs e)
		{
			if (ValueTwoCheck.Checked)
			{
				ValueTwoTrack.Enabled = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.ValueTwoAmount);
				ValueTwoUpDown.Enabled = ValueTwoTrack.Enabled;
			}
			else
			{
				ValueTwoTrack.Enabled = false;
				ValueTwoUpDown.Enabled = false;
				FallbackSettings defaults = default(FallbackSettings);
				SettingsFile.SetDefaultTuning(ref defaults);
				ValueTwoUpDown.Value = (decimal)defaults.Luma;
			}
			if (ValueTwoCheck.Checked)
			{
				UpdateProperty(CameraSession.FeatureKind.ValueTwo, true, 1f);
				return;
			}
			UpdateProperty(CameraSession.FeatureKind.ValueTwo, false, 1f);
		}

		private void OnRangeNumericChanged(object sender, EventArgs e)
		{
			ValueTwoTrack.Scroll -= new EventHandler(OnNumericTrackScrolled);
			ValueTwoTrack.Value = (int)ValueTwoUpDown.Value;
			ValueTwoTrack.Scroll += new EventHandler(OnNumericTrackScrolled);
			UpdatePropertyPair(CameraSession.FeatureKind.ValueTwo, CameraSession.FeatureKind.ValueTwoAmount, ValueTwoCheck.Checked, (float)ValueTwoUpDown.Value);
		}

		private void OnSpeedToggled(object sender, EventArgs e)
		{
			if (ValueOneCheck.Checked)
			{
				ValueOneTrack.Enabled = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.ValueOneAmount);
				ValueOneUpDown.Enabled = ValueOneTrack.Enabled;
			}
			else
			{
				ValueOneTrack.Enabled = false;
				ValueOneUpDown.Enabled = false;
				FallbackSettings defaults = default(FallbackSettings);
				SettingsFile.SetDefaultTuning(ref defaults);
				ValueOneUpDown.Value = (decimal)defaults.Chroma;
			}
			if (ValueOneCheck.Checked)
			{
				UpdateProperty(CameraSession.FeatureKind.ValueOne, true, 1f);
				return;
			}
			UpdateProperty(CameraSession.FeatureKind.ValueOne, false, 1f);
		}

		private void OnSpeedNumericChanged(object sender, EventArgs e)
		{
			ValueOneTrack.Scroll -= new EventHandler(OnNumericTrackScrolled);
			ValueOneTrack.Value = (int)ValueOneUpDown.Value;
			ValueOneTrack.Scroll += new EventHandler(OnNumericTrackScrolled);
			UpdatePropertyPair(CameraSession.FeatureKind.ValueOne, CameraSession.FeatureKind.ValueOneAmount, ValueOneCheck.Checked, (float)ValueOneUpDown.Value);
		}

		private void OnDefenseToggled(object sender, EventArgs e)
		{
			if (SpeedCheck.Checked)
			{
				SpeedTrack.Enabled = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.SpeedAmount);
				SpeedUpDown.Enabled = SpeedTrack.Enabled;
			}
			else
			{
				SpeedTrack.Enabled = false;
				SpeedUpDown.Enabled = false;
				FallbackSettings defaults = default(FallbackSettings);
				SettingsFile.SetDefaultTuning(ref defaults);
				SpeedUpDown.Value = (decimal)defaults.Detail;
			}
			if (SpeedCheck.Checked)
			{
				UpdateProperty(CameraSession.FeatureKind.Speed, true, 1f);
				return;
			}
			UpdateProperty(CameraSession.FeatureKind.Speed, false, 1f);
		}

		private void OnDefenseNumericChanged(object sender, EventArgs e)
		{
			SpeedTrack.Scroll -= new EventHandler(OnNumericTrackScrolled);
			SpeedTrack.Value = (int)SpeedUpDown.Value;
			SpeedTrack.Scroll += new EventHandler(OnNumericTrackScrolled);
			UpdatePropertyPair(CameraSession.FeatureKind.Speed, CameraSession.FeatureKind.SpeedAmount, SpeedCheck.Checked, (float)SpeedUpDown.Value);
		}

		private void OnFlagToggled(object sender, EventArgs e)
		{
			if (FlagNineCheck.Checked)
			{
				UpdateProperty(CameraSession.FeatureKind.FlagNine, true, 1f);
				return;
			}
			UpdateProperty(CameraSession.FeatureKind.FlagNine, false, 0f);
		}

		private void OnNumericTrackScrolled(object sender, EventArgs e)
		{
			if (sender == LevelBTrack)
			{
				LevelBUpDown.Value = (decimal)LevelBTrack.Value;
				return;
			}
			if (sender == LevelATrack)
			{
				LevelAUpDown.Value = (decimal)LevelATrack.Value;
				return;
			}
			if (sender == ValueTwoTrack)
			{
				ValueTwoUpDown.Value = (decimal)ValueTwoTrack.Value;
				return;
			}
			if (sender == ValueOneTrack)
			{
				ValueOneUpDown.Value = (decimal)ValueOneTrack.Value;
				return;
			}
			if (sender == SpeedTrack)
			{
				SpeedUpDown.Value = (decimal)SpeedTrack.Value;
			}
		}

		/// <summary>
		/// Disabling resets the timing boxes to 0, 1, 0 and 1. Through OnScaleValueChanged this
		/// puts the sliders at 0, 100, 0 and 100.
		/// </summary>
		private void OnGroupToggled(object sender, EventArgs e)
		{
			foreach (Control item in TimingGroup.Controls)
			{
				if (item == AutoExposureCheck)
				{
					continue;
				}
				item.Enabled = AutoExposureCheck.Checked;
			}
			if (!AutoExposureCheck.Checked)
			{
				RateUpDown.Value = default(decimal);
				DelayHighUpDown.Value = 1m;
				DelayMidUpDown.Value = default(decimal);
				DelayLowUpDown.Value = 1m;
			}
		}

		private void OnScaleValueChanged(object sender, EventArgs e)
		{
			if (sender == RateUpDown)
			{
				RateTrack.Scroll -= new EventHandler(OnNumericToTrackChanged);
				// The slider holds the rate in tenths, so 2.5 in the number box puts the slider at
				// 25. OnNumericToTrackChanged divides by ten on the way back.
				RateTrack.Value = (int)(RateUpDown.Value * 10m);
				RateTrack.Scroll += new EventHandler(OnNumericToTrackChanged);
				return;
			}
			if (sender == DelayHighUpDown)
			{
				DelayHighTrack.Scroll -= new EventHandler(OnNumericToTrackChanged);
				// The slider holds this delay in hundredths: 0.75 becomes 75 here, and
				// OnNumericToTrackChanged multiplies by 0.01 to restore it.
				DelayHighTrack.Value = (int)(DelayHighUpDown.Value * 100m);
				DelayHighTrack.Scroll += new EventHandler(OnNumericToTrackChanged);
				return;
			}
			if (sender == DelayMidUpDown)
			{
				DelayMidTrack.Scroll -= new EventHandler(OnNumericToTrackChanged);
				// This delay has no scale factor; slider and number box share the same
				// whole-number units.
				DelayMidTrack.Value = (int)DelayMidUpDown.Value;
				DelayMidTrack.Scroll += new EventHandler(OnNumericToTrackChanged);
				return;
			}
			if (sender == DelayLowUpDown)
			{
				DelayLowTrack.Scroll -= new EventHandler(OnNumericToTrackChanged);
				DelayLowTrack.Value = (int)(DelayLowUpDown.Value * 100m);
				DelayLowTrack.Scroll += new EventHandler(OnNumericToTrackChanged);
			}
		}

		private void OnHealthToggled(object sender, EventArgs e)
		{
			if (ValueThreeCheck.Checked)
			{
				LevelTrackTwo.Enabled = CameraSession.HasFeature(ref FeatureEntries, CameraSession.FeatureKind.ValueThreeAmount);
				ValueThreeUpDown.Enabled = LevelTrackTwo.Enabled;
			}
			else
			{
				LevelTrackTwo.Enabled = false;
				ValueThreeUpDown.Enabled = false;
				FallbackSettings defaults = default(FallbackSettings);
				SettingsFile.SetDefaultTuning(ref defaults);
				ValueThreeUpDown.Value = (decimal)defaults.Strength;
			}
			if (ValueThreeCheck.Checked)
			{
				UpdateProperty(CameraSession.FeatureKind.ValueThree, true, 1f);
				return;
			}
			UpdateProperty(CameraSession.FeatureKind.ValueThree, false, 0f);
		}

		private void OnHealthNumericChanged(object sender, EventArgs e)
		{
			LevelTrackTwo.Scroll -= new EventHandler(OnNumericToTrackChanged);
			LevelTrackTwo.Value = (int)ValueThreeUpDown.Value;
			LevelTrackTwo.Scroll += new EventHandler(OnNumericToTrackChanged);
			UpdatePropertyPair(CameraSession.FeatureKind.ValueThree, CameraSession.FeatureKind.ValueThreeAmount, ValueThreeCheck.Checked, (float)ValueThreeUpDown.Value);
		}

		private void OnStatToggled(object sender, EventArgs e)
		{
			if (ValueFourCheck.Checked)
			{
				// Availability is checked against StateEntries and sent through SendItemState, not
				// through the FeatureEntries path used by the other groups.
				LevelTrackOne.Enabled = CameraSession.HasState(ref StateEntries, FeatureId.ValueFour);
				ValueFourUpDown.Enabled = LevelTrackOne.Enabled;
			}
			else
			{
				LevelTrackOne.Enabled = false;
				ValueFourUpDown.Enabled = false;
				FallbackSettings defaults = default(FallbackSettings);
				SettingsFile.SetDefaultTuning(ref defaults);
				ValueFourUpDown.Value = (decimal)defaults.Threshold;
			}
			if (ValueFourCheck.Checked)
			{
				SendItemState(FeatureId.ValueFour, 0, true, 1f);
				return;
			}
			SendItemState(FeatureId.ValueFour, 0, false, 0f);
		}

		private void OnStatNumericChanged(object sender, EventArgs e)
		{
			LevelTrackOne.Scroll -= new EventHandler(OnNumericToTrackChanged);
			LevelTrackOne.Value = (int)ValueFourUpDown.Value;
			LevelTrackOne.Scroll += new EventHandler(OnNumericToTrackChanged);
			SendItemState(FeatureId.ValueFour, 0, ValueFourCheck.Checked, (float)ValueFourUpDown.Value);
		}

		private void OnOtherToggled(object sender, EventArgs e)
		{
			if (LimitCheck.Checked)
			{
				LevelTrackThree.Enabled = CameraSession.HasState(ref StateEntries, FeatureId.Limit);
				LimitUpDown.Enabled = LevelTrackThree.Enabled;
			}
			else
			{
				LevelTrackThree.Enabled = false;
				LimitUpDown.Enabled = false;
				FallbackSettings defaults = default(FallbackSettings);
				SettingsFile.SetDefaultTuning(ref defaults);
				LimitUpDown.Value = (decimal)defaults.Scale;
			}
			if (LimitCheck.Checked)
			{
				SendItemState(FeatureId.Limit, 0, true, 1f);
				return;
			}
			SendItemState(FeatureId.Limit, 0, false, 0f);
		}

		private void OnOtherNumericChanged(object sender, EventArgs e)
		{
			LevelTrackThree.Scroll -= new EventHandler(OnNumericToTrackChanged);
			// The slider holds the limit in hundredths, so 1.25 becomes 125. The same scaled
			// integer is sent to the device, not the decimal shown in the box.
			LevelTrackThree.Value = (int)(LimitUpDown.Value * 100m);
			LevelTrackThree.Scroll += new EventHandler(OnNumericToTrackChanged);
			SendItemState(FeatureId.Limit, 0, LimitCheck.Checked, (int)(LimitUpDown.Value * 100m));
		}

		private void OnFlag2Toggled(object sender, EventArgs e)
		{
			if (FlagEightCheck.Checked)
			{
				UpdateProperty(CameraSession.FeatureKind.FlagEight, true, 1f);
				return;
			}
			UpdateProperty(CameraSession.FeatureKind.FlagEight, false, 0f);
		}

		private void OnFlag3Toggled(object sender, EventArgs e)
		{
			if (FlagSevenCheck.Checked)
			{
				SendItemState(FeatureId.FlagSeven, 0, true, 1f);
				return;
			}
			SendItemState(FeatureId.FlagSeven, 0, false, 0f);
		}

		private void OnNumericToTrackChanged(object sender, EventArgs e)
		{
			if (sender == RateTrack)
			{
				RateUpDown.Value = (decimal)RateTrack.Value * 0.1m;
				return;
			}
			if (sender == DelayHighTrack)
			{
				DelayHighUpDown.Value = (decimal)DelayHighTrack.Value * 0.01m;
				return;
			}
			if (sender == DelayMidTrack)
			{
				DelayMidUpDown.Value = (decimal)DelayMidTrack.Value;
				return;
			}
			if (sender == DelayLowTrack)
			{
				DelayLowUpDown.Value = (decimal)DelayLowTrack.Value * 0.01m;
				return;
			}
			if (sender == LevelTrackTwo)
			{
				ValueThreeUpDown.Value = (decimal)LevelTrackTwo.Value;
				return;
			}
			if (sender == LevelTrackOne)
			{
				ValueFourUpDown.Value = (decimal)LevelTrackOne.Value;
				return;
			}
			if (sender == LevelTrackThree)
			{
				// Reverses the hundredths scaling: slider 125 gives a limit of 1.25.
				LimitUpDown.Value = (decimal)LevelTrackThree.Value / 100m;
			}
		}

		/// <summary>
		/// Choice3 index 0 disables and clears every sub-option. Any other index enables them,
		/// defaults an empty combo to index 1, and raises both combos to 1 if everything is still
		/// at its neutral state, so a non-zero choice always carries some setting.
		/// </summary>
		private void OnSelectionChanged(object sender, EventArgs e)
		{
			if (Choice3Combo.SelectedIndex == 0)
			{
				Choice2Combo.Enabled = false;
				Choice2Combo.SelectedIndex = 0;
				Choice1Combo.Enabled = false;
				Choice1Combo.SelectedIndex = 0;
				MirrorCheck.Enabled = false;
				MirrorCheck.Checked = false;
				AutoFocusCheck.Enabled = false;
				AutoFocusCheck.Checked = false;
				Option2Check.Enabled = false;
				Option2Check.Checked = false;
				HorizontalFlipCheck.Enabled = false;
				HorizontalFlipCheck.Checked = false;
				return;
			}
			if (!Choice2Combo.Enabled)
			{
				Choice2Combo.Enabled = true;
				if (Choice2Combo.SelectedIndex == -1)
				{
					Choice2Combo.SelectedIndex = 1;
				}
			}
			if (!Choice1Combo.Enabled)
			{
				Choice1Combo.Enabled = true;
				if (Choice1Combo.SelectedIndex == -1)
				{
					Choice1Combo.SelectedIndex = 1;
				}
			}
			if (!MirrorCheck.Enabled)
			{
				MirrorCheck.Enabled = true;
			}
			if (!AutoFocusCheck.Enabled)
			{
				AutoFocusCheck.Enabled = true;
			}
			if (!Option2Check.Enabled)
			{
				Option2Check.Enabled = true;
			}
			if (!HorizontalFlipCheck.Enabled)
			{
				HorizontalFlipCheck.Enabled = true;
			}
			if (Choice2Combo.SelectedIndex == 0 && Choice1Combo.SelectedIndex == 0 && !MirrorCheck.Checked && !AutoFocusCheck.Checked && !Option2Check.Checked && !HorizontalFlipCheck.Checked)
			{
				Choice2Combo.SelectedIndex = 1;
				Choice1Combo.SelectedIndex = 1;
			}
		}

		/// <summary>
		/// When every sub-option is back at its neutral state, Choice3 returns to 0. Its
		/// SelectedIndexChanged then disables the sub-options.
		/// </summary>
		private void OnSelectionCleared(object sender, EventArgs e)
		{
			if (Choice2Combo.SelectedIndex == 0 && Choice1Combo.SelectedIndex == 0 && !MirrorCheck.Checked && !AutoFocusCheck.Checked && !Option2Check.Checked && !HorizontalFlipCheck.Checked)
			{
				Choice3Combo.SelectedIndex = 0;
			}
		}
	}
}
