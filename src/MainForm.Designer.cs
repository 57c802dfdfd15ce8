namespace App
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.page1Label1 = new System.Windows.Forms.Label();
            this.page1CheckBox = new System.Windows.Forms.CheckBox();
            this.page1Label3 = new System.Windows.Forms.Label();
            this.page1ComboBox2 = new System.Windows.Forms.ComboBox();
            this.page1Label2 = new System.Windows.Forms.Label();
            this.page1ComboBox1 = new System.Windows.Forms.ComboBox();
            this.page1Button = new System.Windows.Forms.Button();
            this.page2CheckBox = new System.Windows.Forms.CheckBox();
            this.page2Label3 = new System.Windows.Forms.Label();
            this.page2ComboBox = new System.Windows.Forms.ComboBox();
            this.page2Label2 = new System.Windows.Forms.Label();
            this.page2Button = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.page3KeyCheckBox1 = new System.Windows.Forms.CheckBox();
            this.page3KeyTextBox1 = new System.Windows.Forms.TextBox();
            this.emptyContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.page1ActionButton = new ActionButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.page2KeyTextBox = new System.Windows.Forms.TextBox();
            this.page2KeyCheckBox = new System.Windows.Forms.CheckBox();
            this.page2Label1 = new System.Windows.Forms.Label();
            this.page2ListView = new System.Windows.Forms.ListView();
            this.page2ColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.page2ActionButton = new ActionButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.page3CheckBox = new System.Windows.Forms.CheckBox();
            this.page3Button1 = new System.Windows.Forms.Button();
            this.page3KeyTextBox2 = new System.Windows.Forms.TextBox();
            this.page3KeyCheckBox2 = new System.Windows.Forms.CheckBox();
            this.page3Label3 = new System.Windows.Forms.Label();
            this.page3Button2 = new System.Windows.Forms.Button();
            this.page3TextBox = new System.Windows.Forms.TextBox();
            this.page3RadioButton1 = new System.Windows.Forms.RadioButton();
            this.page3Label4 = new System.Windows.Forms.Label();
            this.page3ComboBox = new System.Windows.Forms.ComboBox();
            this.page3Label2 = new System.Windows.Forms.Label();
            this.page3Label1 = new System.Windows.Forms.Label();
            this.page3RadioButton2 = new System.Windows.Forms.RadioButton();
            this.page3KeyTextBox3 = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.page4ComboBox = new System.Windows.Forms.ComboBox();
            this.page4Label = new System.Windows.Forms.Label();
            this.page4KeyTextBox = new System.Windows.Forms.TextBox();
            this.page4KeyCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.page5CheckBox2 = new System.Windows.Forms.CheckBox();
            this.page5CheckBox1 = new System.Windows.Forms.CheckBox();
            this.page1ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.page1MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.page1MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.page1MenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.page1MenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.page1MenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.page1MenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.page1MenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.page1MenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.page1MenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.page2ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.page2MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.page2MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.page2MenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.page2MenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.panelButton = new System.Windows.Forms.Button();
            this.panelActionButton = new ActionButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panelContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panelMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.page1ContextMenuStrip.SuspendLayout();
            this.page2ContextMenuStrip.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.panelContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // page1Label1
            // 
            this.page1Label1.AutoSize = true;
            this.page1Label1.Location = new System.Drawing.Point(13, 13);
            this.page1Label1.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.page1Label1.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 36, 36, 125, 41, 32, 92, 58, 34, 95, 95, 91, 37, 32, 94, 59, 13});
            this.page1Label1.Size = new System.Drawing.Size(52, 15);
            this.page1Label1.TabIndex = 0;
            this.page1Label1.Text = StringDecoder.Decode(new byte[]{125, 59, 36, 36, 125, 41, 32, 92, 58, 33, 42, 10});
            // 
            // page1CheckBox
            // 
            this.page1CheckBox.AutoSize = true;
            this.page1CheckBox.Location = new System.Drawing.Point(16, 149);
            this.page1CheckBox.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 124, 42, 37, 123, 9, 39, 126, 61, 59, 38, 9, 123, 93, 38, 126, 35, 59, 94, 63, 36, 60, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 10});
            this.page1CheckBox.Size = new System.Drawing.Size(114, 19);
            this.page1CheckBox.TabIndex = 7;
            this.page1CheckBox.Text = StringDecoder.Decode(new byte[]{9, 34, 36, 95, 91, 37, 32, 58, 58, 33, 13, 94, 10, 41, 32, 94, 60, 38, 33, 35, 125, 42, 37});
            this.page1CheckBox.UseVisualStyleBackColor = true;
            // 
            // page1Label3
            // 
            this.page1Label3.AutoSize = true;
            this.page1Label3.Location = new System.Drawing.Point(13, 131);
            this.page1Label3.Margin = new System.Windows.Forms.Padding(12, 15, 3, 0);
            this.page1Label3.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 124, 42, 37, 123, 9, 39, 126, 61, 59, 38, 95, 95, 91, 37, 32, 94, 59, 13});
            this.page1Label3.Size = new System.Drawing.Size(50, 15);
            this.page1Label3.TabIndex = 6;
            this.page1Label3.Text = StringDecoder.Decode(new byte[]{124, 42, 37, 123, 9, 39, 126, 61, 59, 37, 42, 10});
            // 
            // page1ComboBox2
            // 
            this.page1ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.page1ComboBox2.FormattingEnabled = true;
            this.page1ComboBox2.IntegralHeight = false;
            this.page1ComboBox2.Location = new System.Drawing.Point(16, 90);
            this.page1ComboBox2.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.page1ComboBox2.MaxDropDownItems = 10;
            this.page1ComboBox2.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 36, 36, 93, 40, 126, 96, 60, 62, 96, 35, 44, 40, 126, 91, 59, 42, 96, 95, 44, 44, 10});
            this.page1ComboBox2.Size = new System.Drawing.Size(342, 23);
            this.page1ComboBox2.TabIndex = 5;
            this.page1ComboBox2.SelectedIndexChanged += new System.EventHandler(this.page1ComboBox2_SelectedIndexChanged);
            // 
            // page1Label2
            // 
            this.page1Label2.AutoSize = true;
            this.page1Label2.Location = new System.Drawing.Point(13, 72);
            this.page1Label2.Margin = new System.Windows.Forms.Padding(10, 15, 3, 0);
            this.page1Label2.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 36, 36, 93, 40, 126, 96, 60, 62, 95, 95, 91, 37, 32, 94, 59, 13});
            this.page1Label2.Size = new System.Drawing.Size(55, 15);
            this.page1Label2.TabIndex = 4;
            this.page1Label2.Text = StringDecoder.Decode(new byte[]{9, 38, 36, 36, 93, 40, 126, 96, 60, 13, 42, 10});
            // 
            // page1ComboBox1
            // 
            this.page1ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.page1ComboBox1.FormattingEnabled = true;
            this.page1ComboBox1.IntegralHeight = false;
            this.page1ComboBox1.Location = new System.Drawing.Point(16, 31);
            this.page1ComboBox1.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.page1ComboBox1.MaxDropDownItems = 10;
            this.page1ComboBox1.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 36, 36, 125, 41, 32, 92, 58, 34, 96, 35, 44, 40, 126, 91, 59, 42, 96, 95, 44, 44, 10});
            this.page1ComboBox1.Size = new System.Drawing.Size(342, 23);
            this.page1ComboBox1.TabIndex = 1;
            // 
            // page1Button
            // 
            this.page1Button.Location = new System.Drawing.Point(366, 30);
            this.page1Button.Margin = new System.Windows.Forms.Padding(5, 3, 10, 3);
            this.page1Button.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 36, 36, 125, 41, 32, 92, 58, 34, 124, 35, 125, 42, 92, 33, 59, 94, 36, 95, 60, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13});
            this.page1Button.Size = new System.Drawing.Size(85, 25);
            this.page1Button.TabIndex = 2;
            this.page1Button.Text = StringDecoder.Decode(new byte[]{125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 63, 41, 126, 62, 60, 10});
            this.page1Button.UseVisualStyleBackColor = true;
            this.page1Button.Click += new System.EventHandler(this.page1Button_Click);
            // 
            // page2CheckBox
            // 
            this.page2CheckBox.AutoSize = true;
            this.page2CheckBox.Location = new System.Drawing.Point(16, 233);
            this.page2CheckBox.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.page2CheckBox.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 124, 42, 37, 123, 9, 39, 126, 61, 59, 38, 9, 123, 93, 38, 126, 35, 59, 94, 63, 36, 60, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 10});
            this.page2CheckBox.Size = new System.Drawing.Size(114, 19);
            this.page2CheckBox.TabIndex = 7;
            this.page2CheckBox.Text = StringDecoder.Decode(new byte[]{9, 34, 36, 95, 91, 37, 32, 58, 58, 33, 13, 94, 10, 41, 32, 94, 60, 38, 33, 35, 125, 42, 37});
            this.page2CheckBox.UseVisualStyleBackColor = true;
            this.page2CheckBox.CheckedChanged += new System.EventHandler(this.page2CheckBox_CheckedChanged);
            // 
            // page2Label3
            // 
            this.page2Label3.AutoSize = true;
            this.page2Label3.Location = new System.Drawing.Point(13, 216);
            this.page2Label3.Margin = new System.Windows.Forms.Padding(8, 12, 3, 1);
            this.page2Label3.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 124, 42, 37, 123, 9, 39, 126, 61, 59, 38, 95, 95, 91, 37, 32, 94, 59, 13});
            this.page2Label3.Size = new System.Drawing.Size(50, 15);
            this.page2Label3.TabIndex = 6;
            this.page2Label3.Text = StringDecoder.Decode(new byte[]{124, 42, 37, 123, 9, 39, 126, 61, 59, 37, 42, 10});
            // 
            // page2ComboBox
            // 
            this.page2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.page2ComboBox.FormattingEnabled = true;
            this.page2ComboBox.IntegralHeight = false;
            this.page2ComboBox.Location = new System.Drawing.Point(16, 178);
            this.page2ComboBox.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.page2ComboBox.MaxDropDownItems = 10;
            this.page2ComboBox.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 9, 38, 36, 36, 93, 40, 126, 96, 60, 62, 96, 35, 44, 40, 126, 91, 59, 42, 96, 95, 44, 44, 10});
            this.page2ComboBox.Size = new System.Drawing.Size(343, 23);
            this.page2ComboBox.TabIndex = 5;
            this.page2ComboBox.SelectedIndexChanged += new System.EventHandler(this.page2ComboBox_SelectedIndexChanged);
            // 
            // page2Label2
            // 
            this.page2Label2.AutoSize = true;
            this.page2Label2.Location = new System.Drawing.Point(13, 161);
            this.page2Label2.Margin = new System.Windows.Forms.Padding(10, 12, 3, 1);
            this.page2Label2.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 9, 38, 36, 36, 93, 40, 126, 96, 60, 62, 95, 95, 91, 37, 32, 94, 59, 13});
            this.page2Label2.Size = new System.Drawing.Size(55, 15);
            this.page2Label2.TabIndex = 4;
            this.page2Label2.Text = StringDecoder.Decode(new byte[]{9, 38, 36, 36, 93, 40, 126, 96, 60, 13, 42, 10});
            // 
            // page2Button
            // 
            this.page2Button.Location = new System.Drawing.Point(365, 121);
            this.page2Button.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.page2Button.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 125, 59, 36, 36, 125, 41, 32, 92, 58, 34, 124, 35, 125, 42, 92, 33, 59, 94, 36, 95, 60, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13});
            this.page2Button.Size = new System.Drawing.Size(85, 25);
            this.page2Button.TabIndex = 2;
            this.page2Button.Text = StringDecoder.Decode(new byte[]{125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 63, 41, 126, 62, 60, 10});
            this.page2Button.UseVisualStyleBackColor = true;
            this.page2Button.Click += new System.EventHandler(this.page2Button_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(286, 11);
            this.okButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.okButton.Name = StringDecoder.Decode(new byte[]{59, 42, 34, 33, 93, 42, 126, 33, 60, 62, 36, 35, 41});
            this.okButton.Size = new System.Drawing.Size(85, 25);
            this.okButton.TabIndex = 2;
            this.okButton.Text = StringDecoder.Decode(new byte[]{124, 42, 94, 13});
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // page3KeyCheckBox1
            // 
            this.page3KeyCheckBox1.AutoSize = true;
            this.page3KeyCheckBox1.Location = new System.Drawing.Point(33, 33);
            this.page3KeyCheckBox1.Margin = new System.Windows.Forms.Padding(28, 1, 3, 1);
            this.page3KeyCheckBox1.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 33, 39, 37, 126, 60, 60, 34, 13, 35, 37, 33, 40, 33, 58, 94, 38, 123, 9, 33, 40, 33, 59, 42, 37, 93, 35, 38, 126, 38, 9, 59, 33, 95, 125, 37, 40, 126, 9, 124, 36, 36, 13});
            this.page3KeyCheckBox1.Size = new System.Drawing.Size(120, 19);
            this.page3KeyCheckBox1.TabIndex = 1;
            this.page3KeyCheckBox1.Text = StringDecoder.Decode(new byte[]{125, 59, 39, 95, 91, 41, 32, 33, 94, 42, 124, 36, 9, 40, 40, 13, 93, 96, 94, 35, 125, 44, 124, 39, 10});
            this.page3KeyCheckBox1.UseVisualStyleBackColor = true;
            this.page3KeyCheckBox1.CheckedChanged += new System.EventHandler(this.page3KeyCheckBox1_CheckedChanged);
            // 
            // page3KeyTextBox1
            // 
            this.page3KeyTextBox1.ContextMenuStrip = this.emptyContextMenuStrip;
            this.page3KeyTextBox1.Enabled = false;
            this.page3KeyTextBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.page3KeyTextBox1.Location = new System.Drawing.Point(33, 54);
            this.page3KeyTextBox1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.page3KeyTextBox1.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 33, 39, 37, 126, 60, 60, 34, 13, 35, 37, 33, 40, 33, 58, 94, 38, 123, 9, 33, 40, 33, 59, 42, 37, 93, 35, 38, 126, 38, 125, 62, 63, 36, 13, 42, 91, 91, 59, 42, 41, 10});
            this.page3KeyTextBox1.Size = new System.Drawing.Size(135, 23);
            this.page3KeyTextBox1.TabIndex = 2;
            this.page3KeyTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.page3KeyTextBox1_KeyDown);
            this.page3KeyTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.page3KeyTextBox1_KeyUp);
            // 
            // emptyContextMenuStrip
            // 
            this.emptyContextMenuStrip.Name = StringDecoder.Decode(new byte[]{58, 62, 39, 35, 39, 40, 126, 38, 9, 59, 36, 35, 41, 42, 92, 94, 61, 96, 39, 93, 39, 38, 126, 60, 60, 34, 124, 36, 9, 41, 32, 124, 60, 10});
            this.emptyContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(377, 11);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.cancelButton.Name = StringDecoder.Decode(new byte[]{58, 59, 13, 35, 41, 37, 40, 94, 59, 62, 96, 123, 125, 42, 92, 33, 59, 42, 36, 10});
            this.cancelButton.Size = new System.Drawing.Size(85, 25);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = StringDecoder.Decode(new byte[]{9, 59, 13, 35, 41, 37, 40, 94, 59, 13});
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = StringDecoder.Decode(new byte[]{58, 59, 13, 36, 10, 42, 92, 34, 60, 124, 63, 34, 9, 37, 126, 91, 9, 59, 36, 35, 41, 42, 92, 63, 59, 42, 35, 10});
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(474, 307);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.page1CheckBox);
            this.tabPage1.Controls.Add(this.page1Label1);
            this.tabPage1.Controls.Add(this.page1ComboBox2);
            this.tabPage1.Controls.Add(this.page1Label3);
            this.tabPage1.Controls.Add(this.page1ComboBox1);
            this.tabPage1.Controls.Add(this.page1Label2);
            this.tabPage1.Controls.Add(this.page1Button);
            this.tabPage1.Controls.Add(this.page1ActionButton);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = StringDecoder.Decode(new byte[]{60, 62, 13, 35, 93, 33, 92, 96, 58, 42, 63, 34, 44, 42, 32, 124, 58, 62, 63, 35, 44});
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(466, 279);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = StringDecoder.Decode(new byte[]{125, 38, 33, 35, 9, 38, 126, 61, 10});
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // page1ActionButton
            // 
            this.page1ActionButton.Location = new System.Drawing.Point(366, 30);
            this.page1ActionButton.Margin = new System.Windows.Forms.Padding(5, 3, 10, 3);
            this.page1ActionButton.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 36, 36, 125, 41, 32, 92, 58, 34, 124, 35, 125, 42, 92, 33, 59, 94, 36, 95, 60, 32, 126, 94, 59, 38, 39, 33, 93, 42, 126, 33, 60, 62, 36, 35, 41});
            this.page1ActionButton.Size = new System.Drawing.Size(85, 25);
            this.page1ActionButton.TabIndex = 3;
            this.page1ActionButton.Text = StringDecoder.Decode(new byte[]{125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 13});
            this.page1ActionButton.UseVisualStyleBackColor = true;
            this.page1ActionButton.Enter += new System.EventHandler(this.actionButton_Enter);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.page2KeyTextBox);
            this.tabPage2.Controls.Add(this.page2KeyCheckBox);
            this.tabPage2.Controls.Add(this.page2Label1);
            this.tabPage2.Controls.Add(this.page2CheckBox);
            this.tabPage2.Controls.Add(this.page2ListView);
            this.tabPage2.Controls.Add(this.page2Label3);
            this.tabPage2.Controls.Add(this.page2Label2);
            this.tabPage2.Controls.Add(this.page2ComboBox);
            this.tabPage2.Controls.Add(this.page2Button);
            this.tabPage2.Controls.Add(this.page2ActionButton);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = StringDecoder.Decode(new byte[]{60, 62, 13, 35, 93, 33, 92, 96, 58, 42, 63, 34, 44, 37, 126, 34, 58, 62, 33, 35, 44});
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(466, 279);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = StringDecoder.Decode(new byte[]{9, 94, 39, 35, 9, 39, 126, 61, 10});
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // page2KeyTextBox
            // 
            this.page2KeyTextBox.ContextMenuStrip = this.emptyContextMenuStrip;
            this.page2KeyTextBox.Enabled = false;
            this.page2KeyTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.page2KeyTextBox.Location = new System.Drawing.Point(246, 231);
            this.page2KeyTextBox.Margin = new System.Windows.Forms.Padding(1, 1, 3, 1);
            this.page2KeyTextBox.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 124, 42, 37, 123, 9, 39, 126, 61, 59, 38, 125, 95, 91, 40, 92, 126, 124, 59, 63, 36, 63, 34, 92, 94, 61, 96, 39, 93, 93, 40, 40, 37, 10});
            this.page2KeyTextBox.Size = new System.Drawing.Size(135, 23);
            this.page2KeyTextBox.TabIndex = 9;
            this.page2KeyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.page2KeyTextBox_KeyDown);
            this.page2KeyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.page2KeyTextBox_KeyUp);
            // 
            // page2KeyCheckBox
            // 
            this.page2KeyCheckBox.AutoSize = true;
            this.page2KeyCheckBox.Location = new System.Drawing.Point(163, 233);
            this.page2KeyCheckBox.Margin = new System.Windows.Forms.Padding(30, 2, 1, 1);
            this.page2KeyCheckBox.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 124, 42, 37, 123, 9, 39, 126, 61, 59, 38, 125, 95, 91, 40, 92, 126, 124, 59, 63, 36, 63, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 10});
            this.page2KeyCheckBox.Size = new System.Drawing.Size(81, 19);
            this.page2KeyCheckBox.TabIndex = 8;
            this.page2KeyCheckBox.Text = StringDecoder.Decode(new byte[]{125, 62, 13, 35, 37, 39, 38, 10, 124, 59, 63, 36, 63, 60, 13});
            this.page2KeyCheckBox.UseVisualStyleBackColor = true;
            this.page2KeyCheckBox.CheckedChanged += new System.EventHandler(this.page2KeyCheckBox_CheckedChanged);
            // 
            // page2Label1
            // 
            this.page2Label1.AutoSize = true;
            this.page2Label1.Location = new System.Drawing.Point(13, 13);
            this.page2Label1.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.page2Label1.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 125, 59, 36, 36, 125, 41, 32, 92, 58, 34, 95, 95, 91, 37, 32, 94, 59, 13});
            this.page2Label1.Size = new System.Drawing.Size(52, 15);
            this.page2Label1.TabIndex = 0;
            this.page2Label1.Text = StringDecoder.Decode(new byte[]{125, 59, 36, 36, 125, 41, 32, 92, 58, 33, 42, 10});
            // 
            // page2ListView
            // 
            this.page2ListView.CheckBoxes = true;
            this.page2ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.page2ColumnHeader});
            this.page2ListView.FullRowSelect = true;
            this.page2ListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.page2ListView.HideSelection = false;
            this.page2ListView.Location = new System.Drawing.Point(16, 31);
            this.page2ListView.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.page2ListView.MultiSelect = false;
            this.page2ListView.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 125, 59, 36, 36, 125, 41, 32, 92, 58, 34, 95, 95, 63, 41, 40, 33, 125, 38, 33, 35, 125, 42, 37});
            this.page2ListView.Size = new System.Drawing.Size(344, 115);
            this.page2ListView.TabIndex = 1;
            this.page2ListView.UseCompatibleStateImageBehavior = false;
            this.page2ListView.View = System.Windows.Forms.View.Details;
            this.page2ListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.page2ListView_ItemChecked);
            this.page2ListView.SelectedIndexChanged += new System.EventHandler(this.page2ListView_SelectedIndexChanged);
            // 
            // page2ActionButton
            // 
            this.page2ActionButton.Location = new System.Drawing.Point(366, 121);
            this.page2ActionButton.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.page2ActionButton.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 125, 59, 36, 36, 125, 41, 32, 92, 58, 34, 124, 35, 125, 42, 92, 33, 59, 94, 36, 95, 60, 32, 126, 94, 59, 38, 39, 33, 93, 42, 126, 33, 60, 62, 36, 35, 41});
            this.page2ActionButton.Size = new System.Drawing.Size(85, 25);
            this.page2ActionButton.TabIndex = 3;
            this.page2ActionButton.Text = StringDecoder.Decode(new byte[]{125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 13});
            this.page2ActionButton.UseVisualStyleBackColor = true;
            this.page2ActionButton.Enter += new System.EventHandler(this.actionButton_Enter);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.page3CheckBox);
            this.tabPage3.Controls.Add(this.page3Button1);
            this.tabPage3.Controls.Add(this.page3KeyTextBox2);
            this.tabPage3.Controls.Add(this.page3KeyCheckBox2);
            this.tabPage3.Controls.Add(this.page3Label3);
            this.tabPage3.Controls.Add(this.page3Button2);
            this.tabPage3.Controls.Add(this.page3TextBox);
            this.tabPage3.Controls.Add(this.page3RadioButton1);
            this.tabPage3.Controls.Add(this.page3Label4);
            this.tabPage3.Controls.Add(this.page3KeyTextBox1);
            this.tabPage3.Controls.Add(this.page3ComboBox);
            this.tabPage3.Controls.Add(this.page3KeyCheckBox1);
            this.tabPage3.Controls.Add(this.page3Label2);
            this.tabPage3.Controls.Add(this.page3Label1);
            this.tabPage3.Controls.Add(this.page3RadioButton2);
            this.tabPage3.Controls.Add(this.page3KeyTextBox3);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = StringDecoder.Decode(new byte[]{60, 62, 13, 35, 93, 33, 92, 96, 58, 42, 63, 34, 44, 41, 32, 94, 58, 59, 95, 35, 44, 38, 92, 94, 10});
            this.tabPage3.Size = new System.Drawing.Size(466, 279);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = StringDecoder.Decode(new byte[]{125, 124, 63, 35, 95, 40, 40, 63, 58, 62, 33, 35, 41, 38, 38, 10, 124, 34, 36, 35, 9, 38, 9});
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // page3CheckBox
            // 
            this.page3CheckBox.AutoSize = true;
            this.page3CheckBox.Location = new System.Drawing.Point(217, 183);
            this.page3CheckBox.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.page3CheckBox.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 33, 37, 40, 40, 61, 60, 96, 124, 35, 91, 42, 32, 94, 124, 59, 63, 36, 63, 33, 40, 61, 60, 34, 36, 95, 9, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 10});
            this.page3CheckBox.Size = new System.Drawing.Size(203, 19);
            this.page3CheckBox.TabIndex = 12;
            this.page3CheckBox.Text = StringDecoder.Decode(new byte[]{124, 34, 13, 35, 35, 38, 124, 10, 60, 59, 36, 36, 125, 40, 32, 93, 93, 96, 40, 35, 13, 38, 126, 60, 93, 96, 38, 36, 9, 37, 126, 63, 60, 13, 13, 123, 95, 37, 126, 35, 59, 94, 36, 95, 60});
            this.page3CheckBox.UseVisualStyleBackColor = true;
            // 
            // page3Button1
            // 
            this.page3Button1.Location = new System.Drawing.Point(174, 179);
            this.page3Button1.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 33, 37, 40, 40, 61, 60, 96, 124, 35, 91, 42, 32, 94, 124, 59, 63, 36, 63, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13});
            this.page3Button1.Size = new System.Drawing.Size(28, 25);
            this.page3Button1.TabIndex = 11;
            this.page3Button1.Text = StringDecoder.Decode(new byte[]{94, 37, 36, 91, 41});
            this.page3Button1.UseVisualStyleBackColor = true;
            this.page3Button1.Click += new System.EventHandler(this.page3Button1_Click);
            // 
            // page3KeyTextBox2
            // 
            this.page3KeyTextBox2.ContextMenuStrip = this.emptyContextMenuStrip;
            this.page3KeyTextBox2.Enabled = false;
            this.page3KeyTextBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.page3KeyTextBox2.Location = new System.Drawing.Point(33, 132);
            this.page3KeyTextBox2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.page3KeyTextBox2.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 33, 37, 40, 40, 61, 60, 96, 124, 36, 9, 37, 126, 63, 60, 62, 124, 36, 9, 40, 40, 13, 124, 59, 63, 36, 63, 34, 92, 94, 61, 96, 39, 93, 93, 40, 40, 37, 10});
            this.page3KeyTextBox2.Size = new System.Drawing.Size(135, 23);
            this.page3KeyTextBox2.TabIndex = 5;
            this.page3KeyTextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.page3KeyTextBox2_KeyDown);
            this.page3KeyTextBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.page3KeyTextBox2_KeyUp);
            // 
            // page3KeyCheckBox2
            // 
            this.page3KeyCheckBox2.AutoSize = true;
            this.page3KeyCheckBox2.Location = new System.Drawing.Point(33, 111);
            this.page3KeyCheckBox2.Margin = new System.Windows.Forms.Padding(28, 1, 3, 1);
            this.page3KeyCheckBox2.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 33, 37, 40, 40, 61, 60, 96, 124, 36, 9, 37, 126, 63, 60, 62, 124, 36, 9, 40, 40, 13, 124, 59, 63, 36, 63, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 10});
            this.page3KeyCheckBox2.Size = new System.Drawing.Size(120, 19);
            this.page3KeyCheckBox2.TabIndex = 4;
            this.page3KeyCheckBox2.Text = StringDecoder.Decode(new byte[]{125, 59, 39, 95, 91, 41, 32, 33, 94, 42, 124, 36, 9, 40, 40, 13, 93, 96, 94, 35, 125, 44, 124, 39, 10});
            this.page3KeyCheckBox2.UseVisualStyleBackColor = true;
            this.page3KeyCheckBox2.CheckedChanged += new System.EventHandler(this.page3KeyCheckBox2_CheckedChanged);
            // 
            // page3Label3
            // 
            this.page3Label3.AutoSize = true;
            this.page3Label3.Location = new System.Drawing.Point(30, 164);
            this.page3Label3.Margin = new System.Windows.Forms.Padding(3, 8, 3, 1);
            this.page3Label3.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 34, 95, 37, 126, 35, 58, 34, 94, 35, 125, 44, 125, 58, 58, 94, 62, 95, 125, 40, 10});
            this.page3Label3.Size = new System.Drawing.Size(67, 15);
            this.page3Label3.TabIndex = 9;
            this.page3Label3.Text = StringDecoder.Decode(new byte[]{125, 59, 13, 36, 58, 38, 124, 10, 124, 59, 63, 36, 63, 60, 13});
            // 
            // page3Button2
            // 
            this.page3Button2.Location = new System.Drawing.Point(406, 228);
            this.page3Button2.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 33, 37, 40, 40, 61, 60, 96, 125, 95, 125, 40, 126, 13, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37});
            this.page3Button2.Size = new System.Drawing.Size(28, 25);
            this.page3Button2.TabIndex = 15;
            this.page3Button2.Text = StringDecoder.Decode(new byte[]{94, 37, 36, 91, 41});
            this.page3Button2.UseVisualStyleBackColor = true;
            this.page3Button2.Click += new System.EventHandler(this.page3Button2_Click);
            // 
            // page3TextBox
            // 
            this.page3TextBox.Location = new System.Drawing.Point(33, 230);
            this.page3TextBox.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.page3TextBox.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 33, 37, 40, 40, 61, 60, 96, 125, 95, 125, 40, 126, 13, 125, 62, 63, 36, 13, 42, 91, 91, 59, 42, 41, 10});
            this.page3TextBox.Size = new System.Drawing.Size(367, 23);
            this.page3TextBox.TabIndex = 14;
            // 
            // page3RadioButton1
            // 
            this.page3RadioButton1.AutoCheck = false;
            this.page3RadioButton1.AutoSize = true;
            this.page3RadioButton1.Location = new System.Drawing.Point(12, 12);
            this.page3RadioButton1.Margin = new System.Windows.Forms.Padding(12, 12, 3, 1);
            this.page3RadioButton1.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 34, 93, 37, 126, 93, 59, 94, 36, 33, 93, 42, 126, 33, 60, 62, 36, 35, 41, 36, 39, 59, 58, 94, 36, 123, 125, 37, 126, 58, 10});
            this.page3RadioButton1.Size = new System.Drawing.Size(127, 19);
            this.page3RadioButton1.TabIndex = 0;
            this.page3RadioButton1.TabStop = true;
            this.page3RadioButton1.Text = StringDecoder.Decode(new byte[]{124, 34, 13, 35, 41, 42, 126, 96, 59, 13, 13, 94, 93, 38, 126, 92, 59, 42, 38, 95, 9, 39, 126, 60, 58, 41});
            this.page3RadioButton1.UseVisualStyleBackColor = true;
            this.page3RadioButton1.Click += new System.EventHandler(this.page3RadioButton_Click);
            // 
            // page3Label4
            // 
            this.page3Label4.AutoSize = true;
            this.page3Label4.Location = new System.Drawing.Point(30, 213);
            this.page3Label4.Margin = new System.Windows.Forms.Padding(3, 8, 3, 1);
            this.page3Label4.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 34, 9, 38, 126, 59, 60, 96, 95, 95, 91, 37, 32, 94, 59, 13});
            this.page3Label4.Size = new System.Drawing.Size(116, 15);
            this.page3Label4.TabIndex = 13;
            this.page3Label4.Text = StringDecoder.Decode(new byte[]{125, 62, 63, 35, 39, 41, 92, 61, 60, 124, 13, 36, 93, 44, 124, 10, 9, 38, 36, 35, 37, 38, 92, 94, 60, 9, 42, 10});
            // 
            // page3ComboBox
            // 
            this.page3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.page3ComboBox.FormattingEnabled = true;
            this.page3ComboBox.IntegralHeight = false;
            this.page3ComboBox.Items.AddRange(new object[] {
            StringDecoder.Decode(new byte[]{95, 93}),
            StringDecoder.Decode(new byte[]{95, 9}),
            StringDecoder.Decode(new byte[]{95, 58}),
            StringDecoder.Decode(new byte[]{95, 13}),
            StringDecoder.Decode(new byte[]{95, 33}),
            StringDecoder.Decode(new byte[]{95, 37}),
            StringDecoder.Decode(new byte[]{95, 41}),
            StringDecoder.Decode(new byte[]{123, 10}),
            StringDecoder.Decode(new byte[]{123, 93}),
            StringDecoder.Decode(new byte[]{95, 93, 37, 10}),
            StringDecoder.Decode(new byte[]{95, 93, 37, 13}),
            StringDecoder.Decode(new byte[]{95, 93, 38, 10}),
            StringDecoder.Decode(new byte[]{95, 93, 38, 13}),
            StringDecoder.Decode(new byte[]{95, 93, 39, 10}),
            StringDecoder.Decode(new byte[]{95, 93, 39, 13}),
            StringDecoder.Decode(new byte[]{95, 93, 40, 10}),
            StringDecoder.Decode(new byte[]{95, 93, 40, 13}),
            StringDecoder.Decode(new byte[]{95, 93, 41, 10}),
            StringDecoder.Decode(new byte[]{95, 93, 41, 13}),
            StringDecoder.Decode(new byte[]{95, 9, 37, 10}),
            StringDecoder.Decode(new byte[]{95, 9, 37, 13}),
            StringDecoder.Decode(new byte[]{95, 9, 38, 10}),
            StringDecoder.Decode(new byte[]{95, 9, 38, 13}),
            StringDecoder.Decode(new byte[]{95, 9, 39, 10}),
            StringDecoder.Decode(new byte[]{95, 9, 39, 13}),
            StringDecoder.Decode(new byte[]{95, 9, 40, 10}),
            StringDecoder.Decode(new byte[]{95, 9, 40, 13}),
            StringDecoder.Decode(new byte[]{95, 9, 41, 10}),
            StringDecoder.Decode(new byte[]{95, 9, 41, 13}),
            StringDecoder.Decode(new byte[]{95, 58, 37, 10})});
            this.page3ComboBox.Location = new System.Drawing.Point(217, 132);
            this.page3ComboBox.Margin = new System.Windows.Forms.Padding(30, 1, 1, 3);
            this.page3ComboBox.MaxDropDownItems = 10;
            this.page3ComboBox.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 33, 37, 40, 40, 61, 60, 96, 91, 123, 125, 41, 32, 96, 60, 62, 33, 35, 44, 40, 63, 92, 59, 42, 35, 35, 93, 40, 39, 91, 59, 42, 41, 10});
            this.page3ComboBox.Size = new System.Drawing.Size(103, 23);
            this.page3ComboBox.TabIndex = 7;
            this.page3ComboBox.SelectedIndexChanged += new System.EventHandler(this.page3ComboBox_SelectedIndexChanged);
            // 
            // page3Label2
            // 
            this.page3Label2.AutoSize = true;
            this.page3Label2.Location = new System.Drawing.Point(322, 135);
            this.page3Label2.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.page3Label2.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 33, 39, 39, 126, 60, 60, 34, 39, 95, 125, 32, 92, 96, 58, 124, 63, 35, 37});
            this.page3Label2.Size = new System.Drawing.Size(29, 15);
            this.page3Label2.TabIndex = 8;
            this.page3Label2.Text = StringDecoder.Decode(new byte[]{59, 34, 33, 35, 41});
            // 
            // page3Label1
            // 
            this.page3Label1.AutoSize = true;
            this.page3Label1.Location = new System.Drawing.Point(214, 112);
            this.page3Label1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 1);
            this.page3Label1.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 33, 9, 42, 126, 63, 58, 94, 39, 95, 63, 40, 40, 60, 124, 62, 13, 35, 93, 38, 126, 58, 10});
            this.page3Label1.Size = new System.Drawing.Size(62, 15);
            this.page3Label1.TabIndex = 6;
            this.page3Label1.Text = StringDecoder.Decode(new byte[]{9, 62, 39, 36, 93, 37, 126, 33, 59, 94, 36, 35, 41, 60, 13});
            // 
            // page3RadioButton2
            // 
            this.page3RadioButton2.AutoCheck = false;
            this.page3RadioButton2.AutoSize = true;
            this.page3RadioButton2.Location = new System.Drawing.Point(12, 90);
            this.page3RadioButton2.Margin = new System.Windows.Forms.Padding(12, 10, 3, 1);
            this.page3RadioButton2.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 34, 93, 37, 126, 93, 59, 94, 36, 33, 93, 42, 126, 33, 60, 62, 36, 35, 41, 36, 39, 58, 59, 42, 36, 36, 10});
            this.page3RadioButton2.Size = new System.Drawing.Size(114, 19);
            this.page3RadioButton2.TabIndex = 3;
            this.page3RadioButton2.TabStop = true;
            this.page3RadioButton2.Text = StringDecoder.Decode(new byte[]{124, 62, 36, 35, 44, 41, 96, 10, 125, 124, 63, 35, 95, 40, 40, 63, 58, 62, 33, 35, 41, 38, 37});
            this.page3RadioButton2.UseVisualStyleBackColor = true;
            this.page3RadioButton2.Click += new System.EventHandler(this.page3RadioButton_Click);
            // 
            // page3KeyTextBox3
            // 
            this.page3KeyTextBox3.ContextMenuStrip = this.emptyContextMenuStrip;
            this.page3KeyTextBox3.Enabled = false;
            this.page3KeyTextBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.page3KeyTextBox3.Location = new System.Drawing.Point(33, 181);
            this.page3KeyTextBox3.Margin = new System.Windows.Forms.Padding(30, 1, 3, 1);
            this.page3KeyTextBox3.Name = StringDecoder.Decode(new byte[]{60, 124, 63, 35, 95, 32, 126, 61, 58, 62, 63, 33, 37, 40, 40, 61, 60, 96, 124, 35, 91, 42, 32, 94, 124, 59, 63, 36, 63, 34, 92, 94, 61, 96, 39, 93, 93, 40, 40, 37, 10});
            this.page3KeyTextBox3.Size = new System.Drawing.Size(135, 23);
            this.page3KeyTextBox3.TabIndex = 10;
            this.page3KeyTextBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.page3KeyTextBox3_KeyDown);
            this.page3KeyTextBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.page3KeyTextBox3_KeyUp);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.page4ComboBox);
            this.tabPage4.Controls.Add(this.page4Label);
            this.tabPage4.Controls.Add(this.page4KeyTextBox);
            this.tabPage4.Controls.Add(this.page4KeyCheckBox);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = StringDecoder.Decode(new byte[]{60, 62, 13, 35, 93, 33, 92, 96, 58, 42, 63, 34, 44, 39, 40, 94, 61, 93});
            this.tabPage4.Size = new System.Drawing.Size(466, 279);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = StringDecoder.Decode(new byte[]{125, 59, 33, 95, 44, 41, 32, 33, 58, 59, 39, 36, 9, 9, 91, 126, 58, 34, 41, 13});
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // page4ComboBox
            // 
            this.page4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.page4ComboBox.Enabled = false;
            this.page4ComboBox.FormattingEnabled = true;
            this.page4ComboBox.Items.AddRange(new object[] {
            StringDecoder.Decode(new byte[]{95, 124, 41, 10}),
            StringDecoder.Decode(new byte[]{95, 62, 41, 10}),
            StringDecoder.Decode(new byte[]{123, 96, 41, 10}),
            StringDecoder.Decode(new byte[]{95, 93, 40, 123, 13})});
            this.page4ComboBox.Location = new System.Drawing.Point(216, 33);
            this.page4ComboBox.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.page4ComboBox.Name = StringDecoder.Decode(new byte[]{60, 59, 33, 95, 44, 41, 32, 33, 58, 59, 39, 36, 9, 63, 40, 94, 61, 94, 124, 95, 91, 42, 92, 94, 9, 59, 36, 35, 39, 37, 32, 61, 9, 124, 36, 36, 13});
            this.page4ComboBox.Size = new System.Drawing.Size(85, 23);
            this.page4ComboBox.TabIndex = 3;
            this.page4ComboBox.SelectedIndexChanged += new System.EventHandler(this.page4ComboBox_SelectedIndexChanged);
            // 
            // page4Label
            // 
            this.page4Label.AutoSize = true;
            this.page4Label.Enabled = false;
            this.page4Label.Location = new System.Drawing.Point(175, 36);
            this.page4Label.Margin = new System.Windows.Forms.Padding(20, 0, 1, 0);
            this.page4Label.Name = StringDecoder.Decode(new byte[]{60, 59, 33, 95, 44, 41, 32, 33, 58, 59, 39, 36, 9, 63, 40, 94, 61, 94, 124, 95, 91, 42, 92, 94, 124, 62, 13, 35, 93, 38, 126, 58, 10});
            this.page4Label.Size = new System.Drawing.Size(39, 15);
            this.page4Label.TabIndex = 2;
            this.page4Label.Text = StringDecoder.Decode(new byte[]{125, 124, 13, 36, 9, 38, 124, 39, 10});
            // 
            // page4KeyTextBox
            // 
            this.page4KeyTextBox.ContextMenuStrip = this.emptyContextMenuStrip;
            this.page4KeyTextBox.Enabled = false;
            this.page4KeyTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.page4KeyTextBox.Location = new System.Drawing.Point(17, 33);
            this.page4KeyTextBox.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.page4KeyTextBox.Name = StringDecoder.Decode(new byte[]{60, 59, 33, 95, 44, 41, 32, 33, 58, 59, 39, 36, 9, 63, 40, 94, 61, 94, 124, 95, 91, 42, 92, 94, 125, 62, 63, 36, 13, 42, 91, 91, 59, 42, 41, 10});
            this.page4KeyTextBox.Size = new System.Drawing.Size(135, 23);
            this.page4KeyTextBox.TabIndex = 1;
            this.page4KeyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.page4KeyTextBox_KeyDown);
            this.page4KeyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.page4KeyTextBox_KeyUp);
            // 
            // page4KeyCheckBox
            // 
            this.page4KeyCheckBox.AutoSize = true;
            this.page4KeyCheckBox.Location = new System.Drawing.Point(17, 12);
            this.page4KeyCheckBox.Margin = new System.Windows.Forms.Padding(12, 12, 3, 1);
            this.page4KeyCheckBox.Name = StringDecoder.Decode(new byte[]{60, 59, 33, 95, 44, 41, 32, 33, 58, 59, 39, 36, 9, 63, 40, 94, 61, 94, 124, 95, 91, 42, 92, 94, 9, 59, 33, 95, 125, 37, 40, 126, 9, 124, 36, 36, 13});
            this.page4KeyCheckBox.Size = new System.Drawing.Size(130, 19);
            this.page4KeyCheckBox.TabIndex = 0;
            this.page4KeyCheckBox.Text = StringDecoder.Decode(new byte[]{9, 38, 13, 36, 95, 42, 96, 59, 9, 38, 36, 36, 93, 42, 40, 96, 60, 124, 63, 91, 10, 63, 40, 94, 61, 93});
            this.page4KeyCheckBox.UseVisualStyleBackColor = true;
            this.page4KeyCheckBox.CheckedChanged += new System.EventHandler(this.page4KeyCheckBox_CheckedChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.page5CheckBox2);
            this.tabPage5.Controls.Add(this.page5CheckBox1);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = StringDecoder.Decode(new byte[]{60, 62, 13, 35, 93, 33, 92, 96, 58, 42, 63, 34, 44, 40, 40, 34, 60, 62, 37, 123, 125, 42, 10});
            this.tabPage5.Size = new System.Drawing.Size(466, 279);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = StringDecoder.Decode(new byte[]{124, 42, 39, 36, 9, 41, 92, 34, 60, 13});
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // page5CheckBox2
            // 
            this.page5CheckBox2.AutoSize = true;
            this.page5CheckBox2.Location = new System.Drawing.Point(23, 52);
            this.page5CheckBox2.Margin = new System.Windows.Forms.Padding(15, 10, 3, 3);
            this.page5CheckBox2.Name = StringDecoder.Decode(new byte[]{59, 42, 39, 36, 9, 41, 92, 34, 60, 62, 10, 35, 9, 38, 91, 33, 59, 94, 35, 35, 125, 41, 40, 33, 58, 94, 35, 36, 10, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 10});
            this.page5CheckBox2.Size = new System.Drawing.Size(119, 19);
            this.page5CheckBox2.TabIndex = 1;
            this.page5CheckBox2.Text = StringDecoder.Decode(new byte[]{9, 94, 63, 95, 9, 9, 91, 33, 59, 94, 35, 35, 125, 41, 40, 33, 58, 94, 35, 36, 10});
            this.page5CheckBox2.UseVisualStyleBackColor = true;
            // 
            // page5CheckBox1
            // 
            this.page5CheckBox1.AutoSize = true;
            this.page5CheckBox1.Location = new System.Drawing.Point(23, 20);
            this.page5CheckBox1.Margin = new System.Windows.Forms.Padding(15, 20, 3, 3);
            this.page5CheckBox1.Name = StringDecoder.Decode(new byte[]{59, 42, 39, 123, 125, 41, 92, 34, 60, 62, 96, 36, 93, 38, 126, 96, 60, 62, 63, 33, 58, 40, 40, 58, 58, 62, 63, 36, 93, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 10});
            this.page5CheckBox1.Size = new System.Drawing.Size(188, 19);
            this.page5CheckBox1.TabIndex = 0;
            this.page5CheckBox1.Text = StringDecoder.Decode(new byte[]{9, 59, 38, 95, 125, 37, 126, 33, 58, 33, 13, 94, 95, 40, 40, 34, 60, 124, 62, 35, 125, 9, 91, 60, 58, 94, 35, 35, 125, 9, 91, 95, 59, 42, 35, 95, 9, 38, 126, 63, 10});
            this.page5CheckBox1.UseVisualStyleBackColor = true;
            this.page5CheckBox1.CheckedChanged += new System.EventHandler(this.page5CheckBox1_CheckedChanged);
            // 
            // page1ContextMenuStrip
            // 
            this.page1ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.page1MenuItem1,
            this.page1MenuItem2,
            this.page1MenuItem3,
            this.page1MenuItem4,
            this.page1MenuItem5,
            this.page1MenuItem6,
            this.page1MenuItem7,
            this.page1MenuItem8,
            this.page1MenuItem9});
            this.page1ContextMenuStrip.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 9, 62, 63, 36, 58, 39, 126, 92, 58, 34, 124, 35, 125, 42, 92, 33, 59, 94, 36, 95, 60, 13, 40, 61, 59, 38, 39, 95, 125, 44, 92, 33, 124, 34, 63, 35, 41, 42, 125, 32, 60, 62, 38, 95, 63, 41, 10});
            this.page1ContextMenuStrip.ShowImageMargin = false;
            this.page1ContextMenuStrip.Size = new System.Drawing.Size(143, 202);
            // 
            // page1MenuItem1
            // 
            this.page1MenuItem1.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 34, 9, 33, 39, 59, 58, 34, 36, 123, 125, 63, 126, 33, 58, 34, 35, 34, 44, 34, 32, 95, 60, 42, 92, 95, 44, 41, 32, 59, 58, 94, 39, 10});
            this.page1MenuItem1.Size = new System.Drawing.Size(142, 22);
            this.page1MenuItem1.Text = StringDecoder.Decode(new byte[]{125, 38, 33, 35, 9, 38, 126, 61, 93, 96, 92, 95, 44, 41, 32, 59, 58, 94, 39, 91, 41, 126, 62, 60, 10});
            this.page1MenuItem1.Click += new System.EventHandler(this.page1MenuItem_Click);
            // 
            // page1MenuItem2
            // 
            this.page1MenuItem2.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 34, 9, 33, 39, 59, 58, 34, 36, 123, 125, 63, 126, 33, 58, 34, 35, 34, 44, 34, 32, 95, 60, 42, 124, 35, 44, 42, 126, 63, 58, 59, 63, 13});
            this.page1MenuItem2.Size = new System.Drawing.Size(142, 22);
            this.page1MenuItem2.Text = StringDecoder.Decode(new byte[]{125, 38, 33, 35, 9, 38, 126, 61, 93, 96, 124, 35, 44, 42, 126, 63, 58, 59, 63, 63, 41, 126, 62, 60, 10});
            this.page1MenuItem2.Click += new System.EventHandler(this.page1MenuItem_Click);
            // 
            // page1MenuItem3
            // 
            this.page1MenuItem3.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 34, 9, 33, 39, 59, 58, 34, 36, 123, 125, 63, 126, 33, 58, 34, 35, 34, 44, 34, 32, 95, 60, 42, 91, 95, 63, 41, 40, 13, 59, 62, 13, 36, 63});
            this.page1MenuItem3.Size = new System.Drawing.Size(142, 22);
            this.page1MenuItem3.Text = StringDecoder.Decode(new byte[]{125, 38, 33, 35, 9, 38, 126, 61, 93, 96, 91, 95, 63, 41, 40, 13, 59, 62, 13, 36, 63, 126, 62, 60, 94, 37});
            this.page1MenuItem3.Click += new System.EventHandler(this.page1MenuItem_Click);
            // 
            // page1MenuItem4
            // 
            this.page1MenuItem4.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 34, 9, 33, 39, 59, 58, 34, 36, 123, 125, 63, 126, 33, 58, 34, 35, 34, 44, 33, 92, 63, 59, 42, 37, 95, 125, 41, 32, 33, 61, 93});
            this.page1MenuItem4.Size = new System.Drawing.Size(142, 22);
            this.page1MenuItem4.Text = StringDecoder.Decode(new byte[]{9, 59, 13, 36, 10, 42, 92, 34, 60, 124, 63, 63, 10, 62, 32, 124, 59, 62, 39, 95, 125, 41, 62, 60, 94, 37, 36, 10});
            this.page1MenuItem4.Click += new System.EventHandler(this.page1MenuItem_Click);
            // 
            // page1MenuItem5
            // 
            this.page1MenuItem5.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 34, 9, 33, 39, 59, 58, 34, 36, 123, 125, 63, 126, 33, 58, 34, 35, 34, 44, 13, 40, 96, 60, 96, 124, 36, 9, 41, 32, 94, 58, 94, 35, 33, 95, 38, 32, 123, 10});
            this.page1MenuItem5.Size = new System.Drawing.Size(142, 22);
            this.page1MenuItem5.Text = StringDecoder.Decode(new byte[]{9, 59, 13, 36, 10, 42, 92, 34, 60, 124, 63, 63, 10, 33, 92, 124, 59, 37, 36, 91, 41, 126, 13});
            this.page1MenuItem5.Click += new System.EventHandler(this.page1MenuItem_Click);
            // 
            // page1MenuItem6
            // 
            this.page1MenuItem6.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 34, 9, 33, 39, 59, 58, 34, 36, 123, 125, 63, 126, 33, 58, 34, 35, 34, 44, 33, 92, 63, 60, 38, 124, 36, 9, 41, 32, 94, 58, 94, 35, 33, 95, 38, 32, 123, 10});
            this.page1MenuItem6.Size = new System.Drawing.Size(142, 22);
            this.page1MenuItem6.Text = StringDecoder.Decode(new byte[]{125, 96, 38, 95, 125, 42, 32, 124, 58, 34, 40, 63, 10, 33, 92, 124, 59, 37, 36, 91, 41, 126, 13});
            this.page1MenuItem6.Click += new System.EventHandler(this.page1MenuItem_Click);
            // 
            // page1MenuItem7
            // 
            this.page1MenuItem7.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 34, 9, 33, 39, 59, 58, 34, 36, 123, 125, 63, 126, 33, 58, 34, 35, 34, 44, 13, 40, 63, 59, 42, 38, 36, 95, 13, 32, 96, 60, 9});
            this.page1MenuItem7.Size = new System.Drawing.Size(142, 22);
            this.page1MenuItem7.Text = StringDecoder.Decode(new byte[]{9, 59, 38, 95, 44, 41, 40, 32, 9, 124, 13, 36, 93, 126, 62, 60, 94, 37});
            this.page1MenuItem7.Click += new System.EventHandler(this.page1MenuItem_Click);
            // 
            // page1MenuItem8
            // 
            this.page1MenuItem8.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 34, 9, 33, 39, 59, 58, 34, 36, 123, 125, 63, 126, 33, 58, 34, 35, 34, 44, 13, 40, 63, 59, 42, 38, 36, 95, 13, 32, 96, 60, 9, 38, 95, 41, 38, 10});
            this.page1MenuItem8.Size = new System.Drawing.Size(142, 22);
            this.page1MenuItem8.Text = StringDecoder.Decode(new byte[]{95, 124, 36, 95, 9, 9, 91, 92, 60, 124, 36, 36, 95, 41, 39, 91, 58, 94, 38, 91, 41, 126, 62, 60, 10});
            this.page1MenuItem8.Click += new System.EventHandler(this.page1MenuItem_Click);
            // 
            // page1MenuItem9
            // 
            this.page1MenuItem9.Name = StringDecoder.Decode(new byte[]{60, 38, 33, 35, 9, 38, 126, 61, 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 34, 9, 33, 39, 59, 58, 34, 36, 123, 125, 63, 126, 33, 58, 34, 35, 34, 44, 34, 91, 35, 125, 62, 39, 35, 41, 38, 126, 63, 10});
            this.page1MenuItem9.Size = new System.Drawing.Size(142, 22);
            this.page1MenuItem9.Text = StringDecoder.Decode(new byte[]{125, 62, 126, 91, 10, 34, 92, 34, 59, 38, 63, 36, 93, 126, 62, 60, 94, 37});
            this.page1MenuItem9.Click += new System.EventHandler(this.page1MenuItem_Click);
            // 
            // page2ContextMenuStrip
            // 
            this.page2ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.page2MenuItem1,
            this.page2MenuItem2,
            this.page2MenuItem3,
            this.page2MenuItem4});
            this.page2ContextMenuStrip.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 9, 62, 63, 36, 58, 39, 126, 92, 58, 34, 124, 35, 125, 42, 92, 33, 59, 94, 36, 95, 60, 13, 40, 61, 59, 38, 39, 95, 125, 44, 92, 33, 124, 34, 63, 35, 41, 42, 125, 32, 60, 62, 38, 95, 63, 41, 10});
            this.page2ContextMenuStrip.ShowImageMargin = false;
            this.page2ContextMenuStrip.Size = new System.Drawing.Size(142, 92);
            // 
            // page2MenuItem1
            // 
            this.page2MenuItem1.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 9, 62, 63, 36, 58, 33, 40, 94, 60, 62, 39, 95, 63, 40, 32, 123, 125, 62, 124, 33, 39, 38, 126, 60, 60, 34, 93, 36, 9, 38, 126, 59, 126, 42, 9, 123, 93, 40, 40, 13, 58, 34, 38, 123, 9, 44, 9});
            this.page2MenuItem1.Size = new System.Drawing.Size(141, 22);
            this.page2MenuItem1.Text = StringDecoder.Decode(new byte[]{9, 59, 13, 36, 10, 42, 92, 34, 60, 124, 63, 63, 10, 62, 32, 124, 59, 62, 39, 95, 125, 41, 62, 60, 94, 37, 36, 10});
            this.page2MenuItem1.Click += new System.EventHandler(this.page2MenuItem_Click);
            // 
            // page2MenuItem2
            // 
            this.page2MenuItem2.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 9, 62, 63, 36, 58, 33, 40, 94, 60, 62, 39, 95, 63, 40, 32, 123, 125, 62, 124, 33, 39, 38, 126, 60, 60, 34, 93, 36, 9, 38, 126, 59, 126, 42, 96, 35, 91, 41, 91, 32, 60, 62, 38, 95, 125, 40, 125, 92, 58, 38, 32, 13});
            this.page2MenuItem2.Size = new System.Drawing.Size(141, 22);
            this.page2MenuItem2.Text = StringDecoder.Decode(new byte[]{9, 59, 13, 36, 10, 42, 92, 34, 60, 124, 63, 63, 10, 33, 92, 124, 59, 37, 36, 91, 41, 126, 13});
            this.page2MenuItem2.Click += new System.EventHandler(this.page2MenuItem_Click);
            // 
            // page2MenuItem3
            // 
            this.page2MenuItem3.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 9, 62, 63, 36, 58, 33, 40, 94, 60, 62, 39, 95, 63, 40, 32, 123, 125, 62, 124, 33, 39, 38, 126, 60, 60, 34, 93, 36, 9, 38, 126, 59, 126, 42, 9, 123, 93, 42, 63, 32, 60, 62, 38, 95, 125, 40, 125, 92, 58, 38, 32, 13});
            this.page2MenuItem3.Size = new System.Drawing.Size(141, 22);
            this.page2MenuItem3.Text = StringDecoder.Decode(new byte[]{125, 96, 38, 95, 125, 42, 32, 124, 58, 34, 40, 63, 10, 33, 92, 124, 59, 37, 36, 91, 41, 126, 13});
            this.page2MenuItem3.Click += new System.EventHandler(this.page2MenuItem_Click);
            // 
            // page2MenuItem4
            // 
            this.page2MenuItem4.Name = StringDecoder.Decode(new byte[]{58, 94, 39, 35, 9, 39, 126, 61, 9, 62, 63, 36, 58, 33, 40, 94, 60, 62, 39, 95, 63, 40, 32, 123, 125, 62, 124, 33, 39, 38, 126, 60, 60, 34, 93, 36, 9, 38, 126, 59, 126, 42, 125, 94, 58, 13, 126, 34, 58, 62, 33, 35, 44});
            this.page2MenuItem4.Size = new System.Drawing.Size(141, 22);
            this.page2MenuItem4.Text = StringDecoder.Decode(new byte[]{125, 62, 126, 91, 10, 13, 126, 34, 58, 62, 33, 35, 44, 126, 62, 60, 94, 37});
            this.page2MenuItem4.Click += new System.EventHandler(this.page2MenuItem_Click);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.panelButton);
            this.buttonPanel.Controls.Add(this.panelActionButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 307);
            this.buttonPanel.Name = StringDecoder.Decode(new byte[]{58, 124, 39, 36, 9, 42, 92, 61, 59, 34, 9, 95, 91, 40, 32, 94, 59, 13});
            this.buttonPanel.Size = new System.Drawing.Size(474, 45);
            this.buttonPanel.TabIndex = 1;
            // 
            // panelButton
            // 
            this.panelButton.Location = new System.Drawing.Point(12, 11);
            this.panelButton.Name = StringDecoder.Decode(new byte[]{58, 34, 36, 95, 95, 40, 40, 93, 58, 34, 124, 35, 125, 42, 92, 33, 59, 94, 36, 95, 60, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13});
            this.panelButton.Size = new System.Drawing.Size(150, 25);
            this.panelButton.TabIndex = 1;
            this.panelButton.Text = StringDecoder.Decode(new byte[]{9, 34, 36, 95, 95, 40, 40, 93, 58, 33, 13, 94, 95, 38, 126, 33, 60, 62, 33, 35, 41, 38, 40, 32, 94, 37, 36, 91, 41});
            this.panelButton.UseVisualStyleBackColor = true;
            this.panelButton.Click += new System.EventHandler(this.panelButton_Click);
            // 
            // panelActionButton
            // 
            this.panelActionButton.Location = new System.Drawing.Point(12, 11);
            this.panelActionButton.Name = StringDecoder.Decode(new byte[]{60, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 33, 39, 38, 126, 60, 60, 34, 96, 123, 125, 42, 92, 33, 59, 42, 36, 10});
            this.panelActionButton.Size = new System.Drawing.Size(150, 25);
            this.panelActionButton.TabIndex = 0;
            this.panelActionButton.Text = StringDecoder.Decode(new byte[]{9, 34, 36, 95, 95, 40, 40, 93, 58, 33, 13, 94, 95, 38, 126, 33, 60, 62, 33, 35, 41, 38, 40, 32, 10});
            this.panelActionButton.UseVisualStyleBackColor = true;
            this.panelActionButton.Enter += new System.EventHandler(this.panelActionButton_Enter);
            // 
            // panelContextMenuStrip
            // 
            this.panelContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.panelMenuItem1,
            this.panelMenuItem2});
            this.panelContextMenuStrip.Name = StringDecoder.Decode(new byte[]{59, 34, 63, 35, 41, 42, 125, 91, 60, 34, 39, 123, 9, 40, 40, 60, 9, 59, 36, 35, 41, 42, 92, 94, 61, 96, 39, 93, 39, 38, 126, 60, 60, 34, 124, 36, 9, 41, 32, 124, 60, 10});
            this.panelContextMenuStrip.ShowImageMargin = false;
            this.panelContextMenuStrip.ShowItemToolTips = false;
            this.panelContextMenuStrip.Size = new System.Drawing.Size(156, 48);
            // 
            // panelMenuItem1
            // 
            this.panelMenuItem1.Name = StringDecoder.Decode(new byte[]{60, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 33, 39, 38, 126, 60, 60, 34, 96, 123, 125, 42, 92, 33, 59, 42, 36, 94, 9, 33, 39, 59, 58, 34, 36, 123, 125, 63, 126, 33, 58, 34, 35, 34, 44, 62, 126, 60, 58, 59, 36, 35, 9, 38, 126, 63, 10});
            this.panelMenuItem1.Size = new System.Drawing.Size(155, 22);
            this.panelMenuItem1.Text = StringDecoder.Decode(new byte[]{9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 91, 10, 33, 40, 94, 60, 62, 39, 95, 63, 40, 32, 123, 94, 37, 36, 91, 41});
            this.panelMenuItem1.Click += new System.EventHandler(this.panelMenuItem_Click);
            // 
            // panelMenuItem2
            // 
            this.panelMenuItem2.Name = StringDecoder.Decode(new byte[]{60, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 33, 39, 38, 126, 60, 60, 34, 96, 123, 125, 42, 92, 33, 59, 42, 36, 94, 9, 33, 39, 59, 58, 34, 36, 123, 125, 63, 126, 33, 58, 34, 35, 34, 44, 32, 40, 34, 60, 62, 37, 123, 125, 42, 10});
            this.panelMenuItem2.Size = new System.Drawing.Size(155, 22);
            this.panelMenuItem2.Text = StringDecoder.Decode(new byte[]{124, 42, 39, 36, 9, 41, 92, 34, 60, 13, 13, 94, 95, 38, 126, 33, 60, 62, 33, 35, 41, 38, 38, 60, 94, 37, 36, 10});
            this.panelMenuItem2.Click += new System.EventHandler(this.panelMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(474, 352);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonPanel);
            this.Font = new System.Drawing.Font(StringDecoder.Decode(new byte[]{124, 34, 63, 35, 63, 41, 32, 38, 59, 41, 13, 94, 125, 63, 9}), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringDecoder.Decode(new byte[]{58, 59, 13, 36, 10, 42, 92, 34, 60, 124, 63, 34, 95, 38, 126, 33, 60, 62, 33, 35, 41, 38, 39, 95, 59, 42, 38, 95, 39});
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringDecoder.Decode(new byte[]{9, 59, 13, 36, 10, 42, 92, 34, 60, 124, 63, 63, 10, 33, 40, 94, 60, 62, 39, 95, 63, 40, 32, 123, 10});
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.page1ContextMenuStrip.ResumeLayout(false);
            this.page2ContextMenuStrip.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.panelContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
