using System;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The path options: the order new files are queued in (SortOrderCombo) and three folders, the
	/// one finished sources are moved to (ArchiveFolderBox), the output folder (DestinationBox) and
	/// a third one (OtherFolderBox). Its opener fills the controls and reads them back on OK.
	/// </summary>
	internal class PathOptionsDialog : Form
	{
		internal readonly ComboBox SortOrderCombo = new ComboBox();
		internal readonly TextBox ArchiveFolderBox = new TextBox();
		internal readonly TextBox DestinationBox = new TextBox();
		internal readonly TextBox OtherFolderBox = new TextBox();
		private readonly FolderBrowserDialog folderDialog = new FolderBrowserDialog();

		internal PathOptionsDialog()
		{
			Button okButton = new Button();
			Button cancelButton = new Button();
			this.SortOrderCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.SortOrderCombo.Items.AddRange(new object[] { "Name, ascending", "Name, descending", "Created, ascending", "Created, descending", "Modified, ascending", "Modified, descending" });
			this.AddRow(0, "Order", this.SortOrderCombo, null);
			this.AddRow(1, "Move sources to", this.ArchiveFolderBox, this.ArchiveFolderBox);
			this.AddRow(2, "Output folder", this.DestinationBox, this.DestinationBox);
			this.AddRow(3, "Other folder", this.OtherFolderBox, this.OtherFolderBox);
			okButton.Text = "OK";
			okButton.SetBounds(271, 140, 75, 25);
			okButton.DialogResult = DialogResult.OK;
			cancelButton.Text = "Cancel";
			cancelButton.SetBounds(357, 140, 75, 25);
			cancelButton.DialogResult = DialogResult.Cancel;
			this.Text = "Path options";
			this.ClientSize = new System.Drawing.Size(444, 177);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;
			this.Controls.AddRange(new Control[] { okButton, cancelButton });
		}

		/// <summary>
		/// Adds a labelled row; a folder row gets a button that browses for the folder of its box.
		/// </summary>
		private void AddRow(int row, string caption, Control field, TextBox folderBox)
		{
			Label label = new Label();
			label.Text = caption;
			label.SetBounds(12, 15 + row * 31, 110, 20);
			field.SetBounds(125, 12 + row * 31, folderBox == null ? 307 : 220, 23);
			this.Controls.Add(label);
			this.Controls.Add(field);
			if (folderBox != null)
			{
				Button browse = new Button();
				browse.Text = "...";
				browse.SetBounds(352, 11 + row * 31, 80, 25);
				browse.Click += delegate
				{
					this.folderDialog.SelectedPath = folderBox.Text;
					if (this.folderDialog.ShowDialog(this) == DialogResult.OK)
					{
						folderBox.Text = this.folderDialog.SelectedPath;
					}
				};
				this.Controls.Add(browse);
			}
		}
	}
}
