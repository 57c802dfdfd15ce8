using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static App.Tests.TestHelpers;

namespace App.Tests
{
	public class SettingsFormTests
	{
		/// <summary>A config with the options that the dialog shows without a device.</summary>
		private static AppConfig Given()
		{
			AppConfig config = default(AppConfig);
			config.ProfileName = "p";
			config.Crop.Enabled = true;
			config.Crop.Top = 10;
			config.Crop.Left = 20;
			config.Crop.Right = 30;
			config.Crop.Bottom = 40;
			config.Deinterlace.Enabled = true;
			config.Deinterlace.DoubleRate = true;
			config.Trim.Enabled = true;
			config.Trim.Start = 333333L;
			config.Rotation = 2;
			config.Balance.Enabled = true;
			config.Filter.Strength = 7;
			return config;
		}

		/// <summary>Opens the dialog as the opener does and runs the action once it shows.</summary>
		private static DialogResult Open(SettingsForm form, Action<SettingsForm> action)
		{
			form.Shown += (sender, e) => action(form);
			return form.ShowDialog();
		}

		[Fact]
		public void OpensWithTheGivenConfigAndShowsItsValues()
		{
			using (SettingsForm form = new SettingsForm())
			{
				form.Config = Given();
				Open(form, f =>
				{
					Assert.True(Find<CheckBox>(f, "RangeCheck").Checked);
					Assert.Equal(new decimal[] { 10, 20, 30, 40 }, new[] { Find<NumericUpDown>(f, "RangeMinUpDown").Value, Find<NumericUpDown>(f, "RangeMaxUpDown").Value, Find<NumericUpDown>(f, "RangeStepUpDown").Value, Find<NumericUpDown>(f, "RangeOffsetUpDown").Value });
					Assert.True(Find<CheckBox>(f, "ExtendedCheck").Checked);
					Assert.True(Find<CheckBox>(f, "ReverseCheck").Checked);
					Assert.Equal(0, Find<ComboBox>(f, "SourceCombo").SelectedIndex);
					Assert.True(Find<CheckBox>(f, "PresetCheck").Checked);
					Assert.Equal(3, Find<ComboBox>(f, "PresetCombo").SelectedIndex);
					Assert.Equal(2, Find<ComboBox>(f, "Choice5Combo").SelectedIndex);
					Assert.False(Find<CheckBox>(f, "ColorSourceCheck").Checked);
					f.Close();
				});
			}
		}

		[Fact]
		public void OkWritesTheEditedValuesBackAndResetsTheOptionsNotShown()
		{
			using (SettingsForm form = new SettingsForm())
			{
				form.Config = Given();
				DialogResult result = Open(form, f =>
				{
					Find<NumericUpDown>(f, "RangeMaxUpDown").Value = 25;
					Find<CheckBox>(f, "ReverseCheck").Checked = false;
					Find<ComboBox>(f, "PresetCombo").SelectedIndex = 0;
					Find<Button>(f, "OkButton").PerformClick();
				});
				Assert.Equal(DialogResult.OK, result);
				AppConfig config = form.Config;
				Assert.Equal(new uint[] { 10, 25, 30, 40 }, new[] { config.Crop.Top, config.Crop.Left, config.Crop.Right, config.Crop.Bottom });
				Assert.True(config.Crop.Enabled && config.Deinterlace.Enabled && config.Trim.Enabled);
				Assert.False(config.Deinterlace.DoubleRate);
				Assert.Equal(166667L, config.Trim.Start);
				Assert.Equal(2, config.Rotation);
				Assert.False(config.Balance.Enabled);
				Assert.Equal(40u, config.Filter.Strength);
				Assert.Equal("", config.ProfileName);
			}
		}

		[Fact]
		public void CancelReturnsTheConfigUnchanged()
		{
			using (SettingsForm form = new SettingsForm())
			{
				form.Config = Given();
				DialogResult result = Open(form, f =>
				{
					Find<NumericUpDown>(f, "RangeMaxUpDown").Value = 25;
					Find<Button>(f, "CancelDialogButton").PerformClick();
				});
				Assert.Equal(DialogResult.Cancel, result);
				Assert.Equal(Given(), form.Config);
			}
		}

		[Fact]
		public void UntickingAGroupOrAStoredIndexPastTheListFallsBack()
		{
			using (SettingsForm form = new SettingsForm())
			{
				AppConfig given = Given();
				given.Offsets.Mode = 9;
				form.Config = given;
				Open(form, f =>
				{
					Assert.Equal(0, Find<ComboBox>(f, "SourceCombo").SelectedIndex);
					Find<CheckBox>(f, "RangeCheck").Checked = false;
					Assert.Equal(0m, Find<NumericUpDown>(f, "RangeMinUpDown").Value);
					Find<CheckBox>(f, "RangeCheck").Checked = true;
					Find<Button>(f, "OkButton").PerformClick();
				});
				// All four values at zero count as no crop.
				Assert.False(form.Config.Crop.Enabled);
				Assert.Equal(0, form.Config.Offsets.Mode);
			}
		}

		[Fact]
		public void TheSizeBoxAcceptsDigitsAndBackspaceAndRejectsOtherKeys()
		{
			using (SettingsForm form = new SettingsForm())
			{
				ComboBox box = Find<ComboBox>(form, "ProfileCombo");
				MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
				MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
				Func<Keys, char, bool> type = (key, c) =>
				{
					keyDown.Invoke(box, new object[] { new KeyEventArgs(key) });
					KeyPressEventArgs args = new KeyPressEventArgs(c);
					keyPress.Invoke(box, new object[] { args });
					return args.Handled;
				};
				Assert.False(type(Keys.D7, '7'));
				Assert.True(type(Keys.A, 'a'));
				Assert.True(type(Keys.OemPeriod, '.'));
				Assert.False(type(Keys.Back, '\b'));
			}
		}
	}
}
