/*
 * Builds the in-place editor for the selected row of the results list each time the edit timer
 * fires. The combo box, the two numeric boxes and the domain spinner are disposed and recreated so
 * no items, limits or selection carry over from the previously edited row. The text of the row's
 * first column then selects a branch that fills one editor from the second column's text: a list
 * of choices, numeric limits with clamping, three linked part combos, or free text. Flags set by
 * that branch decide which single control is moved over the value cell and shown, and the timer is
 * restarted only in that case. Several numeric rows read their bounds from other rows of the same
 * list, so their limits depend on what those rows currently display.
 */
namespace App {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class OptionsForm: Form {
        /// <summary>
        /// Handles the edit timer tick. It stops the timer at once and starts it again only at the
        /// very end, when an editor is actually shown. A row that gets no editor therefore leaves
        /// the timer stopped until something else starts it. Every step after the first check reads
        /// SelectedItems[0], which is why an empty selection must leave before any control is
        /// rebuilt.
        /// </summary>
        private void OnEditTimerTick(object sender, EventArgs args) {
            // Stopping first means one start gives one rebuild; the Start call at the end re-arms
            // the timer only on the path that shows an editor.
            this.editTimer.Stop();
            if (this.ResultList.SelectedItems.Count == 0) {
                // Returning here skips the rebuild entirely, so the previous editor controls stay
                // as they are, only hidden.
                this.HideEditors();
                return;
            }
            // The height is read before the old control is disposed so the replacement keeps the
            // same height; the same height variable is reused for each control recreated below.
            int height = this.PrimaryCombo.Height;
            // Handlers are unhooked before the control is removed and disposed. The new combo gets
            // its handlers only after it has been filled, near the end of this method.
            this.PrimaryCombo.KeyDown -= new KeyEventHandler(this.OnBackspaceKeyUp);
            this.PrimaryCombo.DropDown -= new EventHandler(this.SizeItemDropDown);
            this.resultsTab.Controls.Remove(this.PrimaryCombo);
            this.PrimaryCombo.Dispose();
            // A fresh instance starts with an empty item list and no selection, so every branch
            // below can simply add its own choices.
            this.PrimaryCombo = new ComboBox();
            this.PrimaryCombo.Font = this.Font;
            // It stays hidden here; only the branch's chosen editor is made visible in the
            // positioning step at the end.
            this.PrimaryCombo.Visible = false;
            // DropDownList style limits the combo to its listed items. As a result, setting
            // SelectedItem to the row's text selects something only when that text equals one of
            // the added items.
            this.PrimaryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PrimaryCombo.FormattingEnabled = true;
            this.PrimaryCombo.ImeMode = ImeMode.Disable;
            // This fixed location is just an initial value; the real position is computed from the
            // selected cell's bounds before the control is shown.
            this.PrimaryCombo.Location = new Point(212, 312);
            this.PrimaryCombo.Name = ByteText.Decode(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 95, 91, 41, 32, 96, 59, 34, 96, 35, 44, 40, 126, 91, 59, 42, 96, 95, 44, 44, 10 });
            // The width is the value column's width plus one vertical scroll bar, so the editor
            // covers the cell even when the drop-down list shows a scroll bar. For example, a 150
            // px column with a 17 px scroll bar gives a width of 167 px.
            this.PrimaryCombo.Size = new Size(this.ResultList.Columns[1].Width + SystemInformation.VerticalScrollBarWidth, height);
            this.PrimaryCombo.TabIndex = 1;
            this.PrimaryCombo.IntegralHeight = false;
            this.resultsTab.Controls.Add(this.PrimaryCombo);
            // BringToFront puts the control above the list in the tab's z-order so it draws on top
            // of the row it edits.
            this.PrimaryCombo.BringToFront();
            height = this.ValueBox.Height;
            // The old numeric box is unhooked, removed and disposed in the same way as the combo,
            // after its height has been saved.
            this.ValueBox.ValueChanged -= new EventHandler(this.OnValueBoxChanged);
            this.ValueBox.KeyUp -= new KeyEventHandler(this.OnKeyUpStopTimer);
            this.resultsTab.Controls.Remove(this.ValueBox);
            this.ValueBox.Dispose();
            // This numeric box is the editor for plain number rows, and it is the fallback shown
            // when no other flag was set.
            this.ValueBox = new NumericUpDown();
            this.ValueBox.Font = this.Font;
            this.ValueBox.Visible = false;
            this.ValueBox.ImeMode = ImeMode.Disable;
            this.ValueBox.Location = new Point(339, 313);
            this.ValueBox.Name = ByteText.Decode(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 95, 91, 41, 32, 96, 59, 34, 123, 123, 125, 40, 126, 94, 60, 124, 33, 35, 95, 34, 126, 13, 9, 62, 36, 36, 60, 40, 13 });
            this.ValueBox.Size = new Size(this.ResultList.Columns[1].Width + SystemInformation.VerticalScrollBarWidth, height);
            this.ValueBox.TabIndex = 2;
            this.ValueBox.ValueChanged += new EventHandler(this.OnValueBoxChanged);
            this.ValueBox.KeyUp += new KeyEventHandler(this.OnKeyUpStopTimer);
            this.resultsTab.Controls.Add(this.ValueBox);
            this.ValueBox.BringToFront();
            // The auto-apply check is cleared and disabled on every rebuild. Only the Bitrate
            // editor turns it back on, in the positioning step, and only when a MaxBitrate row
            // with a usable value exists.
            this.AutoApplyCheck.Checked = false;
            this.AutoApplyCheck.Enabled = false;
            height = this.AmountBox.Height;
            // AmountBox is the Bitrate editor. Its ValueChanged handler is ApplyNumericValue,
            // which is attached again below before the Bitrate branch sets Value.
            this.AmountBox.ValueChanged -= new EventHandler(this.ApplyNumericValue);
            this.AmountBox.KeyUp -= new KeyEventHandler(this.OnKeyUpStopTimer);
            // AmountBox lives in sizePanel rather than resultsTab and is docked left, so it has no
            // Visible or Location of its own to set.
            this.sizePanel.Controls.Remove(this.AmountBox);
            // AmountBox is disposed and replaced inside sizePanel, so the panel that is moved and
            // shown for Bitrate rows always holds the fresh box.
            this.AmountBox.Dispose();
            this.AmountBox = new NumericUpDown();
            // The box is added to sizePanel before Dock is set, so docking to the left lays it out
            // inside that panel.
            this.sizePanel.Controls.Add(this.AmountBox);
            this.AmountBox.Dock = DockStyle.Left;
            this.AmountBox.Location = new Point(0, 0);
            this.AmountBox.Name = ByteText.Decode(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 96, 95, 63, 42, 92, 63, 58, 94, 39, 95, 125, 32, 32, 34, 59, 34, 63, 36, 93, 39, 126, 92, 125, 34, 37, 93, 9, 40, 40, 36, 59, 37 });
            // Unlike the other editors, this box has a fixed width of 120 px and does not follow
            // the column width.
            this.AmountBox.Size = new Size(120, height);
            this.AmountBox.TabIndex = 0;
            this.AmountBox.ValueChanged += new EventHandler(this.ApplyNumericValue);
            this.AmountBox.KeyUp += new KeyEventHandler(this.OnKeyUpStopTimer);
            // The domain spinner is rebuilt the same way: its old handlers are detached, the
            // control is disposed, and a new one is created and set up.
            height = this.ValueSpinner.Height;
            this.ValueSpinner.SelectedItemChanged -= new EventHandler(this.OnValueSpinnerSelected);
            this.ValueSpinner.KeyDown -= new KeyEventHandler(this.OnValueKeyDown);
            this.resultsTab.Controls.Remove(this.ValueSpinner);
            this.ValueSpinner.Dispose();
            this.ValueSpinner = new DomainUpDown();
            this.ValueSpinner.Font = this.Font;
            this.ValueSpinner.Visible = false;
            // The new instance gets the spinner menu as its context menu, because a freshly
            // created control has none.
            this.ValueSpinner.ContextMenuStrip = this.spinnerMenu;
            this.ValueSpinner.ImeMode = ImeMode.Disable;
            this.ValueSpinner.Location = new Point(130, 350);
            this.ValueSpinner.Name = ByteText.Decode(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 95, 91, 41, 32, 96, 59, 34, 91, 95, 44, 40, 126, 96, 59, 94, 36, 94, 125, 41, 91, 93, 59, 42, 40, 35, 41 });
            // The spinner uses the same width as the other in-cell editors: the value column plus
            // one scroll bar width.
            this.ValueSpinner.Size = new Size(this.ResultList.Columns[1].Width + SystemInformation.VerticalScrollBarWidth, height);
            this.ValueSpinner.TabIndex = 4;
            this.ValueSpinner.SelectedItemChanged += new EventHandler(this.OnValueSpinnerSelected);
            this.ValueSpinner.TextChanged += new EventHandler(this.OnValueSpinnerTextChanged);
            this.ValueSpinner.KeyDown += new KeyEventHandler(this.OnValueKeyDown);
            this.resultsTab.Controls.Add(this.ValueSpinner);
            this.ValueSpinner.BringToFront();
            // These flags pick the editor. useCombo starts true, so any row whose branch changes
            // nothing gets the list editor. A false showEditor suppresses every editor. The part,
            // choice and size flags are tested before useCombo at the end, so they take precedence
            // over it.
            bool useCombo = true, showEditor = true, useQuantParts = false, useRangeParts = false, useChoice = false;
            bool useSize = false;
            // The row's label comes from the first column and its current value from the second
            // subitem. Each branch below matches the label and seeds its editor from that value.
            string rowName = this.ResultList.SelectedItems[0].Text;
            string rowValue = this.ResultList.SelectedItems[0].SubItems[1].Text;
            int quality = 0;
            // The kind is read once and then used by many branches to vary their choices and
            // ranges.
            SourceKind kind = this.ReadKind();
            // For the Encoder row, a kind is offered only when it is available. The first six
            // kinds need HasEntries to be true, the three typed kinds need a nonzero mask from
            // FindMaskByType, and the two system kinds need a nonzero result from CombineMasks.
            // The order of the Add calls fixes the order of the list.
            if (rowName == labels.Encoder) {
                if (this.HasEntries(SourceKind.PrimaryA)) {
                    this.PrimaryCombo.Items.Add(kindTexts.PrimaryA);
                }
                if (this.HasEntries(SourceKind.SecondaryA)) {
                    this.PrimaryCombo.Items.Add(kindTexts.SecondaryA);
                }
                if (this.HasEntries(SourceKind.PrimaryB)) {
                    this.PrimaryCombo.Items.Add(kindTexts.PrimaryB);
                }
                if (this.HasEntries(SourceKind.SecondaryB)) {
                    this.PrimaryCombo.Items.Add(kindTexts.SecondaryB);
                }
                if (this.HasEntries(SourceKind.PrimaryC)) {
                    this.PrimaryCombo.Items.Add(kindTexts.PrimaryC);
                }
                if (this.HasEntries(SourceKind.SecondaryC)) {
                    this.PrimaryCombo.Items.Add(kindTexts.SecondaryC);
                }
                if (DeviceProfile.FindMaskByType(SourceKind.Software) != 0) {
                    this.PrimaryCombo.Items.Add(kindTexts.TypedA);
                }
                if (DeviceProfile.FindMaskByType(SourceKind.SoftwareAlt) != 0) {
                    this.PrimaryCombo.Items.Add(kindTexts.TypedB);
                }
                if (DeviceProfile.FindMaskByType(SourceKind.SoftwareLegacy) != 0) {
                    this.PrimaryCombo.Items.Add(kindTexts.TypedWide);
                }
                if (DeviceProfile.CombineMasks(SourceKind.SystemPrimary) != 0) {
                    this.PrimaryCombo.Items.Add(kindTexts.CombinedA);
                }
                if (DeviceProfile.CombineMasks(SourceKind.SystemSecondary) != 0) {
                    this.PrimaryCombo.Items.Add(kindTexts.CombinedB);
                }
                // The current value is preselected by matching the row text against the names that
                // were just added.
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.Device) {
                List<string> matches;
                int selectedIndex;
                // CollectMatches supplies the list of names for this kind and the current adapter,
                // together with the index to preselect; -1 means nothing is preselected.
                this.CollectMatches(kind, CurrentSource.Adapter, out matches, out selectedIndex);
                if (matches.Count > 0) {
                    // BeginUpdate and EndUpdate wrap the loop so the combo redraws once after all
                    // items are added, not once per item.
                    this.PrimaryCombo.BeginUpdate();
                    for (int index = 0; index < matches.Count; index++) {
                        this.PrimaryCombo.Items.Add(matches[index]);
                    }
                    this.PrimaryCombo.EndUpdate();
                    if (selectedIndex != -1) {
                        this.PrimaryCombo.SelectedIndex = selectedIndex;
                    }
                }
                else {
                    // When there are no matches, no editor is shown at all instead of an empty
                    // list.
                    showEditor = false;
                }
            }
            else if (rowName == labels.Format) {
                // Presets are offered only for the Default kind; other kinds get no editor.
                if (kind == SourceKind.Default) {
                    // Fixed list of preset names decoded at run time; the row value selects one of
                    // them only if it matches an entry exactly.
                    this.PrimaryCombo.Items.AddRange(new object[] {
                        ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 93 }),
                        ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 93, 13, 91, 13, 34, 32, 124, 58, 62, 63, 35, 44, 13, 39, 93, 94, 93 }),
                        ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9 }),
                        ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9, 13, 91, 13, 33, 39, 35, 9, 59, 91, 91, 63 }),
                        ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9, 13, 91, 13, 62, 91, 35, 9, 13, 33, 13 }),
                        ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9, 13, 91, 13, 13, 63, 93, 124, 34, 126, 91, 63 }),
                        ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 13, 13, 91, 13, 62, 40, 94, 59, 38, 63, 36, 93, 39, 126, 92, 94, 93 }),
                        ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 13, 13, 91, 13, 13, 125, 35, 124, 93, 33, 13 }),
                        ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 13, 13, 91, 13, 33, 40, 61, 59, 38, 41, 63, 10, 33, 91, 32, 125, 10, 33, 13 }),
                        ByteText.Decode(new byte[] { 125, 42, 95, 34, 58, 60, 9 }),
                        ByteText.Decode(new byte[] { 125, 42, 95, 34, 58, 60, 124, 10, 94, 96, 126, 93, 95, 126, 124, 62, 94, 93 }),
                        ByteText.Decode(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 60, 38, 126, 60, 58, 34, 38, 95, 63, 37, 38, 124, 10 }),
                        ByteText.Decode(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 91, 34, 63, 124, 94, 93 }),
                        ByteText.Decode(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 94, 95, 40, 40, 60, 61, 93, 13, 94, 10, 33, 39, 13, 94, 93 }),
                        ByteText.Decode(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 93, 10, 33, 93, 93, 62, 91, 59, 125, 37, 33, 13 })
                    });
                    this.PrimaryCombo.SelectedItem = rowValue;
                }
                else {
                    showEditor = false;
                }
            }
            else if (rowName == labels.Level) {
                // The Level row offers exactly three level names in a fixed order.
                this.PrimaryCombo.Items.AddRange(new object[] {
                    levelTexts.Low,
                    levelTexts.Medium,
                    levelTexts.High
                });
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.Option) {
                // On/off style rows like this one offer the form's DefaultValue and SecondaryValue
                // as their only two choices.
                this.PrimaryCombo.Items.AddRange(new object[] {
                    this.DefaultValue,
                    this.SecondaryValue
                });
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.Limit) {
                // The Limit row's list holds the placeholder followed by the numbers 1 to 16 as
                // text, 17 items in all, so the placeholder sits at index 0 and each count n sits
                // at index n.
                this.PrimaryCombo.Items.Add(placeholderText);
                for (int count = 1; count <= 16; count++) {
                    this.PrimaryCombo.Items.Add(count.ToString());
                }
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.RateControl) {
                // All four rate flags are queried in one call to GetExtendedFlags. Each bit
                // present in the result adds one name, in the order constant, average, variable,
                // quality.
                List<string> modeNames = new List<string>();
                PropertyFlags rateFlags = this.GetExtendedFlags(kind, PropertyFlags.ConstantRate | PropertyFlags.VariableRate | PropertyFlags.AverageRate | PropertyFlags.QualityRate);
                if ((rateFlags & PropertyFlags.ConstantRate) != 0) {
                    modeNames.Add(kinds.ConstantRate);
                }
                if ((rateFlags & PropertyFlags.AverageRate) != 0) {
                    modeNames.Add(kinds.AverageRate);
                }
                if ((rateFlags & PropertyFlags.VariableRate) != 0) {
                    modeNames.Add(kinds.VariableRate);
                }
                if ((rateFlags & PropertyFlags.QualityRate) != 0) {
                    // The quality mode uses its split name when either the SplitQuant or the
                    // AltQuant item flag is nonzero for this kind; otherwise the plain quality
                    // name is used.
                    if (this.GetItemFlags(kind, ExtendedPropertyFlags.SplitQuant) != 0 || this.GetItemFlags(kind, ExtendedPropertyFlags.AltQuant) != 0) {
                        modeNames.Add(kinds.SplitQuality);
                    }
                    else {
                        modeNames.Add(kinds.Quality);
                    }
                }
                // The names are copied into an array because AddRange here takes the item list as
                // an array.
                string[] names = new string[modeNames.Count];
                for (int index = 0; index < modeNames.Count; index++) {
                    names[index] = modeNames[index];
                }
                this.PrimaryCombo.Items.AddRange(names);
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.Tier) {
                // A value equal to this fixed decoded string leaves the row without an editor. The
                // same test recurs in many branches below, and each time a match sets showEditor
                // to false.
                if (rowValue == ByteText.Decode(new byte[] { 94, 33 })) {
                    showEditor = false;
                }
                else {
                    if (kind == SourceKind.PrimaryA) {
                        this.PrimaryCombo.Items.AddRange(new object[] {
                            this.DefaultValue,
                            this.SecondaryValue
                        });
                    }
                    else {
                        this.PrimaryCombo.Items.AddRange(new object[] {
                            this.DefaultValue,
                            this.SecondaryValue
                        });
                    }
                    this.PrimaryCombo.SelectedItem = rowValue;
                }
            }
            else if (rowName == labels.Toggle) {
                if (rowValue == ByteText.Decode(new byte[] { 94, 33 })) {
                    showEditor = false;
                }
                else {
                    this.PrimaryCombo.Items.AddRange(new object[] {
                        this.DefaultValue,
                        this.SecondaryValue
                    });
                    this.PrimaryCombo.SelectedItem = rowValue;
                }
            }
            else if (rowName == labels.Bitrate) {
                if (rowValue == ByteText.Decode(new byte[] { 94, 33 })) {
                    showEditor = false;
                }
                else {
                    // Bitrate rows are edited with AmountBox inside sizePanel. Its limits come
                    // from GetLimits, and the row value is clamped into them before it is
                    // assigned, because NumericUpDown.Value throws for values outside
                    // Minimum..Maximum. For example, with limits 100..50000 a row value of 60000
                    // becomes 50000.
                    useSize = true;
                    uint amount = this.ReadRowNumber(rowValue);
                    int minimum, maximum;
                    this.GetLimits(out minimum, out maximum);
                    this.AmountBox.Minimum = minimum;
                    this.AmountBox.Maximum = maximum;
                    if (amount < this.AmountBox.Minimum) {
                        amount = (uint)this.AmountBox.Minimum;
                    }
                    else if (amount > this.AmountBox.Maximum) {
                        amount = (uint)this.AmountBox.Maximum;
                    }
                    this.AmountBox.Value = amount;
                    // ApplyNumericValue is called directly because ValueChanged fires only when
                    // Value actually changes, so assigning the value that is already there would
                    // not run it.
                    this.ApplyNumericValue(null, null);
                }
            }
            else if (rowName == labels.MinBitrate) {
                if (rowValue == ByteText.Decode(new byte[] { 94, 33 })) {
                    showEditor = false;
                }
                else {
                    // MinBitrate uses ValueBox. Its upper bound is replaced by the number read
                    // from the MaxBitrate row, so the minimum cannot be set above the current
                    // maximum.
                    useCombo = false;
                    uint amount = this.ReadRowNumber(rowValue);
                    int minimum, maximum;
                    this.GetLimits(out minimum, out maximum);
                    this.ValueBox.Minimum = minimum;
                    this.ValueBox.Maximum = maximum;
                    uint upperLimit = (uint)maximum;
                    // The loop scans every row and keeps the last MaxBitrate match. With no such
                    // row, upperLimit stays at the GetLimits maximum.
                    for (int index = 0; index < this.ResultList.Items.Count; index++) {
                        if (this.ResultList.Items[index].Text == labels.MaxBitrate) {
                            upperLimit = this.ParseLeadingNumber(this.ResultList.Items[index].SubItems[1].Text);
                        }
                    }
                    // Example: GetLimits gives 0..100000 and the MaxBitrate row starts with 8000.
                    // The maximum becomes 8000, and a row value of 9000 is clamped down to 8000.
                    this.ValueBox.Maximum = upperLimit;
                    if (amount < this.ValueBox.Minimum) {
                        amount = (uint)this.ValueBox.Minimum;
                    }
                    else if (amount > this.ValueBox.Maximum) {
                        amount = (uint)this.ValueBox.Maximum;
                    }
                    this.ValueBox.Value = amount;
                    // OnValueBoxChanged is invoked directly after seeding, so its effects apply
                    // even when assigning Value raised no change event.
                    this.OnValueBoxChanged(null, null);
                }
            }
            else if (rowName == labels.MaxBitrate) {
                if (rowValue == ByteText.Decode(new byte[] { 94, 33 })) {
                    showEditor = false;
                }
                else {
                    // MaxBitrate also uses ValueBox. Here the lower bound is taken from the number
                    // in the Bitrate row, while the upper bound keeps the GetLimits maximum.
                    useCombo = false;
                    uint amount = this.ReadRowNumber(rowValue);
                    uint lowerLimit = 0;
                    int minimum, maximum;
                    this.GetLimits(out minimum, out maximum);
                    this.ValueBox.Minimum = minimum;
                    this.ValueBox.Maximum = maximum;
                    // If there is no Bitrate row, lowerLimit stays 0 and the minimum becomes 0.
                    for (int index = 0; index < this.ResultList.Items.Count; index++) {
                        if (this.ResultList.Items[index].Text == labels.Bitrate) {
                            lowerLimit = this.ParseLeadingNumber(this.ResultList.Items[index].SubItems[1].Text);
                        }
                    }
                    // Clamping after this step keeps the seeded value between the Bitrate row's
                    // number and the GetLimits maximum.
                    this.ValueBox.Minimum = lowerLimit;
                    if (amount < this.ValueBox.Minimum) {
                        amount = (uint)this.ValueBox.Minimum;
                    }
                    else if (amount > this.ValueBox.Maximum) {
                        amount = (uint)this.ValueBox.Maximum;
                    }
                    this.ValueBox.Value = amount;
                    this.OnValueBoxChanged(null, null);
                }
            }
            else if (rowName == labels.BufferSize) {
                if (rowValue == ByteText.Decode(new byte[] { 94, 33 })) {
                    showEditor = false;
                }
                else {
                    // The buffer size accepts 0 up to uint.MaxValue. The placeholder text maps to
                    // 0; any other text goes through ReadRowNumber.
                    useCombo = false;
                    this.ValueBox.Minimum = decimal.Zero;
                    this.ValueBox.Maximum = uint.MaxValue;
                    if (rowValue == placeholderText) {
                        this.ValueBox.Value = decimal.Zero;
                    }
                    else {
                        this.ValueBox.Value = this.ReadRowNumber(rowValue);
                    }
                    this.OnValueBoxChanged(null, null);
                }
            }
            else if (rowName == labels.MinQuantizer || rowName == labels.MaxQuantizer) {
                // For the SecondaryA kind, the two quantizer-limit rows are edited as three part
                // combos instead of one list.
                if (kind == SourceKind.SecondaryA) {
                    if (rowValue == ByteText.Decode(new byte[] { 94, 33 })) {
                        showEditor = false;
                    }
                    else {
                        // Each part list has 53 entries: the placeholder at index 0, then 0..51 at
                        // index value + 1. For example, the value 26 sits at index 27.
                        string[] values = new string[53];
                        values[0] = placeholderText;
                        for (int value = 0; value <= 51; value++) {
                            values[value + 1] = value.ToString();
                        }
                        // Each part combo is cleared before it is refilled, since these combos are
                        // not recreated by this method and would otherwise keep the previous row's
                        // items.
                        this.partOneCombo.Items.Clear();
                        this.partOneCombo.Items.AddRange(values);
                        this.partTwoCombo.Items.Clear();
                        this.partTwoCombo.Items.AddRange(values);
                        this.partThreeCombo.Items.Clear();
                        this.partThreeCombo.Items.AddRange(values);
                        // FitDropDownWidth is called on each part combo after it is filled, so the
                        // drop-down width is based on the new items.
                        ColumnHelper.FitDropDownWidth(this.partOneCombo);
                        ColumnHelper.FitDropDownWidth(this.partTwoCombo);
                        ColumnHelper.FitDropDownWidth(this.partThreeCombo);
                        useCombo = false;
                        useRangeParts = true;
                        int first, second, third;
                        // ParseTriple splits the row value into three numbers; a part that comes
                        // back as -1 shows the placeholder and any other part shows its number.
                        this.ParseTriple(rowValue, out first, out second, out third);
                        if (first == -1) {
                            this.partOneCombo.SelectedItem = placeholderText;
                        }
                        else {
                            this.partOneCombo.SelectedItem = first.ToString();
                        }
                        if (second == -1) {
                            this.partTwoCombo.SelectedItem = placeholderText;
                        }
                        else {
                            this.partTwoCombo.SelectedItem = second.ToString();
                        }
                        if (third == -1) {
                            this.partThreeCombo.SelectedItem = placeholderText;
                        }
                        else {
                            this.partThreeCombo.SelectedItem = third.ToString();
                        }
                    }
                }
                else {
                    if (rowValue == ByteText.Decode(new byte[] { 94, 33 })) {
                        showEditor = false;
                    }
                    else {
                        // For other kinds the same 53-entry list, placeholder plus 0..51, goes
                        // into the single combo.
                        string[] values = new string[53];
                        values[0] = placeholderText;
                        for (int value = 0; value <= 51; value++) {
                            values[value + 1] = value.ToString();
                        }
                        this.PrimaryCombo.Items.AddRange(values);
                        // If setting the selection throws, the code falls back to index 0, which
                        // is the placeholder.
                        try {
                            this.PrimaryCombo.SelectedItem = rowValue;
                        }
                        catch {
                            this.PrimaryCombo.SelectedIndex = 0;
                        }
                    }
                }
            }
            else if (rowName == labels.Quality) {
                if (rowValue == ByteText.Decode(new byte[] { 94, 33 })) {
                    showEditor = false;
                }
                else {
                    useCombo = false;
                    this.ValueBox.Minimum = decimal.Zero;
                    this.ValueBox.Maximum = 100;
                    // The row text must parse as an integer no greater than 100; negative numbers
                    // are raised to 0 by Math.Max.
                    quality = Math.Max(0, Convert.ToInt32(rowValue));
                    this.ValueBox.Value = quality;
                    this.OnValueBoxChanged(null, null);
                }
            }
            else if (rowName == labels.Quantizer) {
                // The three-part editor is used when the SplitQuant item flag is set for this kind
                // or when any of the three quant bits is present. Otherwise a single list is used.
                ExtendedPropertyFlags itemFlags = this.GetItemFlags(kind, ExtendedPropertyFlags.SplitQuant);
                PropertyFlags quantFlags = this.GetExtendedFlags(kind, PropertyFlags.QuantFirst | PropertyFlags.QuantSecond | PropertyFlags.QuantThird);
                if ((itemFlags & ExtendedPropertyFlags.SplitQuant) == ExtendedPropertyFlags.SplitQuant || quantFlags != 0) {
                    if (rowValue == ByteText.Decode(new byte[] { 94, 33 })) {
                        showEditor = false;
                    }
                    else {
                        // These part lists hold only 0..51, 52 entries with no placeholder, so an
                        // item's index equals its value.
                        string[] values = new string[52];
                        int first, second, third;
                        for (int value = 0; value <= 51; value++) {
                            values[value] = value.ToString();
                        }
                        this.partOneCombo.Items.Clear();
                        this.partOneCombo.Items.AddRange(values);
                        this.partTwoCombo.Items.Clear();
                        this.partTwoCombo.Items.AddRange(values);
                        this.partThreeCombo.Items.Clear();
                        this.partThreeCombo.Items.AddRange(values);
                        ColumnHelper.FitDropDownWidth(this.partOneCombo);
                        ColumnHelper.FitDropDownWidth(this.partTwoCombo);
                        ColumnHelper.FitDropDownWidth(this.partThreeCombo);
                        useCombo = false;
                        useQuantParts = true;
                        // The three parsed parts are matched against the part lists the same way
                        // as in the quantizer-limit rows, with -1 mapped to the placeholder text.
                        this.ParseTriple(rowValue, out first, out second, out third);
                        if (first == -1) {
                            this.partOneCombo.SelectedItem = placeholderText;
                        }
                        else {
                            this.partOneCombo.SelectedItem = first.ToString();
                        }
                        if (second == -1) {
                            this.partTwoCombo.SelectedItem = placeholderText;
                        }
                        else {
                            this.partTwoCombo.SelectedItem = second.ToString();
                        }
                        if (third == -1) {
                            this.partThreeCombo.SelectedItem = placeholderText;
                        }
                        else {
                            this.partThreeCombo.SelectedItem = third.ToString();
                        }
                    }
                }
                else {
                    if (rowValue == ByteText.Decode(new byte[] { 94, 33 })) {
                        showEditor = false;
                    }
                    else {
                        // The Software kind's list starts at 16: the placeholder, then 16..51, 37
                        // entries in all, at index value - 15. So 16 is at index 1 and 51 is at
                        // index 36.
                        if (kind == SourceKind.Software) {
                            string[] values = new string[37];
                            values[0] = placeholderText;
                            for (int value = 16; value <= 51; value++) {
                                values[value - 15] = value.ToString();
                            }
                            this.PrimaryCombo.Items.AddRange(values);
                        }
                        else {
                            // Every other kind gets the full list of the placeholder plus 0..51.
                            string[] values = new string[53];
                            values[0] = placeholderText;
                            for (int value = 0; value <= 51; value++) {
                                values[value + 1] = value.ToString();
                            }
                            this.PrimaryCombo.Items.AddRange(values);
                        }
                        try {
                            this.PrimaryCombo.SelectedItem = rowValue;
                        }
                        catch {
                            this.PrimaryCombo.SelectedIndex = 0;
                        }
                    }
                }
            }
            else if (rowName == labels.OffsetA || rowName == labels.OffsetB) {
                // The offset rows list the placeholder followed by -12..12, 26 items in all, added
                // between BeginUpdate and EndUpdate.
                this.PrimaryCombo.BeginUpdate();
                this.PrimaryCombo.Items.Add(placeholderText);
                for (int offset = -12; offset <= 12; offset++) {
                    this.PrimaryCombo.Items.Add(offset.ToString());
                }
                this.PrimaryCombo.EndUpdate();
                try {
                    this.PrimaryCombo.SelectedItem = rowValue;
                }
                catch {
                    this.PrimaryCombo.SelectedIndex = 0;
                }
            }
            else if (rowName == labels.Severity) {
                // For the Default kind the tune row is a number from 0 to 100; other kinds choose
                // from three named strengths.
                if (kind == SourceKind.Default) {
                    // The Default kind's value text must parse as an integer from 0 to 100 to be a
                    // valid Value.
                    useCombo = false;
                    this.ValueBox.Minimum = decimal.Zero;
                    this.ValueBox.Maximum = 100;
                    this.ValueBox.Value = Convert.ToInt32(rowValue);
                }
                else {
                    this.PrimaryCombo.Items.AddRange(new object[] {
                        severities.Low,
                        severities.Medium,
                        severities.High
                    });
                    this.PrimaryCombo.SelectedItem = rowValue;
                }
            }
            else if (rowName == labels.KeyInterval) {
                // The key interval accepts 0 up to uint.MaxValue, but non-placeholder text is
                // parsed with Convert.ToInt32, so the text itself must fit in the int range. The
                // placeholder maps to 0.
                useCombo = false;
                this.ValueBox.Minimum = decimal.Zero;
                this.ValueBox.Maximum = uint.MaxValue;
                if (rowValue == placeholderText) {
                    this.ValueBox.Value = decimal.Zero;
                }
                else {
                    this.ValueBox.Value = Convert.ToInt32(rowValue);
                }
            }
            else if (rowName == labels.Index) {
                // For the Index row the lower bound is -1, and the placeholder maps to -1, so -1
                // stands for the unset state in this editor.
                useCombo = false;
                this.ValueBox.Minimum = -1;
                this.ValueBox.Maximum = int.MaxValue;
                if (rowValue == placeholderText) {
                    this.ValueBox.Value = -1;
                }
                else {
                    this.ValueBox.Value = Convert.ToInt32(rowValue);
                }
            }
            else if (rowName == labels.Reference) {
                // The Reference row accepts 0 up to int.MaxValue, and the placeholder maps to 0.
                useCombo = false;
                this.ValueBox.Minimum = decimal.Zero;
                this.ValueBox.Maximum = int.MaxValue;
                if (rowValue == placeholderText) {
                    this.ValueBox.Value = decimal.Zero;
                }
                else {
                    this.ValueBox.Value = Convert.ToInt32(rowValue);
                }
            }
            else if (rowName == labels.ExtraB) {
                // The three software kinds get three fixed choices; every other kind gets the same
                // three plus a fourth.
                switch (kind) {
                case SourceKind.Software:
                case SourceKind.SoftwareAlt:
                case SourceKind.SoftwareLegacy:
                    this.PrimaryCombo.Items.AddRange(new object[] {
                        ByteText.Decode(new byte[] { 95, 10 }),
                        ByteText.Decode(new byte[] { 95, 93 }),
                        ByteText.Decode(new byte[] { 95, 9 })
                    });
                    break;
                default:
                    this.PrimaryCombo.Items.AddRange(new object[] {
                        ByteText.Decode(new byte[] { 95, 10 }),
                        ByteText.Decode(new byte[] { 95, 93 }),
                        ByteText.Decode(new byte[] { 95, 9 }),
                        ByteText.Decode(new byte[] { 95, 58 })
                    });
                    break;
                }
                try {
                    this.PrimaryCombo.SelectedItem = rowValue;
                }
                catch {
                    this.PrimaryCombo.SelectedIndex = 0;
                }
            }
            else if (rowName == labels.AdjustA || rowName == labels.AdjustB) {
                // The array has 22 slots: the placeholder at index 0, then -10..10 at index value
                // + 11. For example, -10 is at index 1, 0 at index 11 and 10 at index 21.
                string[] values = new string[22];
                values[0] = placeholderText;
                for (int value = -10; value <= 10; value++) {
                    values[value + 11] = value.ToString();
                }
                this.PrimaryCombo.Items.AddRange(values);
                try {
                    this.PrimaryCombo.SelectedItem = rowValue;
                }
                catch {
                    this.PrimaryCombo.SelectedIndex = 0;
                }
            }
            else if (rowName == labels.ExtraA) {
                // ExtraA uses the same list as the Limit row: the placeholder followed by 1..16.
                this.PrimaryCombo.Items.Add(placeholderText);
                for (uint count = 1; count <= 16; count++) {
                    this.PrimaryCombo.Items.Add(count.ToString());
                }
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.Customized) {
                this.PrimaryCombo.Items.AddRange(new object[] {
                    this.DefaultValue,
                    this.SecondaryValue
                });
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.SecondaryOption) {
                this.PrimaryCombo.Items.AddRange(new object[] {
                    this.DefaultValue,
                    this.SecondaryValue
                });
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.Toggles) {
                // The Toggles row offers the three priority labels in the order low, normal, high.
                this.PrimaryCombo.Items.AddRange(new object[] {
                    labels.PriorityLow,
                    labels.PriorityNormal,
                    labels.PriorityHigh
                });
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.AdaptiveQuant) {
                // The placeholder comes first here, followed by three fixed choices.
                this.PrimaryCombo.Items.AddRange(new object[] {
                    placeholderText,
                    kinds2.First,
                    kinds2.Second,
                    kinds2.Third
                });
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.AspectRatio) {
                // The aspect ratio row is edited through ChoiceCombo, which shows free text and is
                // displayed inside numberPanel.
                useCombo = false;
                useChoice = true;
                // Both handlers are detached while the text is seeded and attached again right
                // after, so setting the initial text does not run OnChoiceSelected or
                // OnChoiceTextChanged.
                this.ChoiceCombo.SelectedIndexChanged -= new EventHandler(this.OnChoiceSelected);
                this.ChoiceCombo.TextUpdate -= new EventHandler(this.OnChoiceTextChanged);
                // When the value contains either of two decoded suffixes, it is cut at the first
                // occurrence of a shorter decoded marker, and only the text before that marker is
                // shown.
                if (rowValue.Contains(ByteText.Decode(new byte[] { 93, 10, 33, 94, 10, 13, 125, 63, 94, 93 })) || rowValue.Contains(ByteText.Decode(new byte[] { 93, 10, 33, 93, 9, 13, 125, 63, 10 }))) {
                    rowValue = rowValue.Substring(0, rowValue.IndexOf(ByteText.Decode(new byte[] { 93, 10 })));
                }
                this.ChoiceCombo.Text = rowValue;
                this.ChoiceCombo.SelectedIndexChanged += new EventHandler(this.OnChoiceSelected);
                this.ChoiceCombo.TextUpdate += new EventHandler(this.OnChoiceTextChanged);
            }
            else if (rowName == labels.Mode) {
                // The Mode row offers the placeholder followed by four fixed modes.
                this.PrimaryCombo.Items.AddRange(new object[] {
                    placeholderText,
                    modes.First,
                    modes.Second,
                    modes.Third,
                    modes.Fourth
                });
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.Profile) {
                // The kind decides which DeviceProfile lookup supplies the matrix flags and which
                // style governs the list. Kinds that the switch does not name keep flags of 0 and
                // the Standard style, so their list ends up empty.
                PropertyFlags matrixFlags = 0;
                EditorStyle style = EditorStyle.Standard;
                switch (kind) {
                case SourceKind.PrimaryA:
                case SourceKind.PrimaryB:
                case SourceKind.PrimaryC:
                    DeviceProfile.FindPrimaryMask(kind, CurrentSource.Adapter);
                    matrixFlags = DeviceProfile.FindPrimaryIndex(kind, CurrentSource.Adapter);
                    break;
                case SourceKind.SecondaryA:
                case SourceKind.SecondaryB:
                case SourceKind.SecondaryC:
                    DeviceProfile.FindPrimaryMask(kind, CurrentSource.Adapter);
                    matrixFlags = DeviceProfile.FindPrimaryIndex(kind, CurrentSource.Adapter);
                    style = EditorStyle.Wide;
                    break;
                case SourceKind.Software:
                    DeviceProfile.FindMaskByType(kind);
                    matrixFlags = DeviceProfile.FindIndexByType(kind);
                    break;
                case SourceKind.SoftwareAlt:
                    DeviceProfile.FindMaskByType(kind);
                    matrixFlags = DeviceProfile.FindIndexByType(kind);
                    style = EditorStyle.Wide;
                    break;
                case SourceKind.SoftwareLegacy:
                    DeviceProfile.FindMaskByType(kind);
                    matrixFlags = DeviceProfile.FindIndexByType(kind);
                    style = EditorStyle.WideHdr;
                    break;
                case SourceKind.SystemPrimary:
                    DeviceProfile.CombineMasks(kind);
                    matrixFlags = DeviceProfile.CombineIndexes(kind);
                    break;
                case SourceKind.SystemSecondary:
                    DeviceProfile.CombineMasks(kind);
                    matrixFlags = DeviceProfile.CombineIndexes(kind);
                    style = EditorStyle.Wide;
                    break;
                }
                // In the Standard style, one entry is added for each of the MatrixFirst,
                // MatrixSecond and MatrixThird bits that is set, up to three entries.
                if (style == EditorStyle.Standard) {
                    if ((matrixFlags & PropertyFlags.MatrixFirst) != 0) {
                        this.PrimaryCombo.Items.Add(ByteText.Decode(new byte[] { 9, 124, 13, 36, 95, 38, 126, 58, 59, 94, 36, 95, 125, 9, 91, 13, 60, 124, 36, 35, 58, 39, 126, 58, 58, 33 }));
                    }
                    if ((matrixFlags & PropertyFlags.MatrixSecond) != 0) {
                        this.PrimaryCombo.Items.Add(ByteText.Decode(new byte[] { 124, 34, 13, 35, 63, 40, 62, 10, 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 13 }));
                    }
                    if ((matrixFlags & PropertyFlags.MatrixThird) != 0) {
                        this.PrimaryCombo.Items.Add(ByteText.Decode(new byte[] { 124, 96, 33, 35, 60, 39, 96, 10, 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 13 }));
                    }
                }
                else if (style == EditorStyle.Wide) {
                    // The Wide and WideHdr styles always list one entry and add a second only when
                    // the WideExtra bit is set.
                    if ((matrixFlags & PropertyFlags.WideExtra) != 0) {
                        this.PrimaryCombo.Items.AddRange(new object[] {
                            ByteText.Decode(new byte[] { 124, 34, 13, 35, 63, 40, 62, 10, 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 13 }),
                            ByteText.Decode(new byte[] { 124, 34, 13, 35, 63, 40, 62, 10, 95, 93, 37, 91, 10, 33, 92, 63, 59, 42, 32, 95, 63, 40, 92, 94, 10 })
                        });
                    }
                    else {
                        this.PrimaryCombo.Items.AddRange(new object[] {
                            ByteText.Decode(new byte[] { 124, 34, 13, 35, 63, 40, 62, 10, 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 13 })
                        });
                    }
                }
                else if (style == EditorStyle.WideHdr) {
                    if ((matrixFlags & PropertyFlags.WideExtra) != 0) {
                        this.PrimaryCombo.Items.AddRange(new object[] {
                            ByteText.Decode(new byte[] { 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 63, 10, 58, 10 }),
                            ByteText.Decode(new byte[] { 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 63, 10, 58, 13 })
                        });
                    }
                    else {
                        this.PrimaryCombo.Items.AddRange(new object[] {
                            ByteText.Decode(new byte[] { 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 63, 10, 58, 10 })
                        });
                    }
                }
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.Preset) {
                bool fullList = true;
                // These five kinds get the shorter preset list; every other kind gets the full
                // list. Both lists start with the placeholder.
                if (kind == SourceKind.SecondaryA || kind == SourceKind.SecondaryB || kind == SourceKind.SoftwareAlt || kind == SourceKind.SecondaryC || kind == SourceKind.SystemSecondary) {
                    fullList = false;
                }
                if (fullList) {
                    this.PrimaryCombo.Items.AddRange(new object[] {
                        placeholderText,
                        ByteText.Decode(new byte[] { 95, 93, 36, 92, 10 }),
                        ByteText.Decode(new byte[] { 95, 93, 36, 92, 91 }),
                        ByteText.Decode(new byte[] { 95, 93, 36, 92, 93 }),
                        ByteText.Decode(new byte[] { 95, 93, 36, 92, 95 }),
                        ByteText.Decode(new byte[] { 95, 9, 36, 92, 10 }),
                        ByteText.Decode(new byte[] { 95, 9, 36, 92, 91 }),
                        ByteText.Decode(new byte[] { 95, 9, 36, 92, 93 }),
                        ByteText.Decode(new byte[] { 95, 58, 36, 92, 10 }),
                        ByteText.Decode(new byte[] { 95, 58, 36, 92, 91 }),
                        ByteText.Decode(new byte[] { 95, 58, 36, 92, 93 }),
                        ByteText.Decode(new byte[] { 95, 13, 36, 92, 10 }),
                        ByteText.Decode(new byte[] { 95, 13, 36, 92, 91 }),
                        ByteText.Decode(new byte[] { 95, 13, 36, 92, 93 }),
                        ByteText.Decode(new byte[] { 95, 33, 36, 92, 10 }),
                        ByteText.Decode(new byte[] { 95, 33, 36, 92, 91 }),
                        ByteText.Decode(new byte[] { 95, 33, 36, 92, 93 })
                    });
                }
                else {
                    this.PrimaryCombo.Items.AddRange(new object[] {
                        placeholderText,
                        ByteText.Decode(new byte[] { 95, 93, 36, 92, 10 }),
                        ByteText.Decode(new byte[] { 95, 9, 36, 92, 10 }),
                        ByteText.Decode(new byte[] { 95, 9, 36, 92, 91 }),
                        ByteText.Decode(new byte[] { 95, 58, 36, 92, 10 }),
                        ByteText.Decode(new byte[] { 95, 58, 36, 92, 91 }),
                        ByteText.Decode(new byte[] { 95, 13, 36, 92, 10 }),
                        ByteText.Decode(new byte[] { 95, 13, 36, 92, 91 }),
                        ByteText.Decode(new byte[] { 95, 33, 36, 92, 10 }),
                        ByteText.Decode(new byte[] { 95, 33, 36, 92, 91 }),
                        ByteText.Decode(new byte[] { 95, 33, 36, 92, 93 }),
                        ByteText.Decode(new byte[] { 95, 37, 36, 92, 10 }),
                        ByteText.Decode(new byte[] { 95, 37, 36, 92, 91 }),
                        ByteText.Decode(new byte[] { 95, 37, 36, 92, 93 })
                    });
                }
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.ExtraOption) {
                this.PrimaryCombo.Items.AddRange(new object[] {
                    this.DefaultValue,
                    this.SecondaryValue
                });
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            else if (rowName == labels.FlagA || rowName == labels.FlagB || rowName == labels.FlagC) {
                this.PrimaryCombo.Items.AddRange(new object[] {
                    this.DefaultValue,
                    this.SecondaryValue
                });
                this.PrimaryCombo.SelectedItem = rowValue;
            }
            // The EndUpdate call comes before the handlers are attached, so the combo is fully
            // filled by the time they are hooked.
            this.PrimaryCombo.EndUpdate();
            // SelectedIndexChanged is hooked only now, after the items and the initial selection
            // are in place, so preselecting the row's value does not trigger OnSettingsEdited.
            this.PrimaryCombo.SelectedIndexChanged += new EventHandler(this.OnSettingsEdited);
            this.PrimaryCombo.KeyDown += new KeyEventHandler(this.OnBackspaceKeyUp);
            this.PrimaryCombo.DropDown += new EventHandler(this.SizeItemDropDown);
            this.ValueBox.ValueChanged += new EventHandler(this.OnValueBoxChanged);
            this.ValueBox.KeyUp += new KeyEventHandler(this.OnKeyUpStopTimer);
            // Exactly one editor is placed and shown. The flags are tested in this order: quant
            // parts, range parts, choice, size, combo, and otherwise the numeric box.
            if (showEditor) {
                // The editor is centered vertically in the row. For example, a 20 px row with a 14
                // px panel gives an offset of (20 - 14) / 2 = 3 px.
                int rowHeight = this.ResultList.SelectedItems[0].Bounds.Bottom - this.ResultList.SelectedItems[0].Bounds.Top;
                int offset = 0;
                if (useQuantParts) {
                    offset = (rowHeight - this.editPanel.Height) / 2;
                    // The third part combo is enabled only when the QuantThird bit comes back from
                    // the flag query.
                    if ((this.GetExtendedFlags(kind, PropertyFlags.QuantFirst | PropertyFlags.QuantSecond | PropertyFlags.QuantThird) & PropertyFlags.QuantThird) != 0) {
                        this.partThreeCombo.Enabled = true;
                    }
                    else {
                        this.partThreeCombo.Enabled = false;
                    }
                    // The subitem bounds are relative to the list, so the list's location is added
                    // to place the editor on the tab, with small +1 and +2 pixel nudges. For
                    // example, a list at (10, 40), a cell at (120, 60) and an offset of 3 give
                    // (133, 104).
                    this.editPanel.Location = new Point(this.ResultList.Location.X + 1 + this.ResultList.SelectedItems[0].SubItems[1].Bounds.Left + 2, this.ResultList.Location.Y + 1 + this.ResultList.SelectedItems[0].SubItems[1].Bounds.Top + offset);
                    this.editPanel.Visible = true;
                }
                else if (useRangeParts) {
                    offset = (rowHeight - this.editPanel.Height) / 2;
                    // For the quantizer-limit rows, the third part is enabled by the ThirdQuant
                    // item flag instead of the QuantThird bit.
                    if ((this.GetItemFlags(kind, ExtendedPropertyFlags.ThirdQuant) & ExtendedPropertyFlags.ThirdQuant) != 0) {
                        this.partThreeCombo.Enabled = true;
                    }
                    else {
                        this.partThreeCombo.Enabled = false;
                    }
                    this.editPanel.Location = new Point(this.ResultList.Location.X + 1 + this.ResultList.SelectedItems[0].SubItems[1].Bounds.Left + 2, this.ResultList.Location.Y + 1 + this.ResultList.SelectedItems[0].SubItems[1].Bounds.Top + offset);
                    this.editPanel.Visible = true;
                }
                else if (useChoice) {
                    offset = (rowHeight - this.numberPanel.Height) / 2;
                    this.numberPanel.Location = new Point(this.ResultList.Location.X + 1 + this.ResultList.SelectedItems[0].SubItems[1].Bounds.Left + 2, this.ResultList.Location.Y + 1 + this.ResultList.SelectedItems[0].SubItems[1].Bounds.Top + offset);
                    this.numberPanel.Visible = true;
                }
                else if (useSize) {
                    offset = (rowHeight - this.sizePanel.Height) / 2;
                    this.sizePanel.Location = new Point(this.ResultList.Location.X + 1 + this.ResultList.SelectedItems[0].SubItems[1].Bounds.Left + 2, this.ResultList.Location.Y + 1 + this.ResultList.SelectedItems[0].SubItems[1].Bounds.Top + offset);
                    this.sizePanel.Visible = true;
                    // Auto-apply is enabled as soon as a MaxBitrate row is found whose value
                    // differs from the decoded marker string; the loop breaks at that first match.
                    for (int index = 0; index < this.ResultList.Items.Count; index++) {
                        if (this.ResultList.Items[index].Text == labels.MaxBitrate && this.ResultList.Items[index].SubItems[1].Text != ByteText.Decode(new byte[] { 94, 33 })) {
                            this.AutoApplyCheck.Enabled = true;
                            break;
                        }
                    }
                }
                else if (useCombo) {
                    offset = (rowHeight - this.PrimaryCombo.Height) / 2;
                    this.PrimaryCombo.Location = new Point(this.ResultList.Location.X + 1 + this.ResultList.SelectedItems[0].SubItems[1].Bounds.Left + 2, this.ResultList.Location.Y + 1 + this.ResultList.SelectedItems[0].SubItems[1].Bounds.Top + offset);
                    this.PrimaryCombo.Visible = true;
                }
                else {
                    offset = (rowHeight - this.ValueBox.Height) / 2;
                    this.ValueBox.Location = new Point(this.ResultList.Location.X + 1 + this.ResultList.SelectedItems[0].SubItems[1].Bounds.Left + 2, this.ResultList.Location.Y + 1 + this.ResultList.SelectedItems[0].SubItems[1].Bounds.Top + offset);
                    this.ValueBox.Visible = true;
                    // The whole number text is selected so that typing replaces the value instead
                    // of appending to it.
                    this.ValueBox.Select(0, this.ValueBox.Value.ToString().Length);
                }
                // The timer is restarted only when an editor was shown, so rows without an editor
                // leave it stopped.
                this.editTimer.Start();
            }
        }
    }
}
