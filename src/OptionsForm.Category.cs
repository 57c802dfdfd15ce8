using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using App;

namespace App
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Rebuilds the settings list whenever the source category changes, and sets whether the
        /// path box and browse button can be used for it.
        /// </summary>
        private void OnKindChanged(object sender, EventArgs e)
        {
            // Stays false unless the chosen category takes an input path; the block after the row
            // building reads it to enable or clear the path controls.
            bool pathEnabled = false;
            string kind = this.TypeCombo.SelectedItem.ToString();

            // The cell editor sits over a row, so it is hidden before the rows it belongs to are
            // cleared.
            this.HideSubEditor();

            // BeginUpdate keeps the list from redrawing for each added row; the EndUpdate further
            // down must stay after the column resizing.
            this.itemList.BeginUpdate();
            this.itemList.Items.Clear();

            if (kind == ByteText.Decode(new byte[] { 124, 42, 37, 123, 125, 41, 37 }))
            {
                // Categories that take a path first use the path kept for the current module, then
                // the one stored in DeviceProfile, and otherwise leave the box empty.
                pathEnabled = true;
                this.itemList.Items.Add(new ListViewItem(new string[] { this.labels.RateControl, ByteText.Decode(new byte[] { 125, 38, 96, 94, 93 }), "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.Channels, this.placeholderText, "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.SampleRate, this.placeholderText, "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.Bitrate, ByteText.Decode(new byte[] { 95, 93, 41, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), "" }));
                // An empty module path means none was chosen yet for this category, so the stored
                // profile path is used instead.
                if (this.CurrentModules.EncoderName != "")
                    this.PathBox.Text = this.CurrentModules.EncoderName;
                else if (DeviceProfile.SourcePath != "")
                    this.PathBox.Text = DeviceProfile.SourcePath;
                else
                    this.PathBox.Text = "";
            }
            else if (kind == ByteText.Decode(new byte[] { 9, 94, 10, 33, 95, 9, 96, 9, 124, 38, 63, 36, 93, 40, 38, 124, 10 }))
            {
                pathEnabled = true;
                this.itemList.Items.Add(new ListViewItem(new string[] { this.labels.Profile, ByteText.Decode(new byte[] { 124, 62, 96, 63, 39, 13, 125, 96, 9, 58 }), "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.labels.RateControl, ByteText.Decode(new byte[] { 125, 38, 96, 94, 93 }), "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.Channels, this.placeholderText, "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.SampleRate, this.placeholderText, "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.Bitrate, ByteText.Decode(new byte[] { 95, 93, 41, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), "" }));
                // Same fallback order as the category above, using the second module path and the
                // CachePath of the profile.
                if (this.CurrentModules.QualityName != "")
                    this.PathBox.Text = this.CurrentModules.QualityName;
                else if (DeviceProfile.CachePath != "")
                    this.PathBox.Text = DeviceProfile.CachePath;
                else
                    this.PathBox.Text = "";
            }
            else if (kind == ByteText.Decode(new byte[] { 9, 94, 10, 33, 95, 9, 96, 9, 60, 94, 13, 35, 91, 37, 38, 124, 10 }))
            {
                pathEnabled = true;
                this.itemList.Items.Add(new ListViewItem(new string[] { this.labels.RateControl, ByteText.Decode(new byte[] { 125, 38, 96, 94, 93 }), "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.Channels, this.placeholderText, "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.SampleRate, this.placeholderText, "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.Bitrate, ByteText.Decode(new byte[] { 95, 93, 41, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), "" }));
                // Same fallback order, using the third module path and the TempPath of the
                // profile.
                if (this.CurrentModules.ModeName != "")
                    this.PathBox.Text = this.CurrentModules.ModeName;
                else if (DeviceProfile.TempPath != "")
                    this.PathBox.Text = DeviceProfile.TempPath;
                else
                    this.PathBox.Text = "";
            }
            else if (kind == ByteText.Decode(new byte[] { 9, 38, 95, 93, 91, 13, 37 }))
            {
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.Channels, this.placeholderText, "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.SampleRate, this.placeholderText, "" }));
                // This category only offers a path while the profile is not initialized; otherwise
                // the path controls stay disabled and are cleared further down.
                if (DeviceProfile.IsInitialized == false)
                {
                    pathEnabled = true;
                    if (this.CurrentModules.InputName != "")
                        this.PathBox.Text = this.CurrentModules.InputName;
                    else if (DeviceProfile.OutputPath != "")
                        this.PathBox.Text = DeviceProfile.OutputPath;
                    else
                        this.PathBox.Text = "";
                }
            }
            else if(kind == ByteText.Decode(new byte[] { 9, 94, 95, 93, 91, 13, 37 }))
            {
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.Channels, this.placeholderText, "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.SampleRate, this.placeholderText, "" }));
                // A path is offered only when the category combo is past its first entry and the
                // profile is not loaded yet.
                if (this.CategoryCombo.SelectedIndex != 0 && DeviceProfile.IsLoaded == false)
                {
                    pathEnabled = true;
                    if (this.CurrentModules.OutputName != "")
                        this.PathBox.Text = this.CurrentModules.OutputName;
                    else if (DeviceProfile.ConfigPath != "")
                        this.PathBox.Text = DeviceProfile.ConfigPath;
                    else
                        this.PathBox.Text = "";
                }
            }
            else
            {
                // Any category not matched above gets the source, rate and format rows but no
                // path.
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.Channels, this.placeholderText, "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.SampleRate, this.placeholderText, "" }));
                this.itemList.Items.Add(new ListViewItem(new string[] { this.rowLabels.Bitrate, ByteText.Decode(new byte[] { 95, 93, 41, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), "" }));
            }
            
            // When no path applies, the box is also emptied so a path from an earlier category is
            // not left behind while disabled.
            if (pathEnabled)
            {
                this.PathBox.Enabled = true;
                this.BrowseButton.Enabled = true;
            }
            else
            {
                this.PathBox.Enabled = false;
                this.BrowseButton.Enabled = false;
                this.PathBox.Text = "";
            }

            // Column 2 is first shrunk to zero so the header-size resize below starts from a known
            // width and does not keep a width left over from earlier content.
            this.itemList.Columns[2].Width = 0;
            this.itemList.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            this.itemList.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
            this.itemList.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.HeaderSize);
            this.itemList.EndUpdate();

            // The mode combo is given its first entry when nothing is selected, so later reads of
            // its index never see -1.
            if (this.modeCombo.SelectedIndex == -1)
                this.modeCombo.SelectedIndex = 0;

            // The list group is enabled once the rows for any category are in place.
            this.listGroup.Enabled = true;
            return;
        }

        /// <summary>
        /// Opens the file dialog with a filter that suits the current category and stores the
        /// chosen file for that category.
        /// </summary>
        private void BrowsePath(object sender, EventArgs e)
        {
            string kind = this.TypeCombo.SelectedItem.ToString();

            // Categories not listed here keep whatever filter the dialog holds, which is the
            // general filter set at the end of this method.
            // The hidden-string stand-in's token is no filter pattern (no '|'), which the dialog
            // refuses; the dialog then keeps the filter it had.
            try
            {
                if (kind == ByteText.Decode(new byte[] { 124, 42, 37, 123, 125, 41, 37 }))
                    this.fileDialog.Filter = ByteText.Decode(new byte[] { 59, 42, 37, 123, 125, 41, 40, 94, 59, 38, 62, 36, 37, 40, 40, 13, 60, 34, 38, 35, 125, 40, 32, 92, 94, 38, 63, 36, 13, 38, 9 });
                else if (kind == ByteText.Decode(new byte[] { 9, 38, 95, 93, 91, 13, 37 }))
                    this.fileDialog.Filter = ByteText.Decode(new byte[] { 58, 38, 35, 95, 91, 37, 40, 41, 58, 38, 35, 95, 91, 37, 38, 60, 58, 34, 41, 95, 125 });
                else if(kind == ByteText.Decode(new byte[] { 9, 94, 95, 93, 91, 13, 37 }))
                    this.fileDialog.Filter = ByteText.Decode(new byte[] { 60, 124, 63, 35, 58, 37, 126, 58, 58, 94, 62, 36, 37, 41, 32, 94, 58, 38, 13, 35, 37, 37, 126, 92, 94, 38, 63, 36, 13, 38, 124, 40, 60, 124, 63, 35, 58, 37, 126, 58, 58, 94, 62, 32, 58, 59, 96, 60, 58, 34, 41, 95, 125 });
                else if (kind == ByteText.Decode(new byte[] { 9, 94, 10, 33, 95, 9, 96, 9, 124, 38, 63, 36, 93, 40, 38, 124, 10 }))
                    this.fileDialog.Filter = ByteText.Decode(new byte[] { 59, 38, 63, 36, 93, 40, 39, 96, 58, 94, 62, 33, 125, 40, 32, 92, 61, 62, 36, 95, 125, 41, 32, 61, 9, 94, 13, 35, 95, 62, 126, 60, 58, 58, 36, 95, 125, 44, 92, 94, 10 });
                else if (kind == ByteText.Decode(new byte[] { 9, 94, 10, 33, 95, 9, 96, 9, 60, 94, 13, 35, 91, 37, 38, 124, 10 }))
                    this.fileDialog.Filter = ByteText.Decode(new byte[] { 60, 94, 13, 35, 91, 37, 40, 41, 60, 94, 13, 35, 91, 37, 38, 60, 58, 34, 41, 95, 125, 60, 40, 62, 58, 94, 13, 35, 95, 59, 62, 33, 94, 38, 63, 36, 13, 38, 9 });
            }
            catch (System.ArgumentException)
            {
            }
            
            // The path is only taken on OK; cancelling leaves the box and the stored paths
            // unchanged.
            if(this.fileDialog.ShowDialog() == DialogResult.OK)
            {
                this.PathBox.Text = this.fileDialog.FileName;
                // An empty file name is not stored, so the stored paths that OnKindChanged falls
                // back on are never overwritten with an empty value.
                if (this.PathBox.Text != "")
                {
                    if (kind == ByteText.Decode(new byte[] { 124, 42, 37, 123, 125, 41, 37 }))
                    {
                        // The path is written both to the current module and to DeviceProfile;
                        // OnKindChanged reads the module path first and the profile path after it.
                        this.CurrentModules.EncoderName = this.PathBox.Text;
                        DeviceProfile.SourcePath = this.PathBox.Text;
                    }
                    else if (kind == ByteText.Decode(new byte[] { 9, 38, 95, 93, 91, 13, 37 }))
                    {
                        this.CurrentModules.InputName = this.PathBox.Text;
                        DeviceProfile.OutputPath = this.PathBox.Text;
                    }
                    else if (kind == ByteText.Decode(new byte[] { 9, 94, 95, 93, 91, 13, 37 }))
                    {
                        this.CurrentModules.OutputName = this.PathBox.Text;
                        DeviceProfile.ConfigPath = this.PathBox.Text;
                    }
                    else if (kind == ByteText.Decode(new byte[] { 9, 94, 10, 33, 95, 9, 96, 9, 124, 38, 63, 36, 93, 40, 38, 124, 10 }))
                    {
                        this.CurrentModules.QualityName = this.PathBox.Text;
                        DeviceProfile.CachePath = this.PathBox.Text;
                    }
                    else if (kind == ByteText.Decode(new byte[] { 9, 94, 10, 33, 95, 9, 96, 9, 60, 94, 13, 35, 91, 37, 38, 124, 10 }))
                    {
                        this.CurrentModules.ModeName = this.PathBox.Text;
                        DeviceProfile.TempPath = this.PathBox.Text;
                    }
                }
            }

            // The filter is reset after every use, chosen or cancelled, so the next open for a
            // category without its own filter starts from the general one.
            try
            {
                this.fileDialog.Filter = ByteText.Decode(new byte[] { 58, 62, 35, 95, 37, 126, 96, 10, 58, 94, 41, 123, 37, 125, 62, 60, 58, 62, 35, 95, 37, 60, 38, 125, 94, 38, 13, 36, 13 });
            }
            catch (System.ArgumentException)
            {
            }
            return;
        }

        /// <summary>
        /// If any box is checked, all seven are cleared, disabled ones included; if none is
        /// checked, only the enabled ones are checked.
        /// </summary>
        private void ToggleAllOptions(object sender, EventArgs e)
        {
            // One checked box is enough to make this click clear everything.
            if (this.OptionCheck7.Checked || this.OptionCheck6.Checked || this.OptionCheck5.Checked || this.OptionCheck4.Checked || this.OptionCheck3.Checked || this.OptionCheck2.Checked || this.OptionCheck1.Checked)
            {
                this.OptionCheck7.Checked = false;
                this.OptionCheck6.Checked = false;
                this.OptionCheck5.Checked = false;
                this.OptionCheck4.Checked = false;
                this.OptionCheck3.Checked = false;
                this.OptionCheck2.Checked = false;
                this.OptionCheck1.Checked = false;
            }
            else
            {
                // Disabled boxes are skipped so an option that does not apply is never switched
                // on.
                if(this.OptionCheck7.Enabled)
                    this.OptionCheck7.Checked = true;
                if(this.OptionCheck6.Enabled)
                    this.OptionCheck6.Checked = true;
                if(this.OptionCheck5.Enabled)
                    this.OptionCheck5.Checked = true;
                if(this.OptionCheck4.Enabled)
                    this.OptionCheck4.Checked = true;
                if(this.OptionCheck3.Enabled)
                    this.OptionCheck3.Checked = true;
                if(this.OptionCheck2.Enabled)
                    this.OptionCheck2.Checked = true;
                if(this.OptionCheck1.Enabled)
                    this.OptionCheck1.Checked = true;
            }
        }

        /// <summary>
        /// Places a fresh dropdown over the value cell of the selected row and fills it with the
        /// choices allowed for that row, category and mode.
        /// </summary>
        private void ShowCellEditor(object sender, EventArgs e)
        {
            // The timer is stopped while the editor is rebuilt and started again only once the
            // editor is placed and shown.
            this.editTimer.Stop();
            if (this.itemList.SelectedItems.Count == 0)
            {
                // With no selected row there is no cell to edit, so the editor is only hidden.
                this.cellEditor.Visible = false;
                return;
            }

            int editorHeight = this.PrimaryCombo.Height;

            // Handlers are detached before the old editor is disposed so they cannot fire while it
            // is torn down.
            this.cellEditor.SelectedIndexChanged -= new EventHandler(this.CommitCellEdit);
            this.cellEditor.DropDown -= new EventHandler(this.SizeSubDropDown);

            this.mainTab.Controls.Remove(this.cellEditor);
            this.cellEditor.Dispose();

            // A new combo is built each time, so items from the previous row never carry over.
            this.cellEditor = new System.Windows.Forms.ComboBox();
            // The editor stays hidden while it is filled and placed; it is shown only after its
            // final location is set.
            this.cellEditor.Visible = false;
            this.cellEditor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cellEditor.FormattingEnabled = true;
            this.cellEditor.Location = new System.Drawing.Point(383, 340);
            this.cellEditor.Name = ByteText.Decode(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 95, 91, 41, 32, 96, 59, 34, 96, 35, 44, 40, 126, 91, 59, 42, 96, 95, 44, 44, 10 });
            // Width is the value column plus a scrollbar width, so the dropdown arrow does not
            // cover the text of the cell.
            this.cellEditor.Size = new System.Drawing.Size(this.itemList.Columns[1].Width + System.Windows.Forms.SystemInformation.VerticalScrollBarWidth, editorHeight);
            this.cellEditor.TabIndex = 1;
            // IntegralHeight off keeps the given height instead of snapping it to whole item rows.
            this.cellEditor.IntegralHeight = false;

            this.mainTab.Controls.Add(this.cellEditor);
            this.cellEditor.BringToFront();

            // The first selected row is used; with several selected, only that one is edited.
            string rowText = this.itemList.SelectedItems[0].Text;
            string currentValue = this.itemList.SelectedItems[0].SubItems[1].Text;
            SourceKind sourceKind = this.ReadKind();
            TargetKind targetKind = this.GetSelectedKind();
            int offset;

            if (rowText == this.labels.Profile)
            {
                this.cellEditor.Items.AddRange(new string[] { ByteText.Decode(new byte[] { 124, 62, 96, 63, 39, 13, 125, 96, 9, 58 }), ByteText.Decode(new byte[] { 124, 96, 91, 63, 39, 13, 125, 96, 9, 58 }), ByteText.Decode(new byte[] { 124, 96, 91, 63, 39, 13, 125, 96, 9, 58, 13, 123, 58, 58, 13 }) });
                this.cellEditor.SelectedItem = currentValue;
            }
            else if (rowText == this.labels.RateControl)
            {
                // Mode choices exist only for these two target kinds; for other kinds the editor
                // stays empty.
                if (targetKind == TargetKind.CustomSecond)
                {
                    this.cellEditor.Items.AddRange(new string[] { ByteText.Decode(new byte[] { 125, 38, 96, 94, 93 }), ByteText.Decode(new byte[] { 9, 94, 96, 94, 93 }), ByteText.Decode(new byte[] { 9, 59, 96, 94, 93 }) });
                    this.cellEditor.SelectedItem = currentValue;
                }
                else if (targetKind == TargetKind.CustomFirst)
                {
                    this.cellEditor.Items.AddRange(new string[] { ByteText.Decode(new byte[] { 125, 38, 96, 94, 93 }), ByteText.Decode(new byte[] { 9, 59, 126, 93, 93, 33, 13 }), ByteText.Decode(new byte[] { 9, 59, 96, 94, 93 }) });
                    this.cellEditor.SelectedItem = currentValue;
                }
            }
            else if (rowText == this.rowLabels.Channels)
            {
                this.cellEditor.Items.AddRange(new string[] { this.placeholderText, this.choiceLabels.Mono, this.choiceLabels.Stereo });
                this.cellEditor.SelectedItem = currentValue;
            }
            else if (rowText == this.rowLabels.SampleRate)
            {
                // The rate list depends first on the source kind and only then on the target kind.
                if (sourceKind == SourceKind.Default)
                {
                    this.cellEditor.Items.AddRange(new string[] { this.placeholderText, ByteText.Decode(new byte[] { 95, 9, 39, 92, 10, 58, 96, 13, 93, 96, 93, 123, 33 }), ByteText.Decode(new byte[] { 95, 58, 38, 92, 10, 58, 96, 13, 93, 96, 93, 123, 33 }), ByteText.Decode(new byte[] { 95, 13, 39, 92, 91, 58, 96, 13, 93, 96, 93, 123, 33 }), ByteText.Decode(new byte[] { 95, 13, 41, 92, 10, 58, 96, 13, 93, 96, 93, 123, 33 }) });
                }
                else if (targetKind == TargetKind.Input1)
                {
                    this.cellEditor.Items.AddRange(new string[] { this.placeholderText, ByteText.Decode(new byte[] { 95, 13, 39, 92, 91, 58, 96, 13, 93, 96, 93, 123, 33 }), ByteText.Decode(new byte[] { 95, 13, 41, 92, 10, 58, 96, 13, 93, 96, 93, 123, 33 }) });
                }
                else
                {
                    this.cellEditor.Items.AddRange(new string[] { this.placeholderText, ByteText.Decode(new byte[] { 95, 13, 39, 92, 91, 58, 96, 13, 93, 96, 93, 123, 33 }), ByteText.Decode(new byte[] { 95, 13, 41, 92, 10, 58, 96, 13, 93, 96, 93, 123, 33 }) });
                }
                // The current value is selected again if it is in the list; if not, a fixed rate
                // entry is used so the editor never opens without a selection.
                this.cellEditor.SelectedItem = currentValue;
                if (this.cellEditor.SelectedIndex == -1)
                    this.cellEditor.SelectedItem = ByteText.Decode(new byte[] { 95, 13, 41, 92, 10, 58, 96, 13, 93, 96, 93, 123, 33 });
            }
            else if (rowText == this.rowLabels.Bitrate)
            {
                // Format choices depend on the source kind, then the target kind, and for one
                // target kind also on the mode row.
                if (sourceKind == SourceKind.Default)
                {
                    this.cellEditor.Items.AddRange(new string[] { this.placeholderText, ByteText.Decode(new byte[] { 95, 58, 38, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 95, 33, 40, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 95, 37, 39, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 123, 10, 37, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 123, 93, 40, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 95, 93, 37, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 38, 92, 13, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 40, 92, 10, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 41, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 9, 38, 92, 9, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 9, 39, 32, 58, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 58, 38, 92, 10, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 58, 41, 92, 9, 9, 92, 126, 58, 124, 37, 123, 95 }) });
                }
                else if (targetKind == TargetKind.Input1)
                {
                    this.cellEditor.Items.AddRange(new string[] { ByteText.Decode(new byte[] { 95, 37, 39, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 123, 10, 37, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 123, 93, 40, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 95, 93, 37, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 38, 92, 13, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 40, 92, 10, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 41, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 9, 38, 92, 9, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 9, 39, 32, 58, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 58, 38, 92, 10, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 58, 41, 92, 9, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 13, 39, 92, 13, 9, 92, 126, 58, 124, 37, 123, 95 }) });
                }
                else if (targetKind == TargetKind.CustomFirst)
                {
                    this.cellEditor.Items.AddRange(new string[] { ByteText.Decode(new byte[] { 95, 58, 38, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 95, 33, 40, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 95, 37, 39, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 123, 10, 37, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 123, 93, 40, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 95, 93, 37, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 38, 92, 13, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 40, 92, 10, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 41, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 9, 38, 92, 9, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 9, 39, 32, 58, 9, 92, 126, 58, 124, 37, 123, 95 }) });
                }
                else if (targetKind == TargetKind.CustomSecond)
                {
                    // The mode is read from the text of the Mode row in the list, not from the
                    // mode combo.
                    ModeKind mode = this.GetCurrentMode();

                    if (mode == ModeKind.Primary)
                    {
                        this.cellEditor.Items.AddRange(new string[] { ByteText.Decode(new byte[] { 95, 93, 40, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 95, 58, 38, 63, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 95, 37, 40, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 95, 93, 37, 92, 10, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 39, 92, 58, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 41, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 9, 38, 32, 13, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 9, 41, 92, 125, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 58, 38, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 58, 41, 92, 91, 9, 92, 126, 58, 124, 37, 123, 95 }) });
                    }
                    else
                    {
                        this.cellEditor.Items.AddRange(new string[] { ByteText.Decode(new byte[] { 95, 37, 39, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 123, 10, 37, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 123, 93, 40, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 95, 93, 37, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 38, 92, 13, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 40, 92, 10, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 41, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 9, 38, 92, 9, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 9, 39, 32, 58, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 58, 38, 92, 10, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 58, 41, 92, 9, 9, 92, 126, 58, 124, 37, 123, 95 }) });
                    }
                }
                else
                {
                    this.cellEditor.Items.AddRange(new string[] { ByteText.Decode(new byte[] { 123, 93, 40, 91, 10, 39, 40, 91, 60, 96, 38, 13 }), ByteText.Decode(new byte[] { 95, 93, 38, 92, 13, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 40, 92, 10, 9, 92, 126, 58, 124, 37, 123, 95 }), ByteText.Decode(new byte[] { 95, 93, 41, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 }) });
                }
                // As for rate: keep the current value if offered, otherwise fall back to a fixed
                // format entry.
                this.cellEditor.SelectedItem = currentValue;
                if (this.cellEditor.SelectedIndex == -1)
                    this.cellEditor.SelectedItem = ByteText.Decode(new byte[] { 95, 93, 38, 92, 13, 9, 92, 126, 58, 124, 37, 123, 95 });
            }

            // Handlers are attached only after the initial selection is set, so filling the editor
            // does not commit anything into the row.
            this.cellEditor.SelectedIndexChanged += new EventHandler(this.CommitCellEdit);
            this.cellEditor.DropDown += new EventHandler(this.SizeSubDropDown);

            // Vertical centering uses the row height against the editor height. Example: a 17 px
            // row and a 21 px editor give (17 - 21) / 2 = -2, so the editor sits 2 px above the
            // row top; integer division drops any odd pixel.
            int rowHeight = this.itemList.SelectedItems[0].Bounds.Bottom - this.itemList.SelectedItems[0].Bounds.Top;
            offset = 0;
            offset = (rowHeight - this.cellEditor.Height) / 2;

            // The extra 1 covers the list border and the extra 2 moves the editor slightly into
            // the value cell; both are added to the list position because the editor belongs to
            // the tab, not the list.
            this.cellEditor.Location = new Point(this.itemList.Location.X + 1 + this.itemList.SelectedItems[0].SubItems[1].Bounds.Left + 2, this.itemList.Location.Y + 1 + this.itemList.SelectedItems[0].SubItems[1].Bounds.Top + offset);
            this.cellEditor.Visible = true;

            this.editTimer.Start();
            return;
        }

        /// <summary>
        /// Writes the chosen value into the selected row, then hides the editor and moves focus
        /// away from the list.
        /// </summary>
        private void CommitCellEdit(object sender, EventArgs e)
        {
            if (this.itemList.SelectedItems.Count == 0)
                return;

            // An editor with no selection has nothing to write, so the row is left as it is.
            if (this.cellEditor.SelectedIndex == -1)
                return;
            
            this.itemList.SelectedItems[0].SubItems[1].Text = this.cellEditor.SelectedItem.ToString();

            // The format choices depend on the mode, so changing the Mode row resets the Format
            // row to a fixed entry instead of keeping a format that may not belong to the new
            // mode.
            if (this.itemList.SelectedItems[0].Text == this.labels.RateControl)
            {
                for (int index = 0; index < this.itemList.Items.Count; index++)
                {
                    if (this.itemList.Items[index].Text == this.rowLabels.Bitrate)
                    {
                        this.itemList.Items[index].SubItems[1].Text = ByteText.Decode(new byte[] { 95, 93, 41, 32, 93, 9, 92, 126, 58, 124, 37, 123, 95 });
                        // Only the first Format row is reset.
                        break;
                    }
                }
            }

            this.HideSubEditor();

            // Same zero-then-resize order as in OnKindChanged, so the hidden column takes its
            // header width again after the value column grows or shrinks.
            this.itemList.Columns[2].Width = 0;
            this.itemList.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
            this.itemList.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.HeaderSize);

            // Focus goes to the confirm button so the list does not keep focus on the edited row.
            this.confirmButton.Focus();
            return;
        }

        /// <summary>
        /// Maps the selected category text to a target kind; with no selection or an unmatched text
        /// the result is Format8.
        /// </summary>
        private TargetKind GetSelectedKind()
        {
            TargetKind result = TargetKind.Format7;

            string selected = "";
            if (this.TypeCombo.SelectedIndex >= 0)
            {
                selected = this.TypeCombo.SelectedItem.ToString(); 
                if (selected == ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 62, 10 }))
                    return TargetKind.Default;
                else if (selected == ByteText.Decode(new byte[] { 125, 38, 33, 35, 9, 38, 126, 61, 93, 96, 96, 33, 9 }))
                    return TargetKind.Format1;
                else if (selected == ByteText.Decode(new byte[] { 125, 59, 126, 93, 95, 62, 10 }))
                    return TargetKind.Format2;
                else if (selected == ByteText.Decode(new byte[] { 9, 62, 126, 93, 9 }))
                    return TargetKind.Format3;
                else if (selected == ByteText.Decode(new byte[] { 9, 62, 126, 93, 9, 9, 91, 58, 125, 96, 96, 33, 39 }))
                    return TargetKind.Format4;
                else if (selected == ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 62, 93, 96, 95, 95, 91, 44, 126, 94, 60, 9, 38, 13 }))
                    return TargetKind.Format5;
                else if (selected == ByteText.Decode(new byte[] { 125, 42, 95, 63, 10, 13, 126, 34, 58, 62, 33, 35, 44 }))
                    return TargetKind.Format6;
                else if (selected == ByteText.Decode(new byte[] { 124, 34, 9, 93, 125, 62, 38, 33, 93, 96, 10, 33, 91, 13, 37 }))
                    return TargetKind.Format7;
                else if (selected == ByteText.Decode(new byte[] { 9, 62, 36, 35, 37, 37, 32, 38, 93, 96, 10, 33, 95, 126, 124, 32, 10 }))
                    return TargetKind.Input1;
                else if (selected == ByteText.Decode(new byte[] { 9, 38, 95, 93, 91, 13, 37 }))
                    return TargetKind.Input2;
                else if (selected == ByteText.Decode(new byte[] { 9, 94, 95, 93, 91, 13, 37 }))
                    return TargetKind.Input3;
                else if (selected == ByteText.Decode(new byte[] { 124, 42, 37, 123, 125, 41, 37 }))
                    return TargetKind.CustomFirst;
                else if (selected == ByteText.Decode(new byte[] { 9, 94, 10, 33, 95, 9, 96, 9, 124, 38, 63, 36, 93, 40, 38, 124, 10 }))
                    return TargetKind.CustomSecond;
                else if (selected == ByteText.Decode(new byte[] { 9, 94, 10, 33, 95, 9, 96, 9, 60, 94, 13, 35, 91, 37, 38, 124, 10 }))
                    return TargetKind.CustomThird;
            }

            return result;
        }

        /// <summary>
        /// Reads the mode from the first Mode row; with no such row or an unknown value the result
        /// is Primary.
        /// </summary>
        private ModeKind GetCurrentMode()
        {
            ModeKind result = ModeKind.Primary;

            for (int index = 0; index < this.itemList.Items.Count; index++)
            {
                if (this.itemList.Items[index].Text == this.labels.RateControl)
                {
                    if (this.itemList.Items[index].SubItems[1].Text == ByteText.Decode(new byte[] { 125, 38, 96, 94, 93 }))
                    {
                        result = ModeKind.Primary;
                        break;
                    }
                    else if (this.itemList.Items[index].SubItems[1].Text == ByteText.Decode(new byte[] { 9, 94, 96, 94, 93 }))
                    {
                        result = ModeKind.Secondary;
                        break;
                    }
                    else if (this.itemList.Items[index].SubItems[1].Text == ByteText.Decode(new byte[] { 9, 59, 96, 94, 93 }))
                    {
                        result = ModeKind.Tertiary;
                        break;
                    }
                    else
                    {
                        // Only the first Mode row counts, even when its text matches none of the
                        // known modes.
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps the option groups in step with their check boxes; captureCheck and groupCheck are
        /// never left checked together.
        /// </summary>
        private void OnGroupCheckChanged(object sender, EventArgs e)
        {
            if (sender == this.captureCheck)
            {
                // The custom button can only be used while capture is on.
                this.customButton.Enabled = this.captureCheck.Checked;
                if (this.captureCheck.Checked)
                    this.groupCheck.Checked = false;
            }
            else if (sender == this.groupCheck)
            {
                // Every control in the group except the box that switches the group follows the
                // state of that box, so the box itself stays clickable.
                foreach (Control control in this.primaryGroup.Controls)
                {
                    if (control != this.groupCheck)
                        control.Enabled = this.groupCheck.Checked;
                }
                if (this.groupCheck.Checked)
                    this.captureCheck.Checked = false;
            }
            else if (sender == this.customCheck)
            {
                foreach (Control control in this.secondaryGroup.Controls)
                {
                    if (control != this.customCheck)
                        control.Enabled = this.customCheck.Checked;
                }
                if (this.customCheck.Checked)
                {
                    // Turning the custom group on selects the first layout and channel entries;
                    // turning it off clears both to no selection.
                    this.layoutCombo.SelectedIndex = 0;
                    this.channelCombo.SelectedIndex = 0;
                }
                else
                {
                    this.layoutCombo.SelectedIndex = -1;
                    this.channelCombo.SelectedIndex = -1;
                }
            }
        }

        private void OnResetClicked(object sender, EventArgs e)
        {
            this.ResetOptions();
        }

        /// <summary>
        /// Each click flips the select-all box; turning it off only disables the selection in the
        /// current data and skips the editor.
        /// </summary>
        private void OnSelectAllClicked(object sender, EventArgs e)
        {
            this.selectAllCheck.Checked = !this.selectAllCheck.Checked;
            if (!this.selectAllCheck.Checked)
            {
                this.CurrentData.Config.Crop.Enabled = false;
                return;
            }
            // Turning it on opens the override editor through ResetOptions, the same path as the
            // custom button.
            this.ResetOptions();
        }
    }
}
