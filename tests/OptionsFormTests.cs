#pragma warning disable CS0197, CS1690 // The dialog's Current… fields are read and passed by ref the way its opener does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static App.Tests.TestHelpers;

namespace App.Tests
{
	/// <summary>
	/// The options dialog's jobs. The dialog makes its profiles folder in the settings folder, so
	/// each test has a settings folder of its own.
	/// </summary>
	public class OptionsFormTests : IDisposable
	{
		private readonly TempConfigHome home = new TempConfigHome();

		public void Dispose()
		{
			this.home.Dispose();
		}

		/// <summary>
		/// A dialog holding a new profile, as the main window hands it in.
		/// </summary>
		private static OptionsForm NewDialog()
		{
			OptionsForm form = new OptionsForm();
			SettingsFile.ResetDefaults(ref form.CurrentSource, ref form.CurrentModules, ref form.CurrentLayout, ref form.CurrentData, ref form.CurrentOptions, ref form.CurrentExtras);
			return form;
		}

		/// <summary>Calls a parse rule of the form and returns its arguments, the out values among them.</summary>
		private static object[] Parse(OptionsForm form, string name, params object[] arguments)
		{
			Call(form, name, arguments);
			return arguments;
		}

		private static string RowValue(OptionsForm form, string caption)
		{
			foreach (ListViewItem row in Get<ListView>(form, "ResultList").Items)
			{
				if (row.Text == caption)
				{
					return row.SubItems[1].Text;
				}
			}
			return null;
		}

		[Fact]
		public void OpensWithTheValuesItIsGiven()
		{
			using (OptionsForm form = NewDialog())
			{
				form.CurrentSource.Bitrate = 4000000;
				form.CurrentModules.Kind = TargetKind.Input1;
				form.CurrentLayout.UseDefault = true;
				form.CurrentExtras.DepthIndex = 2;
				form.Show();
				Application.DoEvents();
				string bitrateCaption = Get<string>(Get<LabelStrings>(form, "labels"), "Bitrate");
				Assert.StartsWith("4000", RowValue(form, bitrateCaption));
				Assert.Equal(8, Get<ComboBox>(form, "TypeCombo").SelectedIndex);
				Assert.True(Get<CheckBox>(form, "sourceCheck").Checked);
				Assert.Equal(2, Get<ComboBox>(form, "depthCombo").SelectedIndex);
				form.Close();
			}
		}

		[Fact]
		public void AClickOnTheBitrateRowOpensItsEditorWithTheRowsNumber()
		{
			using (OptionsForm form = NewDialog())
			{
				form.CurrentSource.Bitrate = 6000000;
				form.Show();
				Application.DoEvents();
				string bitrateCaption = Get<string>(Get<LabelStrings>(form, "labels"), "Bitrate");
				ListView rows = Get<ListView>(form, "ResultList");
				rows.Items.Cast<ListViewItem>().First(row => row.Text == bitrateCaption).Selected = true;
				Application.DoEvents();
				NumericUpDown editor = Get<NumericUpDown>(form, "AmountBox");
				Assert.True(editor.Visible);
				Assert.Equal(6000m, editor.Value);
				form.Close();
			}
		}

		[Fact]
		public void OkStoresTheEditedChoicesAndKeepsTheRowValues()
		{
			using (OptionsForm form = NewDialog())
			{
				form.Show();
				Application.DoEvents();
				Get<ComboBox>(form, "TypeCombo").SelectedIndex = 1;
				Get<CheckBox>(form, "sourceCheck").Checked = true;
				Get<ComboBox>(form, "depthCombo").SelectedIndex = 3;
				Get<RadioButton>(form, "x64Radio2").Checked = true;
				Get<Button>(form, "confirmButton").PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal(TargetKind.Format1, form.CurrentModules.Kind);
				Assert.Equal(192000u, form.CurrentModules.Bitrate);
				Assert.True(form.CurrentLayout.UseDefault);
				Assert.Equal(3, form.CurrentExtras.DepthIndex);
				Assert.Equal(IntPtr.Size == 8, form.CurrentExtras.UseNativeHelper);
				Assert.Equal(SourceKind.Software, form.CurrentSource.Encoder);
				Assert.Equal(6000000u, form.CurrentSource.Bitrate);
				Assert.Equal(-1, form.CurrentSource.DisplayIndex);
				form.Close();
			}
		}

		[Fact]
		public void OkKeepsTheLevelChosenForTheCustomKind()
		{
			using (OptionsForm form = NewDialog())
			{
				form.CurrentSource.Encoder = SourceKind.Default;
				form.CurrentSource.Channels = AudioChannels.Cfr;
				form.Show();
				Application.DoEvents();
				string levelCaption = Get<string>(Get<LabelStrings>(form, "labels"), "Level");
				Get<ListView>(form, "ResultList").Items.Cast<ListViewItem>().First(row => row.Text == levelCaption).Selected = true;
				Application.DoEvents();
				Get<ComboBox>(form, "PrimaryCombo").SelectedIndex = 2;
				Get<Button>(form, "confirmButton").PerformClick();
				Assert.Equal(LevelKind.FullMaxRate, form.CurrentSource.Level);
				form.Close();
			}
		}

