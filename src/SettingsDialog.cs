using System;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Asks for the folder to watch: the folder, how often it is read, whether subfolders are
	/// read and whether their structure is kept under the destination. It shows the values of
	/// the settings it is given and writes them back only on OK.
	/// </summary>
	internal class SettingsDialog : Form
	{
		private readonly MainForm3.ExportSettings settings;
		private readonly TextBox folderBox = new TextBox();
		private readonly Button browseButton = new Button();
		private readonly NumericUpDown intervalBox = new NumericUpDown();
		private readonly CheckBox subfoldersCheck = new CheckBox();
		private readonly CheckBox structureCheck = new CheckBox();
		private readonly Button okButton = new Button();
		private readonly Button cancelButton = new Button();
		private readonly FolderBrowserDialog folderDialog = new FolderBrowserDialog();

		internal SettingsDialog(MainForm3.ExportSettings settings)
		{
			this.settings = settings;
			Label folderLabel = new Label();
			Label intervalLabel = new Label();
			folderLabel.Text = "Folder";
			folderLabel.SetBounds(12, 15, 80, 20);
			this.folderBox.SetBounds(95, 12, 250, 23);
			this.folderBox.Text = settings.WatchFolder;
			this.browseButton.Text = "Browse...";
			this.browseButton.SetBounds(352, 11, 80, 25);
			this.browseButton.Click += new EventHandler(this.OnBrowseClick);
			intervalLabel.Text = "Interval (s)";
			intervalLabel.SetBounds(12, 47, 80, 20);
			this.intervalBox.SetBounds(95, 44, 80, 23);
			this.intervalBox.Minimum = 1;
			this.intervalBox.Maximum = 3600;
			this.intervalBox.Value = Math.Max(1, Math.Min(3600, settings.Interval / 1000));
			this.subfoldersCheck.Text = "Include subfolders";
			this.subfoldersCheck.SetBounds(95, 75, 250, 22);
			this.subfoldersCheck.Checked = settings.IncludeSubfolders;
			this.structureCheck.Text = "Keep the folder structure";
			this.structureCheck.SetBounds(95, 100, 250, 22);
			this.structureCheck.Checked = settings.KeepStructure;
			this.okButton.Text = "OK";
			this.okButton.SetBounds(271, 135, 75, 25);
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Click += new EventHandler(this.OnOkClick);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.SetBounds(357, 135, 75, 25);
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.Text = "Watch folder";
			this.ClientSize = new System.Drawing.Size(444, 172);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.Controls.AddRange(new Control[] { folderLabel, this.folderBox, this.browseButton, intervalLabel, this.intervalBox, this.subfoldersCheck, this.structureCheck, this.okButton, this.cancelButton });
		}

		private void OnBrowseClick(object sender, EventArgs e)
		{
			this.folderDialog.SelectedPath = this.folderBox.Text;
			if (this.folderDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.folderBox.Text = this.folderDialog.SelectedPath;
			}
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			this.settings.WatchFolder = this.folderBox.Text;
			this.settings.Interval = (int)this.intervalBox.Value * 1000;
			this.settings.IncludeSubfolders = this.subfoldersCheck.Checked;
			this.settings.KeepStructure = this.structureCheck.Checked;
		}
	}
}
