using System;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Lists the dropped paths (Paths) and asks whether to go on with them; Confirmed is true only when
	/// the user confirms.
	/// </summary>
	internal class PathPromptDialog : Form
	{
		internal string[] Paths = new string[0];
		internal bool Confirmed;
		private readonly ListBox pathList = new ListBox();
		private readonly Button okButton = new Button();
		private readonly Button cancelButton = new Button();

		internal PathPromptDialog()
		{
			this.pathList.SetBounds(12, 12, 420, 120);
			this.pathList.HorizontalScrollbar = true;
			this.okButton.Text = "OK";
			this.okButton.SetBounds(271, 142, 75, 25);
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Click += new EventHandler(this.OnOkClick);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.SetBounds(357, 142, 75, 25);
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.Text = Application.ProductName;
			this.ClientSize = new System.Drawing.Size(444, 179);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.Controls.AddRange(new Control[] { this.pathList, this.okButton, this.cancelButton });
		}

		protected override void OnLoad(EventArgs e)
		{
			this.pathList.Items.AddRange(this.Paths);
			base.OnLoad(e);
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			this.Confirmed = true;
		}
	}
}
