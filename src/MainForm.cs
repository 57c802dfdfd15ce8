namespace App
{
    using System;
    using System.Windows.Forms;

    public partial class MainForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label page1Label1;
        private System.Windows.Forms.CheckBox page1CheckBox;
        private System.Windows.Forms.Label page1Label3;
        private System.Windows.Forms.ComboBox page1ComboBox2;
        private System.Windows.Forms.Label page1Label2;
        private System.Windows.Forms.ComboBox page1ComboBox1;
        private System.Windows.Forms.Button page1Button;
        private System.Windows.Forms.CheckBox page2CheckBox;
        private System.Windows.Forms.Label page2Label3;
        private System.Windows.Forms.ComboBox page2ComboBox;
        private System.Windows.Forms.Label page2Label2;
        private System.Windows.Forms.Button page2Button;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.CheckBox page3KeyCheckBox1;
        private System.Windows.Forms.TextBox page3KeyTextBox1;
        private System.Windows.Forms.ContextMenuStrip emptyContextMenuStrip;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private ActionButton page1ActionButton;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox page2KeyTextBox;
        private System.Windows.Forms.CheckBox page2KeyCheckBox;
        private System.Windows.Forms.Label page2Label1;
        private System.Windows.Forms.ListView page2ListView;
        private System.Windows.Forms.ColumnHeader page2ColumnHeader;
        private ActionButton page2ActionButton;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckBox page3CheckBox;
        private System.Windows.Forms.Button page3Button1;
        private System.Windows.Forms.TextBox page3KeyTextBox2;
        private System.Windows.Forms.CheckBox page3KeyCheckBox2;
        private System.Windows.Forms.Label page3Label3;
        private System.Windows.Forms.Button page3Button2;
        private System.Windows.Forms.TextBox page3TextBox;
        private System.Windows.Forms.RadioButton page3RadioButton1;
        private System.Windows.Forms.Label page3Label4;
        private System.Windows.Forms.ComboBox page3ComboBox;
        private System.Windows.Forms.Label page3Label2;
        private System.Windows.Forms.Label page3Label1;
        private System.Windows.Forms.RadioButton page3RadioButton2;
        private System.Windows.Forms.TextBox page3KeyTextBox3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ComboBox page4ComboBox;
        private System.Windows.Forms.Label page4Label;
        private System.Windows.Forms.TextBox page4KeyTextBox;
        private System.Windows.Forms.CheckBox page4KeyCheckBox;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.CheckBox page5CheckBox2;
        private System.Windows.Forms.CheckBox page5CheckBox1;
        private System.Windows.Forms.ContextMenuStrip page1ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem page1MenuItem1;
        private System.Windows.Forms.ToolStripMenuItem page1MenuItem2;
        private System.Windows.Forms.ToolStripMenuItem page1MenuItem3;
        private System.Windows.Forms.ToolStripMenuItem page1MenuItem4;
        private System.Windows.Forms.ToolStripMenuItem page1MenuItem5;
        private System.Windows.Forms.ToolStripMenuItem page1MenuItem6;
        private System.Windows.Forms.ToolStripMenuItem page1MenuItem7;
        private System.Windows.Forms.ToolStripMenuItem page1MenuItem8;
        private System.Windows.Forms.ToolStripMenuItem page1MenuItem9;
        private System.Windows.Forms.ContextMenuStrip page2ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem page2MenuItem1;
        private System.Windows.Forms.ToolStripMenuItem page2MenuItem2;
        private System.Windows.Forms.ToolStripMenuItem page2MenuItem3;
        private System.Windows.Forms.ToolStripMenuItem page2MenuItem4;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Button panelButton;
        private ActionButton panelActionButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ContextMenuStrip panelContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem panelMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem panelMenuItem2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;

        /// <summary>
        /// The control fields are null until InitializeComponent returns, so nothing may touch them
        /// earlier.
        /// </summary>
        public MainForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless it is assigned, hence the check. When disposing is
            // false the call comes from the finalizer, and managed objects are left alone.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // This runs last and on every path, so the form's handle and child controls are
            // released even when components is null.
            base.Dispose(disposing);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and ShowDialog
            // returns this value. On a modeless form it only sets the property.
            this.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel closes a modal form the same way. The caller sees Cancel and keeps its old
            // settings only if it checks the result.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The plain button stands where the page's action button stands, and its menu is attached
        /// to nothing else, so a click opens that menu under the button.
        /// </summary>
        private void page1Button_Click(object sender, EventArgs e)
        {
            // The offset is in the button's coordinates, so (0, Height) puts the menu's top-left
            // corner at the button's bottom-left. A 23-pixel-high button opens the menu 23 pixels
            // below its own top.
            this.page1ContextMenuStrip.Show(this.page1Button, 0, this.page1Button.Height);
        }

        private void page2Button_Click(object sender, EventArgs e)
        {
            // As on the first page, the menu opens under the button's bottom-left corner.
            this.page2ContextMenuStrip.Show(this.page2Button, 0, this.page2Button.Height);
        }

        private void panelButton_Click(object sender, EventArgs e)
        {
            this.panelContextMenuStrip.Show(this.panelButton, 0, this.panelButton.Height);
        }

        private void actionButton_Enter(object sender, EventArgs e)
        {
        }

        private void panelActionButton_Enter(object sender, EventArgs e)
        {
        }

        private void page1MenuItem_Click(object sender, EventArgs e)
        {
        }

        private void page2MenuItem_Click(object sender, EventArgs e)
        {
        }

        private void panelMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void page1ComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void page2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void page3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void page4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void page2CheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void page5CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void page2ListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
        }

        private void page2ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The two radio buttons do not check themselves, so a click checks the one clicked and
        /// clears the other.
        /// </summary>
        private void page3RadioButton_Click(object sender, EventArgs e)
        {
            // Each line compares with sender, so a click on one button clears the other. A sender
            // that is neither button leaves both cleared.
            this.page3RadioButton1.Checked = sender == this.page3RadioButton1;
            this.page3RadioButton2.Checked = sender == this.page3RadioButton2;
        }

        /// <summary>
        /// Each key check box turns on the key box that it stands over; the key boxes start
        /// disabled.
        /// </summary>
        private void page2KeyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only disables the box. Its text stays, so a key entered earlier survives
            // being turned off and on.
            this.page2KeyTextBox.Enabled = this.page2KeyCheckBox.Checked;
        }

        private void page3KeyCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            this.page3KeyTextBox1.Enabled = this.page3KeyCheckBox1.Checked;
        }

        private void page3KeyCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            this.page3KeyTextBox2.Enabled = this.page3KeyCheckBox2.Checked;
        }

        /// <summary>
        /// On the fourth page the label and the combo box beside the key box start disabled too.
        /// </summary>
        private void page4KeyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // All three follow the one check box, so they are enabled and disabled together.
            this.page4KeyTextBox.Enabled = this.page4KeyCheckBox.Checked;
            this.page4Label.Enabled = this.page4KeyCheckBox.Checked;
            this.page4ComboBox.Enabled = this.page4KeyCheckBox.Checked;
        }

        /// <summary>
        /// A key box shows the key pressed in it, with its modifiers, instead of typed text.
        /// </summary>
        private static void ShowKey(TextBox box, KeyEventArgs e)
        {
            // KeyData holds the key code together with the Shift, Control and Alt bits, so a chord
            // such as Ctrl+Shift+F5 becomes one text. A modifier pressed alone also raises KeyDown
            // and replaces the text with that modifier.
            box.Text = new KeysConverter().ConvertToString(e.KeyData);
            // SuppressKeyPress also sets Handled, so no KeyPress follows and the typed character
            // never reaches the box. Only the converted name remains.
            e.SuppressKeyPress = true;
        }

        private void page2KeyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Each handler passes its own box rather than sender, so the box written is fixed by
            // the handler, not by the event source.
            ShowKey(this.page2KeyTextBox, e);
        }

        private void page2KeyTextBox_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void page3KeyTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            ShowKey(this.page3KeyTextBox1, e);
        }

        private void page3KeyTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void page3KeyTextBox2_KeyDown(object sender, KeyEventArgs e)
        {
            ShowKey(this.page3KeyTextBox2, e);
        }

        private void page3KeyTextBox2_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void page3KeyTextBox3_KeyDown(object sender, KeyEventArgs e)
        {
            ShowKey(this.page3KeyTextBox3, e);
        }

        private void page3KeyTextBox3_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void page4KeyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            ShowKey(this.page4KeyTextBox, e);
        }

        private void page4KeyTextBox_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The browse button beside the third key box puts the chosen folder in that box.
        /// </summary>
        private void page3Button1_Click(object sender, EventArgs e)
        {
            // Passing this makes the form the dialog's owner, so the dialog stays above it. On
            // cancel the box keeps its old text.
            if (this.folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.page3KeyTextBox3.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// The browse button beside the path box puts the chosen folder in that box.
        /// </summary>
        private void page3Button2_Click(object sender, EventArgs e)
        {
            // A second dialog instance is used, so each browse button keeps its own SelectedPath
            // between uses.
            if (this.folderBrowserDialog2.ShowDialog(this) == DialogResult.OK)
            {
                this.page3TextBox.Text = this.folderBrowserDialog2.SelectedPath;
            }
        }
    }
}
