using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	public partial class SettingsForm : Form
	{
		/// <summary>
		/// Lays out the controls and fills their captions and lists. The opener sets Config before
		/// showing the form; the load reads it.
		/// </summary>
		public SettingsForm()
		{
			InitializeComponent();
			PopulateControls();
		}

		/// <summary>
		/// The plainest layout that holds every control: rows of controls at fixed places in tabs
		/// and group boxes. A control that a check box switches on starts disabled, as the check
		/// box starts unticked. The number ranges are not in the code: each holds the defaults
		/// that SettingsFile and the handlers set, and each slider the range its box maps to.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			// Each control is named after its field, as the designer does.
			foreach (System.Reflection.FieldInfo field in typeof(SettingsForm).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
			{
				Control control = field.GetValue(this) as Control;
				if (control != null)
				{
					control.Name = field.Name;
				}
			}
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(620, 600);
			AcceptButton = OkButton;
			CancelButton = CancelDialogButton;
			Load += new EventHandler(OnFormLoad);
			FormClosing += new FormClosingEventHandler(OnFormClosing);

			Place(this, 8, HeaderLabel);
			HeaderLabel.Width = 600;
			Place(this, 30, SubHeaderLabel);
			SubHeaderLabel.Width = 600;
			ModePanel.SetBounds(0, 52, 620, 30);
			Place(ModePanel, 4, ModeLabel, ModeCombo);
			Controls.Add(ModePanel);
			MainTabs.SetBounds(8, 86, 604, 470);
			MainTabs.TabPages.AddRange(new TabPage[] { BackgroundTab, TimingTab, AdvancedTab, ExtrasTab, LastTab });
			Controls.Add(MainTabs);
			OkButton.SetBounds(444, 566, 80, 26);
			OkButton.Text = "OK";
			OkButton.Click += new EventHandler(OnOkClicked);
			CancelDialogButton.SetBounds(532, 566, 80, 26);
			CancelDialogButton.Text = "Cancel";
			CancelDialogButton.Click += new EventHandler(OnCancelClicked);
			Controls.Add(OkButton);
			Controls.Add(CancelDialogButton);
			foreach (TabPage page in MainTabs.TabPages)
			{
				page.AutoScroll = true;
			}

			// Background tab.
			Group(BackgroundTab, SizeGroup, 4, 2);
			Place(SizeGroup, 18, ColorSourceCheck);
			Place(SizeGroup, 44, ProfileLabel, ProfileCombo, InvertCheck);
			ProfileCombo.DropDownStyle = ComboBoxStyle.DropDown;
			Group(BackgroundTab, RangeGroup, SizeGroup.Bottom + 4, 3);
			Place(RangeGroup, 18, RangeCheck);
			Place(RangeGroup, 44, RangeLabelA, RangeMinUpDown, RangeLabelB, RangeMaxUpDown);
			Place(RangeGroup, 70, RangeLabelC, RangeStepUpDown, RangeLabelD, RangeOffsetUpDown);
			Group(BackgroundTab, PanelGroup, RangeGroup.Bottom + 4, 2);
			Place(PanelGroup, 18, ExtendedCheck);
			Place(PanelGroup, 44, SourceCombo, ReverseCheck, AutoDetectCheck);
			Group(BackgroundTab, PrimaryGroup, PanelGroup.Bottom + 4, 3);
			Place(PrimaryGroup, 18, PresetCheck, PresetLabel, PresetCombo);
			Place(PrimaryGroup, 44, SubsetCheck, SubsetLabel, SubsetCombo);
			Place(PrimaryGroup, 70, TargetLabel, TargetCombo, FlagTenCheck);
			Group(BackgroundTab, SubGroup, PrimaryGroup.Bottom + 4, 4);
			Place(SubGroup, 18, ExtraCheck);
			Place(SubGroup, 44, ExtraLabel, ExtraTrack, ExtraUpDown);
			Place(SubGroup, 70, LevelDLabel, LevelDTrack, LevelDUpDown);
			Place(SubGroup, 96, LevelCLabel, LevelCTrack, LevelCUpDown);
			Place(BackgroundTab, SubGroup.Bottom + 6, Choice5Label, Choice5Combo);
			Range(0, 0, 10000, RangeMinUpDown, RangeMaxUpDown, RangeStepUpDown, RangeOffsetUpDown);
			PresetCombo.Items.AddRange(new object[]
			{
				ByteText.lot(new byte[] { 95, 37, 37, 91, 41, 58, 96, 13, 95, 10 }),
				ByteText.lot(new byte[] { 95, 33, 41, 63, 41, 60, 124, 33, 95, 10 }),
				ByteText.lot(new byte[] { 95, 33, 37, 91, 41, 58, 96, 13, 95, 10 }),
				ByteText.lot(new byte[] { 95, 58, 37, 91, 41, 58, 96, 13, 95, 10 }),
				ByteText.lot(new byte[] { 95, 9, 41, 63, 41, 60, 124, 36, 95, 10 }),
				ByteText.lot(new byte[] { 95, 9, 39, 63, 41, 58, 96, 13, 95, 10 }),
				ByteText.lot(new byte[] { 95, 9, 39, 91, 41, 58, 96, 13, 95, 10 }),
				ByteText.lot(new byte[] { 95, 9, 38, 63, 41, 60, 124, 36, 95, 37 }),
				ByteText.lot(new byte[] { 95, 93, 39, 63, 41, 58, 96, 13, 95, 10 }),
				ByteText.lot(new byte[] { 95, 93, 37, 91, 41, 58, 96, 13, 95, 10 })
			});
			Disable(ProfileLabel, ProfileCombo, InvertCheck, RangeLabelA, RangeMinUpDown, RangeLabelB, RangeMaxUpDown, RangeLabelC, RangeStepUpDown, RangeLabelD, RangeOffsetUpDown);
			Disable(SourceCombo, ReverseCheck, AutoDetectCheck, PresetLabel, PresetCombo, SubsetLabel, SubsetCombo, TargetLabel, TargetCombo, FlagTenCheck);
			Disable(ExtraLabel, ExtraTrack, ExtraUpDown, LevelDLabel, LevelDTrack, LevelDUpDown, LevelCLabel, LevelCTrack, LevelCUpDown);
			ColorSourceCheck.CheckedChanged += new EventHandler(OnSizeGroupToggled);
			ProfileCombo.KeyDown += new KeyEventHandler(OnKeyDownTrackBackspace);
			ProfileCombo.KeyPress += new KeyPressEventHandler(OnKeyPressFilter);
			RangeCheck.CheckedChanged += new EventHandler(OnExtraGroupToggled);
			ExtendedCheck.CheckedChanged += new EventHandler(OnPanelToggled);
			AutoDetectCheck.CheckedChanged += new EventHandler(OnPrimaryToggled);
			PresetCheck.CheckedChanged += new EventHandler(OnSpecialToggled);
			SubsetCheck.CheckedChanged += new EventHandler(OnModeToggled);
			TargetCombo.SelectedIndexChanged += new EventHandler(OnModeLevelChanged);
			ExtraCheck.CheckedChanged += new EventHandler(OnAuraToggled);
			Pair(0, 100, OnNumericValueChanged, OnTrackBarScrolled, ExtraUpDown, ExtraTrack, LevelDUpDown, LevelDTrack, LevelCUpDown, LevelCTrack);

			// Timing tab.
			Group(TimingTab, SecondaryGroup, 4, 3);
			Place(SecondaryGroup, 18, LevelBCheck);
			Place(SecondaryGroup, 44, LevelBLabel, LevelBCombo, LevelBTargetLabel);
			Place(SecondaryGroup, 70, LevelBValueLabel, LevelBTrack, LevelBUpDown);
			Group(TimingTab, TertiaryGroup, SecondaryGroup.Bottom + 4, 3);
			Place(TertiaryGroup, 18, LevelACheck);
			Place(TertiaryGroup, 44, LevelALabel, LevelACombo, LevelATargetLabel);
			Place(TertiaryGroup, 70, LevelAValueLabel, LevelATrack, LevelAUpDown);
			Place(TimingTab, TertiaryGroup.Bottom + 8, ValueTwoCheck, ValueTwoTrack, ValueTwoUpDown, AmountLabelA);
			Place(TimingTab, TertiaryGroup.Bottom + 34, ValueOneCheck, ValueOneTrack, ValueOneUpDown, AmountLabelB);
			Place(TimingTab, TertiaryGroup.Bottom + 60, SpeedCheck, SpeedTrack, SpeedUpDown, AmountLabelC);
			Place(TimingTab, TertiaryGroup.Bottom + 86, FlagNineCheck);
			Disable(LevelBLabel, LevelBCombo, LevelBValueLabel, LevelBTrack, LevelBUpDown, LevelALabel, LevelACombo, LevelAValueLabel, LevelATrack, LevelAUpDown);
			Disable(ValueTwoTrack, ValueTwoUpDown, ValueOneTrack, ValueOneUpDown, SpeedTrack, SpeedUpDown);
			LevelBCheck.CheckedChanged += new EventHandler(OnSecondaryAbilityToggled);
			LevelBUpDown.ValueChanged += new EventHandler(OnSecondaryNumericChanged);
			LevelACheck.CheckedChanged += new EventHandler(OnPrimaryAbilityToggled);
			LevelAUpDown.ValueChanged += new EventHandler(OnPrimaryNumericChanged);
			ValueTwoCheck.CheckedChanged += new EventHandler(OnRangeToggled);
			ValueTwoUpDown.ValueChanged += new EventHandler(OnRangeNumericChanged);
			ValueOneCheck.CheckedChanged += new EventHandler(OnSpeedToggled);
			ValueOneUpDown.ValueChanged += new EventHandler(OnSpeedNumericChanged);
			SpeedCheck.CheckedChanged += new EventHandler(OnDefenseToggled);
			SpeedUpDown.ValueChanged += new EventHandler(OnDefenseNumericChanged);
			FlagNineCheck.CheckedChanged += new EventHandler(OnFlagToggled);
			Pair(0, 100, null, OnNumericTrackScrolled, LevelBUpDown, LevelBTrack, LevelAUpDown, LevelATrack, ValueTwoUpDown, ValueTwoTrack, ValueOneUpDown, ValueOneTrack, SpeedUpDown, SpeedTrack);

			// Advanced tab. The timing group moves to the last tab for the legacy tier, in place
			// of the hidden group there.
			Group(AdvancedTab, TimingGroup, 4, 5);
			Place(TimingGroup, 18, AutoExposureCheck);
			Place(TimingGroup, 44, OptionLabelA, RateTrack, RateUpDown);
			Place(TimingGroup, 70, OptionLabelB, DelayHighTrack, DelayHighUpDown);
			Place(TimingGroup, 96, OptionLabelC, DelayMidTrack, DelayMidUpDown);
			Place(TimingGroup, 122, AltValueLabel, DelayLowTrack, DelayLowUpDown);
			Place(AdvancedTab, TimingGroup.Bottom + 8, ValueThreeCheck, LevelTrackTwo, ValueThreeUpDown);
			Place(AdvancedTab, TimingGroup.Bottom + 34, ValueFourCheck, LevelTrackOne, ValueFourUpDown);
			Place(AdvancedTab, TimingGroup.Bottom + 60, LimitCheck, LevelTrackThree, LimitUpDown, AmountLabelD);
			Place(AdvancedTab, TimingGroup.Bottom + 86, FlagEightCheck, FlagSevenCheck);
			Disable(OptionLabelA, RateTrack, RateUpDown, OptionLabelB, DelayHighTrack, DelayHighUpDown, OptionLabelC, DelayMidTrack, DelayMidUpDown, AltValueLabel, DelayLowTrack, DelayLowUpDown);
			Disable(LevelTrackTwo, ValueThreeUpDown, LevelTrackOne, ValueFourUpDown, LevelTrackThree, LimitUpDown);
			// The rate is in tenths and the high and low delays in hundredths on their sliders.
			Range(1, -100, 100, RateUpDown);
			Range(2, 0, 10, DelayHighUpDown, DelayLowUpDown);
			Range(0, -100, 100, DelayMidUpDown);
			Range(2, 0, 10, LimitUpDown);
			Pair(0, 100, null, null, ValueThreeUpDown, LevelTrackTwo, ValueFourUpDown, LevelTrackOne);
			Range(0, -1000, 1000, RateTrack);
			Range(0, 0, 1000, DelayHighTrack, DelayLowTrack, LevelTrackThree);
			Range(0, -100, 100, DelayMidTrack);
			DelayHighUpDown.Value = 1m;
			DelayLowUpDown.Value = 1m;
			AutoExposureCheck.CheckedChanged += new EventHandler(OnGroupToggled);
			foreach (NumericUpDown box in new NumericUpDown[] { RateUpDown, DelayHighUpDown, DelayMidUpDown, DelayLowUpDown })
			{
				box.ValueChanged += new EventHandler(OnScaleValueChanged);
			}
			foreach (TrackBar track in new TrackBar[] { RateTrack, DelayHighTrack, DelayMidTrack, DelayLowTrack, LevelTrackTwo, LevelTrackOne, LevelTrackThree })
			{
				track.Scroll += new EventHandler(OnNumericToTrackChanged);
			}
			DelayHighTrack.Value = 100;
			DelayLowTrack.Value = 100;
			ValueThreeCheck.CheckedChanged += new EventHandler(OnHealthToggled);
			ValueThreeUpDown.ValueChanged += new EventHandler(OnHealthNumericChanged);
			ValueFourCheck.CheckedChanged += new EventHandler(OnStatToggled);
			ValueFourUpDown.ValueChanged += new EventHandler(OnStatNumericChanged);
			LimitCheck.CheckedChanged += new EventHandler(OnOtherToggled);
			LimitUpDown.ValueChanged += new EventHandler(OnOtherNumericChanged);
			FlagEightCheck.CheckedChanged += new EventHandler(OnFlag2Toggled);
			FlagSevenCheck.CheckedChanged += new EventHandler(OnFlag3Toggled);

			// Last tab.
			Place(LastTab, 8, Choice3Label, Choice3Combo);
			Place(LastTab, 34, Choice2Combo, Choice1Combo);
			Place(LastTab, 60, MirrorCheck, AutoFocusCheck);
			Place(LastTab, 86, Option2Check, HorizontalFlipCheck);
			Place(LastTab, 112, Choice4Label, Choice4Combo);
			Place(LastTab, 138, ValueLabel, ValueInput, ValueSlider);
			Group(LastTab, HiddenGroup, 168, 5);
			Range(0, 0, 100, ValueInput, ValueSlider);
			Disable(Choice2Combo, Choice1Combo, MirrorCheck, AutoFocusCheck, Option2Check, HorizontalFlipCheck);
			Choice3Combo.SelectedIndexChanged += new EventHandler(OnSelectionChanged);
			Choice2Combo.SelectedIndexChanged += new EventHandler(OnSelectionCleared);
			Choice1Combo.SelectedIndexChanged += new EventHandler(OnSelectionCleared);
			foreach (CheckBox check in new CheckBox[] { MirrorCheck, AutoFocusCheck, Option2Check, HorizontalFlipCheck })
			{
				check.CheckedChanged += new EventHandler(OnSelectionCleared);
			}
			ResumeLayout(false);
		}

		/// <summary>
		/// Places one row of controls left to right at the given height and adds them to the
		/// parent. Labels, boxes, lists and sliders get fixed sizes, so captions set later do not
		/// move the row.
		/// </summary>
		private static void Place(Control parent, int y, params Control[] row)
		{
			// Rows start 8 px from the parent's left edge. For example, a 120 px label at x=8 puts
			// the next control at x=134, after a 6 px gap.
			int x = 8;
			foreach (Control control in row)
			{
				if (control is TrackBar)
				{
					((TrackBar)control).AutoSize = false;
					((TrackBar)control).TickStyle = TickStyle.None;
					// AutoSize is off so the slider keeps the 24 px row height and does not grow
					// to its own default height.
					control.Size = new Size(150, 24);
				}
				else if (control is NumericUpDown)
				{
					control.Width = 70;
				}
				else if (control is ComboBox)
				{
					control.Width = 140;
					((ComboBox)control).DropDownStyle = ComboBoxStyle.DropDownList;
				}
				else
				{
					// Labels get 120 px and other plain controls, such as check boxes, get 180 px.
					control.Size = new Size(control is Label ? 120 : 180, 22);
				}
				control.Location = new Point(x, y);
				parent.Controls.Add(control);
				x = control.Right + 6;
			}
		}

		/// <summary>Adds a group box across the page at the given height, tall enough for the rows.</summary>
		private static void Group(Control page, GroupBox group, int y, int rows)
		{
			// The height is a 22 px top band plus 26 px per row. For example, 3 rows give 100 px,
			// which fits rows placed at 18, 44 and 70.
			group.SetBounds(4, y, 570, 22 + rows * 26);
			page.Controls.Add(group);
		}

		private static void Disable(params Control[] controls)
		{
			foreach (Control control in controls)
			{
				control.Enabled = false;
			}
		}

		/// <summary>Sets the range of number boxes and sliders; boxes also get their decimal places.</summary>
		private static void Range(int decimals, int minimum, int maximum, params Control[] controls)
		{
			foreach (Control control in controls)
			{
				NumericUpDown box = control as NumericUpDown;
				if (box != null)
				{
					box.DecimalPlaces = decimals;
					// The increment is one unit of the last shown digit, so 2 decimal places step
					// by 0.01.
					box.Increment = decimals == 0 ? 1m : (decimals == 1 ? 0.1m : 0.01m);
					box.Minimum = minimum;
					box.Maximum = maximum;
				}
				else
				{
					((TrackBar)control).Minimum = minimum;
					((TrackBar)control).Maximum = maximum;
				}
			}
		}

		/// <summary>
		/// Gives pairs of number box and slider the same range and wires the given handlers to
		/// the box's ValueChanged and the slider's Scroll.
		/// </summary>
		private static void Pair(int minimum, int maximum, EventHandler changed, EventHandler scrolled, params Control[] pairs)
		{
			// Controls are read two at a time, number box first and slider second. The casts below
			// depend on that order.
			for (int i = 0; i < pairs.Length; i += 2)
			{
				Range(0, minimum, maximum, pairs[i], pairs[i + 1]);
				if (changed != null)
				{
					((NumericUpDown)pairs[i]).ValueChanged += changed;
				}
				if (scrolled != null)
				{
					((TrackBar)pairs[i + 1]).Scroll += scrolled;
				}
			}
		}
	}
}
