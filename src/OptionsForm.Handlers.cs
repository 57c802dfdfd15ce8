using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Builds the layout, then fills every caption and choice list.
        /// </summary>
        public OptionsForm()
        {
            this.InitializeComponent();
            this.PopulateForm();
        }

        /// <summary>
        /// Opens the override editor on the profile's config edits. Only OK keeps what the editor
        /// returns.
        /// </summary>
        private void ResetOptions()
        {
            SettingsForm editor = new SettingsForm();
            editor.Config = this.CurrentData.Config;
            if (editor.ShowDialog(this) == DialogResult.OK)
            {
                this.CurrentData.Config = editor.Config;
            }
        }

        /// <summary>
        /// Refills the property rows for the encoder kind. A device index of 0 or more picks that
        /// entry of the devices the device row offers for the kind; -1 leaves no adapter chosen.
        /// </summary>
        private void RebuildItems(SourceKind kind, int deviceIndex)
        {
            OutputQuery adapter = new OutputQuery();
            this.HideEditors();
            if (deviceIndex >= 0)
            {
                List<string> names;
                int selectedIndex;
                this.CollectMatches(kind, this.CurrentSource.Adapter, out names, out selectedIndex);
                for (int i = 0; i < DeviceProfile.Entries.Devices.Count && deviceIndex < names.Count; i++)
                {
                    if (DeviceProfile.Entries.Devices[i].Adapter.Description == names[deviceIndex])
                    {
                        adapter = DeviceProfile.Entries.Devices[i].Adapter;
                        break;
                    }
                }
            }
            this.CurrentSource.Adapter = adapter;
            this.PopulateSettingsList(kind);
        }

        /// <summary>
        /// Refills TypeCombo with the target kinds in TargetKind order and keeps the chosen one.
        /// The change handler is detached meanwhile, so the target rows are not rebuilt.
        /// </summary>
        private void RebuildTypeOptions()
        {
            object selected = this.TypeCombo.SelectedItem;
            this.TypeCombo.SelectedIndexChanged -= new EventHandler(this.OnKindChanged);
            this.TypeCombo.Items.Clear();
            this.TypeCombo.Items.AddRange(new object[] {
                ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 62, 10 }),
                ByteText.Decode(new byte[] { 125, 38, 33, 35, 9, 38, 126, 61, 93, 96, 96, 33, 9 }),
                ByteText.Decode(new byte[] { 125, 59, 126, 93, 95, 62, 10 }),
                ByteText.Decode(new byte[] { 9, 62, 126, 93, 9 }),
                ByteText.Decode(new byte[] { 9, 62, 126, 93, 9, 9, 91, 58, 125, 96, 96, 33, 39 }),
                ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 62, 93, 96, 95, 95, 91, 44, 126, 94, 60, 9, 38, 13 }),
                ByteText.Decode(new byte[] { 125, 42, 95, 63, 10, 13, 126, 34, 58, 62, 33, 35, 44 }),
                ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 33, 93, 96, 10, 33, 91, 13, 37 }),
                ByteText.Decode(new byte[] { 9, 62, 36, 35, 37, 37, 32, 38, 93, 96, 10, 33, 95, 126, 124, 32, 10 }),
                ByteText.Decode(new byte[] { 9, 38, 95, 93, 91, 13, 37 }),
                ByteText.Decode(new byte[] { 9, 94, 95, 93, 91, 13, 37 }),
                ByteText.Decode(new byte[] { 124, 42, 37, 123, 125, 41, 37 }),
                ByteText.Decode(new byte[] { 9, 94, 10, 33, 95, 9, 96, 9, 124, 38, 63, 36, 93, 40, 38, 124, 10 }),
                ByteText.Decode(new byte[] { 9, 94, 10, 33, 95, 9, 96, 9, 60, 94, 13, 35, 91, 37, 38, 124, 10 })
            });
            if (selected != null)
            {
                this.TypeCombo.SelectedItem = selected;
            }
            this.TypeCombo.SelectedIndexChanged += new EventHandler(this.OnKindChanged);
        }

        /// <summary>
        /// Reads the decimal digits at the start of the text, so a cell such as 128 followed by
        /// its unit gives 128. Text that does not start with a digit, or a number too large for a
        /// uint, gives 0.
        /// </summary>
        private uint ParseLeadingNumber(string text)
        {
            int length = 0;
            uint value;
            while (length < text.Length && text[length] >= '0' && text[length] <= '9')
            {
                length++;
            }
            if (!uint.TryParse(text.Substring(0, length), out value))
            {
                return 0u;
            }
            return value;
        }

        /// <summary>
        /// The number of a number row's value (bitrate, minimum and maximum bitrate, buffer size):
        /// the text before the unit suffix. A hidden-string token holds no such suffix, so IndexOf
        /// gives -1 and Substring throws; the number at the start of the text is then taken.
        /// </summary>
        private uint ReadRowNumber(string rowValue)
        {
            try
            {
                return Convert.ToUInt32(rowValue.Substring(0, rowValue.IndexOf(ByteText.Decode(new byte[] { 93, 10 }))));
            }
            catch (ArgumentOutOfRangeException)
            {
                return this.ParseLeadingNumber(rowValue);
            }
        }

        /// <summary>
        /// ParseLeadingNumber for the buffer-size row, whose placeholder stands for 0.
        /// </summary>
        private uint ParseLeadingNumberOrZero(string text)
        {
            if (text == this.placeholderText)
            {
                return 0u;
            }
            return this.ParseLeadingNumber(text);
        }

        /// <summary>
        /// Reads a cell written by FormatPair: two numbers joined by its separator, the second
        /// possibly followed by the mode suffix. The placeholder, text without the separator or a
        /// zero on either side gives 0 for both, which FormatPair shows as unset.
        /// </summary>
        private void ParseRange(string text, out uint first, out uint second)
        {
            string separator = StringDecoder.lot(new byte[] { 123, 9 });
            int index = text.IndexOf(separator);
            first = 0u;
            second = 0u;
            if (index > 0)
            {
                first = this.ParseLeadingNumber(text.Substring(0, index));
                second = this.ParseLeadingNumber(text.Substring(index + separator.Length));
            }
            if (first == 0u || second == 0u)
            {
                first = 0u;
                second = 0u;
            }
        }

        /// <summary>
        /// ParseRange for the aspect pair; a side too large for a ushort gives 0 for both.
        /// </summary>
        private void ParsePair(string text, out ushort first, out ushort second)
        {
            uint wide;
            uint high;
            this.ParseRange(text, out wide, out high);
            if (wide > ushort.MaxValue || high > ushort.MaxValue)
            {
                wide = 0u;
                high = 0u;
            }
            first = (ushort)wide;
            second = (ushort)high;
        }

        /// <summary>
        /// Writes the amount box into the selected bitrate row and, while the auto-apply box is
        /// checked, into a max bitrate row that holds a value.
        /// </summary>
        private void ApplyNumericValue(object sender, EventArgs e)
        {
            if (this.ResultList.SelectedItems.Count == 0)
            {
                return;
            }
            string text = ((uint)this.AmountBox.Value).ToString() + ByteText.Decode(new byte[] { 93, 96, 34, 35, 93, 41, 92, 32, 10 });
            this.ResultList.SelectedItems[0].SubItems[1].Text = text;
            if (!this.AutoApplyCheck.Checked)
            {
                return;
            }
            for (int i = 0; i < this.ResultList.Items.Count; i++)
            {
                if (this.ResultList.Items[i].Text == this.labels.MaxBitrate && this.ResultList.Items[i].SubItems[1].Text != ByteText.Decode(new byte[] { 94, 33 }))
                {
                    this.ResultList.Items[i].SubItems[1].Text = text;
                }
            }
        }

        private void OnAutoApplyChanged(object sender, EventArgs e)
        {
            this.ApplyNumericValue(null, null);
        }

        /// <summary>
        /// Writes the number box into the selected row the way that row shows its value.
        /// </summary>
        private void OnValueBoxChanged(object sender, EventArgs e)
        {
            if (this.ResultList.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem row = this.ResultList.SelectedItems[0];
            decimal value = this.ValueBox.Value;
            if (row.Text == this.labels.MinBitrate || row.Text == this.labels.MaxBitrate)
            {
                row.SubItems[1].Text = ((uint)value).ToString() + ByteText.Decode(new byte[] { 93, 96, 34, 35, 93, 41, 92, 32, 10 });
            }
            else if (row.Text == this.labels.BufferSize)
            {
                row.SubItems[1].Text = this.FormatDelay((uint)value * 1000u);
            }
            else if (row.Text == this.labels.KeyInterval)
            {
                row.SubItems[1].Text = this.FormatCount((uint)value);
            }
            else if (row.Text == this.labels.Index)
            {
                row.SubItems[1].Text = this.FormatNullableInt((int)value);
            }
            else
            {
                row.SubItems[1].Text = value.ToString();
            }
        }

        /// <summary>
        /// Writes the pair chosen or typed in ChoiceCombo into the selected row with the suffix
        /// of the mode the radios show; text that is no pair gives the placeholder.
        /// </summary>
        private void OnChoiceSelected(object sender, EventArgs e)
        {
            uint first;
            uint second;
            if (this.ResultList.SelectedItems.Count == 0)
            {
                return;
            }
            this.ParseRange(this.ChoiceCombo.Text, out first, out second);
            this.ResultList.SelectedItems[0].SubItems[1].Text = this.FormatPair(true, first, second);
        }

        private void OnChoiceTextChanged(object sender, EventArgs e)
        {
            this.OnChoiceSelected(sender, e);
        }

        /// <summary>
        /// Writes the spinner's text into the selected row.
        /// </summary>
        private void OnValueSpinnerSelected(object sender, EventArgs e)
        {
            if (this.ResultList.SelectedItems.Count == 0)
            {
                return;
            }
            this.ResultList.SelectedItems[0].SubItems[1].Text = this.ValueSpinner.Text;
        }

        private void OnValueSpinnerTextChanged(object sender, EventArgs e)
        {
            this.OnValueSpinnerSelected(sender, e);
        }

        // A filter choice changes which architectures its devices exist for.
        private void OnSourceComboChanged(object sender, EventArgs e)
        {
            this.UpdateRadioEnabled();
        }

        private void OnModeComboChanged(object sender, EventArgs e)
        {
            this.UpdateRadioEnabled();
        }

        private void OnDestComboChanged(object sender, EventArgs e)
        {
            this.UpdateRadioEnabled();
        }

        // Each filter group's button shows the property pages of the filter chosen in it, from
        // the same rule list ApplyProfileChoices stores it from.
        private void OnSourceButtonClicked(object sender, EventArgs e)
        {
            this.ShowFilterPages(this.sourceCombo, this.Is64BitSelected() ? DeviceProfile.PreferredRules : DeviceProfile.PrimaryRules);
        }

        private void OnListButtonClicked(object sender, EventArgs e)
        {
            this.ShowFilterPages(this.modeCombo, this.Is64BitSelected() ? DeviceProfile.DeferredRules : DeviceProfile.SecondaryRules);
        }

        private void OnDestButtonClicked(object sender, EventArgs e)
        {
            this.ShowFilterPages(this.destCombo, this.Is64BitSelected() ? DeviceProfile.RetiredRules : DeviceProfile.TertiaryRules);
        }

        /// <summary>
        /// Index 0 of the combo is none and shows nothing. A filter with a module path is loaded
        /// from that module; any other is made by class id or name.
        /// </summary>
        private void ShowFilterPages(ComboBox combo, List<DeviceEntry> rules)
        {
            if (combo.SelectedIndex <= 0 || rules == null)
            {
                return;
            }
            DeviceEntry entry = rules[combo.SelectedIndex - 1];
            if (entry.Path != "")
            {
                ShellNative.ApplyTypeLibrary(entry.Path, entry.Name, entry.Id, this.Handle);
            }
            else
            {
                ShellNative.ApplyRegistrationByName(entry.Name, entry.Id.ToString(), this.Handle);
            }
        }

        /// <summary>
        /// Loads each chosen file into a file source filter and shows that filter's property
        /// pages.
        /// </summary>
        private void OnBrowseButtonClicked(object sender, EventArgs e)
        {
            if (this.fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            foreach (string fileName in this.fileDialog.FileNames)
            {
                IntPtr filter;
                if (ShellNative.RegisterComponent(fileName, out filter) >= 0 && filter != IntPtr.Zero)
                {
                    ShellNative.ApplyRegistrationByHandle(filter, this.Handle);
                    Marshal.Release(filter);
                }
            }
        }

        /// <summary>
        /// Puts the three filter choices back to none and clears the source check, as a new
        /// profile has them.
        /// </summary>
        private void OnDefaultsClicked(object sender, EventArgs e)
        {
            ColumnHelper.SelectDefault(this.sourceCombo);
            ColumnHelper.SelectDefault(this.modeCombo);
            ColumnHelper.SelectDefault(this.destCombo);
            this.sourceCheck.Checked = false;
        }

        /// <summary>
        /// Chooses the file of the device override; the override is kept on OK only when it has
        /// one.
        /// </summary>
        private void OnSecondaryButtonClicked(object sender, EventArgs e)
        {
            if (this.fileDialog.ShowDialog() == DialogResult.OK)
            {
                this.CurrentData.Overrides.Name = this.fileDialog.FileName;
            }
        }

        /// <summary>
        /// The window edits have no editor in this program, so this button does nothing.
        /// </summary>
        private void OnPrimaryButtonClicked(object sender, EventArgs e)
        {
        }
    }
}