		[Fact]
		public void CancelLeavesTheValuesAsTheyWere()
		{
			using (OptionsForm form = NewDialog())
			{
				form.Show();
				Application.DoEvents();
				AppConfig config = form.CurrentData.Config;
				ExtraData extras = form.CurrentExtras;
				CaptureTarget modules = form.CurrentModules;
				Get<ComboBox>(form, "depthCombo").SelectedIndex = 3;
				Get<ComboBox>(form, "TypeCombo").SelectedIndex = 2;
				// What the override editor would hand back while the dialog is open.
				form.CurrentData.Config.Enabled = true;
				form.CurrentData.Config.Rotation = 90;
				Get<Button>(form, "cancelButton").PerformClick();
				Assert.Equal(DialogResult.Cancel, form.DialogResult);
				Assert.Equal(config, form.CurrentData.Config);
				Assert.Equal(extras, form.CurrentExtras);
				Assert.Equal(modules, form.CurrentModules);
				form.Close();
			}
		}

		[Fact]
		public void DeviceOverrideRoundTripsThroughOk()
		{
			using (OptionsForm form = NewDialog())
			{
				form.CurrentData.Overrides.Enabled = true;
				form.CurrentData.Overrides.Flags = RenderFlags.Stretch;
				form.CurrentData.Overrides.Layout = (ChannelLayout)1;
				form.CurrentData.Overrides.Name = "device";
				form.Show();
				Application.DoEvents();
				Assert.Equal(1, Get<ComboBox>(form, "layoutCombo").SelectedIndex);
				Get<Button>(form, "confirmButton").PerformClick();
				Assert.True(form.CurrentData.Overrides.Enabled);
				Assert.Equal(RenderFlags.Stretch, form.CurrentData.Overrides.Flags);
				Assert.Equal((ChannelLayout)1, form.CurrentData.Overrides.Layout);
				Assert.Equal("device", form.CurrentData.Overrides.Name);
				form.Close();
			}
		}

		[Fact]
		public void TheOverrideButtonEditsTheConfigInTheSettingsForm()
		{
			using (OptionsForm form = NewDialog())
			{
				form.CurrentData.Config.Crop.Enabled = true;
				form.Show();
				Application.DoEvents();
				WhenShown<SettingsForm>(editor =>
				{
					Find<NumericUpDown>(editor, "RangeMaxUpDown").Value = 25;
					Find<Button>(editor, "OkButton").PerformClick();
				});
				// The button's group is disabled without a capture-capable adapter; its handler is the
				// same path.
				Call(form, "OnResetClicked", form, EventArgs.Empty);
				Assert.Equal(25u, form.CurrentData.Config.Crop.Left);
				form.Close();
			}
		}

		[Fact]
		public void ParseRulesReadGoodTextAndTurnBadTextIntoZero()
		{
			using (OptionsForm form = NewDialog())
			{
				string pair = (string)Call(form, "FormatPair", true, 1280u, 720u);

				object[] range = Parse(form, "ParseRange", pair, 0u, 0u);
				Assert.Equal(new object[] { 1280u, 720u }, new[] { range[1], range[2] });
				object[] aspect = Parse(form, "ParsePair", pair, (ushort)0, (ushort)0);
				Assert.Equal(new object[] { (ushort)1280, (ushort)720 }, new[] { aspect[1], aspect[2] });
				Assert.Equal(128u, Call(form, "ParseLeadingNumber", "128" + ByteText.Decode(new byte[] { 93, 96, 34, 35, 93, 41, 92, 32, 10 })));

				// No separator, a zero side, a side too large for the aspect pair, no digits.
				range = Parse(form, "ParseRange", "1280", 5u, 5u);
				Assert.Equal(new object[] { 0u, 0u }, new[] { range[1], range[2] });
				range = Parse(form, "ParseRange", "0" + ((string)Call(form, "FormatPair", false, 1u, 720u)).Substring(1), 5u, 5u);
				Assert.Equal(new object[] { 0u, 0u }, new[] { range[1], range[2] });
				aspect = Parse(form, "ParsePair", (string)Call(form, "FormatPair", false, 70000u, 9u), (ushort)5, (ushort)5);
				Assert.Equal(new object[] { (ushort)0, (ushort)0 }, new[] { aspect[1], aspect[2] });
				Assert.Equal(0u, Call(form, "ParseLeadingNumber", ByteText.Decode(new byte[] { 94, 33 })));
				Assert.Equal(0u, Call(form, "ParseLeadingNumber", "99999999999"));
			}
		}
	}
}
