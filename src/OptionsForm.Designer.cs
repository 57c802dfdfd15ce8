using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	public partial class OptionsForm : Form
	{
		/// <summary>
		/// Designer layout; layouts are suspended first and resumed after all properties are set.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.MainTabs = new System.Windows.Forms.TabControl();
            this.resultsTab = new System.Windows.Forms.TabPage();
            this.sizePanel = new System.Windows.Forms.Panel();
            this.AutoApplyCheck = new System.Windows.Forms.CheckBox();
            this.AmountBox = new System.Windows.Forms.NumericUpDown();
            this.numberPanel = new System.Windows.Forms.Panel();
            this.ChoiceCombo = new System.Windows.Forms.ComboBox();
            this.ModeOffRadio = new System.Windows.Forms.RadioButton();
            this.ModeOnRadio = new System.Windows.Forms.RadioButton();
            this.ValueSpinner = new System.Windows.Forms.DomainUpDown();
            this.spinnerMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editPanel = new System.Windows.Forms.Panel();
            this.partThreeCombo = new System.Windows.Forms.ComboBox();
            this.partTwoCombo = new System.Windows.Forms.ComboBox();
            this.partOneCombo = new System.Windows.Forms.ComboBox();
            this.partThreeLabel = new System.Windows.Forms.Label();
            this.partTwoLabel = new System.Windows.Forms.Label();
            this.partOneLabel = new System.Windows.Forms.Label();
            this.ValueBox = new System.Windows.Forms.NumericUpDown();
            this.PrimaryCombo = new System.Windows.Forms.ComboBox();
            this.ResultList = new ItemListView();
            this.resultNameColumn = new System.Windows.Forms.ColumnHeader();
            this.resultTypeColumn = new System.Windows.Forms.ColumnHeader();
            this.resultValueColumn = new System.Windows.Forms.ColumnHeader();
            this.mainTab = new System.Windows.Forms.TabPage();
            this.OptionCheck1 = new System.Windows.Forms.CheckBox();
            this.optionsLabel = new System.Windows.Forms.Label();
            this.OptionCheck7 = new System.Windows.Forms.CheckBox();
            this.OptionCheck2 = new System.Windows.Forms.CheckBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.OptionCheck6 = new System.Windows.Forms.CheckBox();
            this.cellEditor = new System.Windows.Forms.ComboBox();
            this.OptionCheck3 = new System.Windows.Forms.CheckBox();
            this.OptionCheck5 = new System.Windows.Forms.CheckBox();
            this.PathBox = new System.Windows.Forms.TextBox();
            this.OptionCheck4 = new System.Windows.Forms.CheckBox();
            this.pathLabel = new System.Windows.Forms.Label();
            this.typeLabel = new System.Windows.Forms.Label();
            this.TypeCombo = new System.Windows.Forms.ComboBox();
            this.itemList = new ItemListView();
            this.itemNameColumn = new System.Windows.Forms.ColumnHeader();
            this.itemTypeColumn = new System.Windows.Forms.ColumnHeader();
            this.itemValueColumn = new System.Windows.Forms.ColumnHeader();
            this.previewTab = new System.Windows.Forms.TabPage();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.secondaryGroup = new System.Windows.Forms.GroupBox();
            this.channelCombo = new System.Windows.Forms.ComboBox();
            this.channelLabel = new System.Windows.Forms.Label();
            this.layoutCombo = new System.Windows.Forms.ComboBox();
            this.secondaryButton = new System.Windows.Forms.Button();
            this.layoutLabel = new System.Windows.Forms.Label();
            this.customCheck = new System.Windows.Forms.CheckBox();
            this.bottomSpacer = new System.Windows.Forms.Panel();
            this.primaryGroup = new System.Windows.Forms.GroupBox();
            this.primaryButton = new System.Windows.Forms.Button();
            this.groupCheck = new System.Windows.Forms.CheckBox();
            this.captureGroup = new System.Windows.Forms.GroupBox();
            this.selectAllCheck = new System.Windows.Forms.CheckBox();
            this.captureCheck = new System.Windows.Forms.CheckBox();
            this.customButton = new System.Windows.Forms.Button();
            this.filterTab = new System.Windows.Forms.TabPage();
            this.extraCheck2 = new System.Windows.Forms.CheckBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.defaultsButton = new System.Windows.Forms.Button();
            this.listGroup = new System.Windows.Forms.GroupBox();
            this.listButton = new System.Windows.Forms.Button();
            this.modeCombo = new System.Windows.Forms.ComboBox();
            this.destGroup = new System.Windows.Forms.GroupBox();
            this.destButton = new System.Windows.Forms.Button();
            this.destCombo = new System.Windows.Forms.ComboBox();
            this.sourceGroup = new System.Windows.Forms.GroupBox();
            this.sourceCombo = new System.Windows.Forms.ComboBox();
            this.sourceButton = new System.Windows.Forms.Button();
            this.sourceCheck = new System.Windows.Forms.CheckBox();
            this.optionsTab = new System.Windows.Forms.TabPage();
            this.OptionsGroup = new System.Windows.Forms.GroupBox();
            this.modeCombo2 = new System.Windows.Forms.ComboBox();
            this.modeLabel2 = new System.Windows.Forms.Label();
            this.extraCheck = new System.Windows.Forms.CheckBox();
            this.joinLabel = new System.Windows.Forms.Label();
            this.optionCheck = new System.Windows.Forms.CheckBox();
            this.browseButton2 = new System.Windows.Forms.Button();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.pathLabel2 = new System.Windows.Forms.Label();
            this.CategoryCombo = new System.Windows.Forms.ComboBox();
            this.advancedTab = new System.Windows.Forms.TabPage();
            this.depthCombo = new System.Windows.Forms.ComboBox();
            this.modeLabel = new System.Windows.Forms.Label();
            this.x64Radio = new System.Windows.Forms.RadioButton();
            this.x64Radio2 = new System.Windows.Forms.RadioButton();
            this.archLabel = new System.Windows.Forms.Label();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.menuHost = new ActionButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.confirmButton = new System.Windows.Forms.Button();
            this.keyTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.recentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentFilesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.extraMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profileSaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.editTimer = new System.Windows.Forms.Timer(this.components);
            this.fileDialog = new System.Windows.Forms.OpenFileDialog();
            this.MainTabs.SuspendLayout();
            this.resultsTab.SuspendLayout();
            this.sizePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AmountBox)).BeginInit();
            this.numberPanel.SuspendLayout();
            this.editPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValueBox)).BeginInit();
            this.mainTab.SuspendLayout();
            this.previewTab.SuspendLayout();
            this.previewPanel.SuspendLayout();
            this.secondaryGroup.SuspendLayout();
            this.primaryGroup.SuspendLayout();
            this.captureGroup.SuspendLayout();
            this.filterTab.SuspendLayout();
            this.listGroup.SuspendLayout();
            this.destGroup.SuspendLayout();
            this.sourceGroup.SuspendLayout();
            this.optionsTab.SuspendLayout();
            this.OptionsGroup.SuspendLayout();
            this.advancedTab.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTabs
            // 
            this.MainTabs.Controls.Add(this.resultsTab);
            this.MainTabs.Controls.Add(this.mainTab);
            this.MainTabs.Controls.Add(this.previewTab);
            this.MainTabs.Controls.Add(this.filterTab);
            this.MainTabs.Controls.Add(this.optionsTab);
            this.MainTabs.Controls.Add(this.advancedTab);
            this.MainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabs.Location = new System.Drawing.Point(0, 0);
            this.MainTabs.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MainTabs.Name = StringDecoder.lot(new byte[] { 59, 34, 13, 35, 63, 40, 63, 33, 58, 94, 62, 93, 95, 40, 40, 60, 60, 62, 38, 95, 44, 40, 10 });
            this.MainTabs.SelectedIndex = 0;
            this.MainTabs.Size = new System.Drawing.Size(534, 407);
            this.MainTabs.TabIndex = 0;
            this.MainTabs.SelectedIndexChanged += new System.EventHandler(this.OnTabSelected);
            // 
            // resultsTab
            // 
            this.resultsTab.Controls.Add(this.sizePanel);
            this.resultsTab.Controls.Add(this.numberPanel);
            this.resultsTab.Controls.Add(this.ValueSpinner);
            this.resultsTab.Controls.Add(this.editPanel);
            this.resultsTab.Controls.Add(this.ValueBox);
            this.resultsTab.Controls.Add(this.PrimaryCombo);
            this.resultsTab.Controls.Add(this.ResultList);
            this.resultsTab.Location = new System.Drawing.Point(4, 24);
            this.resultsTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.resultsTab.Name = StringDecoder.lot(new byte[] { 60, 62, 13, 35, 93, 33, 92, 96, 58, 42, 63, 34, 44, 42, 32, 124, 58, 62, 63, 35, 44, 62, 126, 60, 58, 59, 36, 35, 9, 38, 9 });
            this.resultsTab.Size = new System.Drawing.Size(526, 379);
            this.resultsTab.TabIndex = 4;
            this.resultsTab.Text = StringDecoder.lot(new byte[] { 125, 38, 33, 35, 9, 38, 126, 61, 93, 96, 91, 35, 41, 37, 40, 61, 58, 62, 63, 13 });
            this.resultsTab.UseVisualStyleBackColor = true;
            // 
            // sizePanel
            // 
            this.sizePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sizePanel.Controls.Add(this.AutoApplyCheck);
            this.sizePanel.Controls.Add(this.AmountBox);
            this.sizePanel.Location = new System.Drawing.Point(145, 103);
            this.sizePanel.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 96, 95, 63, 42, 92, 63, 58, 94, 39, 95, 125, 33, 92, 96, 59, 38, 63, 35, 37 });
            this.sizePanel.Size = new System.Drawing.Size(224, 25);
            this.sizePanel.TabIndex = 6;
            // 
            // AutoApplyCheck
            // 
            this.AutoApplyCheck.AutoSize = true;
            this.AutoApplyCheck.Location = new System.Drawing.Point(126, 1);
            this.AutoApplyCheck.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 96, 95, 63, 42, 92, 63, 58, 94, 39, 95, 125, 32, 126, 96, 61, 96, 96, 35, 13, 38, 126, 92, 59, 59, 96, 95, 44, 44, 10 });
            this.AutoApplyCheck.Size = new System.Drawing.Size(94, 19);
            this.AutoApplyCheck.TabIndex = 1;
            this.AutoApplyCheck.Text = StringDecoder.lot(new byte[] { 124, 34, 13, 36, 13, 9, 91, 91, 59, 94, 39, 123, 93, 37, 126, 33, 58, 33 });
            this.AutoApplyCheck.UseVisualStyleBackColor = true;
            this.AutoApplyCheck.CheckedChanged += new System.EventHandler(this.OnAutoApplyChanged);
            // 
            // AmountBox
            // 
            this.AmountBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.AmountBox.Location = new System.Drawing.Point(0, 0);
            this.AmountBox.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 96, 95, 63, 42, 92, 63, 58, 94, 39, 95, 125, 32, 32, 34, 59, 34, 63, 36, 93, 39, 126, 92, 125, 34, 37, 93, 9, 40, 40, 36, 59, 37 });
            this.AmountBox.Size = new System.Drawing.Size(120, 23);
            this.AmountBox.TabIndex = 0;
            this.AmountBox.ValueChanged += new System.EventHandler(this.ApplyNumericValue);
            this.AmountBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUpStopTimer);
            // 
            // numberPanel
            // 
            this.numberPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numberPanel.Controls.Add(this.ChoiceCombo);
            this.numberPanel.Controls.Add(this.ModeOffRadio);
            this.numberPanel.Controls.Add(this.ModeOnRadio);
            this.numberPanel.Location = new System.Drawing.Point(19, 103);
            this.numberPanel.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 10, 36, 93, 33, 92, 96, 59, 38, 63, 35, 37 });
            this.numberPanel.Size = new System.Drawing.Size(110, 50);
            this.numberPanel.TabIndex = 5;
            // 
            // ChoiceCombo
            // 
            this.ChoiceCombo.FormattingEnabled = true;
            this.ChoiceCombo.Location = new System.Drawing.Point(4, 21);
            this.ChoiceCombo.Margin = new System.Windows.Forms.Padding(0, 1, 3, 3);
            this.ChoiceCombo.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 10, 36, 93, 13, 40, 61, 59, 34, 62, 95, 44, 13, 32, 61, 61, 10 });
            this.ChoiceCombo.Size = new System.Drawing.Size(100, 23);
            this.ChoiceCombo.TabIndex = 2;
            this.ChoiceCombo.SelectedIndexChanged += new System.EventHandler(this.OnChoiceSelected);
            this.ChoiceCombo.TextUpdate += new System.EventHandler(this.OnChoiceTextChanged);
            this.ChoiceCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnOemKeyDown);
            // 
            // ModeOffRadio
            // 
            this.ModeOffRadio.AutoSize = true;
            this.ModeOffRadio.Location = new System.Drawing.Point(54, 0);
            this.ModeOffRadio.Margin = new System.Windows.Forms.Padding(0, 3, 1, 1);
            this.ModeOffRadio.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 91, 93, 91, 33, 63, 63, 58, 94, 63, 95, 63, 40, 39, 91, 60, 34, 39, 123, 9, 40, 40, 60, 10 });
            this.ModeOffRadio.Size = new System.Drawing.Size(50, 19);
            this.ModeOffRadio.TabIndex = 1;
            this.ModeOffRadio.TabStop = true;
            this.ModeOffRadio.Text = StringDecoder.lot(new byte[] { 9, 62, 10, 34, 93 });
            this.ModeOffRadio.UseVisualStyleBackColor = true;
            // 
            // ModeOnRadio
            // 
            this.ModeOnRadio.AutoSize = true;
            this.ModeOnRadio.Location = new System.Drawing.Point(4, 0);
            this.ModeOnRadio.Margin = new System.Windows.Forms.Padding(2, 0, 0, 1);
            this.ModeOnRadio.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 93, 91, 33, 63, 63, 58, 94, 63, 95, 63, 40, 39, 91, 60, 34, 39, 123, 9, 40, 40, 60, 10 });
            this.ModeOnRadio.Size = new System.Drawing.Size(48, 19);
            this.ModeOnRadio.TabIndex = 0;
            this.ModeOnRadio.TabStop = true;
            this.ModeOnRadio.Text = StringDecoder.lot(new byte[] { 125, 96, 10, 34, 93 });
            this.ModeOnRadio.UseVisualStyleBackColor = true;
            // 
            // ValueSpinner
            // 
            this.ValueSpinner.ContextMenuStrip = this.spinnerMenu;
            this.ValueSpinner.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ValueSpinner.Location = new System.Drawing.Point(19, 58);
            this.ValueSpinner.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ValueSpinner.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 95, 91, 41, 32, 96, 59, 34, 91, 95, 44, 40, 126, 96, 59, 94, 36, 94, 125, 41, 91, 93, 59, 42, 40, 35, 41 });
            this.ValueSpinner.Size = new System.Drawing.Size(120, 23);
            this.ValueSpinner.TabIndex = 4;
            this.ValueSpinner.Visible = false;
            this.ValueSpinner.SelectedItemChanged += new System.EventHandler(this.OnValueSpinnerSelected);
            this.ValueSpinner.TextChanged += new System.EventHandler(this.OnValueSpinnerTextChanged);
            this.ValueSpinner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnValueKeyDown);
            // 
            // spinnerMenu
            // 
            this.spinnerMenu.Name = StringDecoder.lot(new byte[] { 58, 62, 39, 35, 39, 40, 126, 38, 9, 59, 36, 35, 41, 42, 92, 94, 61, 96, 39, 93, 39, 38, 126, 60, 60, 34, 124, 36, 9, 41, 32, 124, 60, 10 });
            this.spinnerMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // editPanel
            // 
            this.editPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.editPanel.Controls.Add(this.partThreeCombo);
            this.editPanel.Controls.Add(this.partTwoCombo);
            this.editPanel.Controls.Add(this.partOneCombo);
            this.editPanel.Controls.Add(this.partThreeLabel);
            this.editPanel.Controls.Add(this.partTwoLabel);
            this.editPanel.Controls.Add(this.partOneLabel);
            this.editPanel.Location = new System.Drawing.Point(19, 17);
            this.editPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.editPanel.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 92, 123, 93, 37, 126, 59, 58, 34, 125, 123, 63, 41, 92, 94, 125, 94, 37, 94, 10, 37, 126, 60, 58, 34, 35, 10 });
            this.editPanel.Size = new System.Drawing.Size(235, 25);
            this.editPanel.TabIndex = 3;
            // 
            // partThreeCombo
            // 
            this.partThreeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.partThreeCombo.FormattingEnabled = true;
            this.partThreeCombo.IntegralHeight = false;
            this.partThreeCombo.Location = new System.Drawing.Point(181, 0);
            this.partThreeCombo.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.partThreeCombo.MaxDropDownItems = 10;
            this.partThreeCombo.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 36, 10, 13, 63, 92, 59, 42, 35, 35, 93, 40, 39, 91, 59, 42, 41, 10 });
            this.partThreeCombo.Size = new System.Drawing.Size(52, 23);
            this.partThreeCombo.TabIndex = 5;
            this.partThreeCombo.SelectedIndexChanged += new System.EventHandler(this.OnPartsChanged);
            // 
            // partTwoCombo
            // 
            this.partTwoCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.partTwoCombo.FormattingEnabled = true;
            this.partTwoCombo.IntegralHeight = false;
            this.partTwoCombo.Location = new System.Drawing.Point(101, 0);
            this.partTwoCombo.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.partTwoCombo.MaxDropDownItems = 10;
            this.partTwoCombo.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 36, 10, 33, 91, 92, 59, 42, 35, 35, 93, 40, 39, 91, 59, 42, 41, 10 });
            this.partTwoCombo.Size = new System.Drawing.Size(52, 23);
            this.partTwoCombo.TabIndex = 3;
            this.partTwoCombo.SelectedIndexChanged += new System.EventHandler(this.OnPartsChanged);
            // 
            // partOneCombo
            // 
            this.partOneCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.partOneCombo.FormattingEnabled = true;
            this.partOneCombo.IntegralHeight = false;
            this.partOneCombo.Location = new System.Drawing.Point(22, 0);
            this.partOneCombo.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.partOneCombo.MaxDropDownItems = 10;
            this.partOneCombo.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 36, 10, 63, 125, 92, 59, 42, 35, 35, 93, 40, 39, 91, 59, 42, 41, 10 });
            this.partOneCombo.Size = new System.Drawing.Size(52, 23);
            this.partOneCombo.TabIndex = 1;
            this.partOneCombo.SelectedIndexChanged += new System.EventHandler(this.OnPartsChanged);
            // 
            // partThreeLabel
            // 
            this.partThreeLabel.AutoSize = true;
            this.partThreeLabel.Location = new System.Drawing.Point(159, 3);
            this.partThreeLabel.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.partThreeLabel.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 36, 10, 13, 63, 58, 58, 94, 62, 95, 125, 40, 10 });
            this.partThreeLabel.Size = new System.Drawing.Size(20, 15);
            this.partThreeLabel.TabIndex = 4;
            this.partThreeLabel.Text = StringDecoder.lot(new byte[] { 9, 9, 42, 10 });
            // 
            // partTwoLabel
            // 
            this.partTwoLabel.AutoSize = true;
            this.partTwoLabel.Location = new System.Drawing.Point(80, 3);
            this.partTwoLabel.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.partTwoLabel.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 36, 10, 33, 91, 58, 58, 94, 62, 95, 125, 40, 10 });
            this.partTwoLabel.Size = new System.Drawing.Size(19, 15);
            this.partTwoLabel.TabIndex = 2;
            this.partTwoLabel.Text = StringDecoder.lot(new byte[] { 125, 10, 42, 10 });
            // 
            // partOneLabel
            // 
            this.partOneLabel.AutoSize = true;
            this.partOneLabel.Location = new System.Drawing.Point(3, 3);
            this.partOneLabel.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.partOneLabel.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 36, 10, 63, 125, 58, 58, 94, 62, 95, 125, 40, 10 });
            this.partOneLabel.Size = new System.Drawing.Size(17, 15);
            this.partOneLabel.TabIndex = 0;
            this.partOneLabel.Text = StringDecoder.lot(new byte[] { 124, 93, 42, 10 });
            // 
            // ValueBox
            // 
            this.ValueBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ValueBox.Location = new System.Drawing.Point(272, 58);
            this.ValueBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ValueBox.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 95, 91, 41, 32, 96, 59, 34, 123, 123, 125, 40, 126, 94, 60, 124, 33, 35, 95, 34, 126, 13, 9, 62, 36, 36, 60, 40, 13 });
            this.ValueBox.Size = new System.Drawing.Size(120, 23);
            this.ValueBox.TabIndex = 2;
            this.ValueBox.ValueChanged += new System.EventHandler(this.OnValueBoxChanged);
            this.ValueBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUpStopTimer);
            // 
            // PrimaryCombo
            // 
            this.PrimaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrimaryCombo.FormattingEnabled = true;
            this.PrimaryCombo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.PrimaryCombo.IntegralHeight = false;
            this.PrimaryCombo.Location = new System.Drawing.Point(145, 57);
            this.PrimaryCombo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PrimaryCombo.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 95, 91, 41, 32, 96, 59, 34, 96, 35, 44, 40, 126, 91, 59, 42, 96, 95, 44, 44, 10 });
            this.PrimaryCombo.Size = new System.Drawing.Size(121, 23);
            this.PrimaryCombo.TabIndex = 1;
            this.PrimaryCombo.DropDown += new System.EventHandler(this.SizeItemDropDown);
            this.PrimaryCombo.SelectedIndexChanged += new System.EventHandler(this.OnSettingsEdited);
            this.PrimaryCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnBackspaceKeyUp);
            // 
            // ResultList
            // 
            this.ResultList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.resultNameColumn,
            this.resultTypeColumn,
            this.resultValueColumn});
            this.ResultList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultList.FullRowSelect = true;
            this.ResultList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ResultList.HideSelection = false;
            this.ResultList.Location = new System.Drawing.Point(0, 0);
            this.ResultList.Margin = new System.Windows.Forms.Padding(20, 12, 20, 24);
            this.ResultList.MultiSelect = false;
            this.ResultList.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 95, 91, 41, 32, 96, 59, 34, 95, 95, 63, 41, 40, 33, 125, 38, 33, 35, 125, 42, 37 });
            this.ResultList.ShowItemToolTips = true;
            this.ResultList.Size = new System.Drawing.Size(526, 379);
            this.ResultList.TabIndex = 0;
            this.ResultList.UseCompatibleStateImageBehavior = false;
            this.ResultList.View = System.Windows.Forms.View.Details;
            this.ResultList.Scrolled += new System.EventHandler(this.OnEditorFocusLost);
            this.ResultList.SelectedIndexChanged += new System.EventHandler(this.OnEditTimerTick);
            // 
            // resultNameColumn
            // 
            this.resultNameColumn.Text = StringDecoder.lot(new byte[] { 125, 96, 38, 95, 91, 40, 126, 94, 60, 62, 63, 36, 93 });
            // 
            // resultTypeColumn
            // 
            this.resultTypeColumn.Text = StringDecoder.lot(new byte[] { 125, 38, 13, 35, 37, 42, 126, 94, 10 });
            // 
            // resultValueColumn
            // 
            this.resultValueColumn.Text = "";
            this.resultValueColumn.Width = 0;
            // 
            // mainTab
            // 
            this.mainTab.Controls.Add(this.OptionCheck1);
            this.mainTab.Controls.Add(this.optionsLabel);
            this.mainTab.Controls.Add(this.OptionCheck7);
            this.mainTab.Controls.Add(this.OptionCheck2);
            this.mainTab.Controls.Add(this.BrowseButton);
            this.mainTab.Controls.Add(this.OptionCheck6);
            this.mainTab.Controls.Add(this.cellEditor);
            this.mainTab.Controls.Add(this.OptionCheck3);
            this.mainTab.Controls.Add(this.OptionCheck5);
            this.mainTab.Controls.Add(this.PathBox);
            this.mainTab.Controls.Add(this.OptionCheck4);
            this.mainTab.Controls.Add(this.pathLabel);
            this.mainTab.Controls.Add(this.typeLabel);
            this.mainTab.Controls.Add(this.TypeCombo);
            this.mainTab.Controls.Add(this.itemList);
            this.mainTab.Location = new System.Drawing.Point(4, 24);
            this.mainTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mainTab.Name = StringDecoder.lot(new byte[] { 60, 62, 13, 35, 93, 33, 92, 96, 58, 42, 63, 34, 44, 37, 126, 34, 58, 62, 33, 35, 44, 62, 126, 60, 58, 59, 36, 35, 9, 38, 9 });
            this.mainTab.Size = new System.Drawing.Size(526, 379);
            this.mainTab.TabIndex = 2;
            this.mainTab.Text = StringDecoder.lot(new byte[] { 9, 94, 39, 35, 9, 39, 126, 61, 93, 96, 91, 35, 41, 37, 40, 61, 58, 62, 63, 13 });
            this.mainTab.UseVisualStyleBackColor = true;
            // 
            // OptionCheck1
            // 
            this.OptionCheck1.AutoSize = true;
            this.OptionCheck1.Location = new System.Drawing.Point(386, 221);
            this.OptionCheck1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.OptionCheck1.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 94, 9, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 96, 61, 33, 9, 34, 91, 32, 124, 96, 91, 10 });
            this.OptionCheck1.Size = new System.Drawing.Size(74, 19);
            this.OptionCheck1.TabIndex = 14;
            this.OptionCheck1.Text = StringDecoder.lot(new byte[] { 9, 62, 125, 94, 95, 126, 125, 9, 9, 13 });
            this.OptionCheck1.UseVisualStyleBackColor = true;
            // 
            // optionsLabel
            // 
            this.optionsLabel.AutoSize = true;
            this.optionsLabel.Location = new System.Drawing.Point(6, 204);
            this.optionsLabel.Margin = new System.Windows.Forms.Padding(1, 8, 3, 1);
            this.optionsLabel.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 95, 91, 41, 40, 32, 125, 62, 33, 123, 93, 40, 40, 34, 58, 42, 33, 93, 37, 37, 126, 91, 58, 34, 35, 10 });
            this.optionsLabel.Size = new System.Drawing.Size(90, 15);
            this.optionsLabel.TabIndex = 7;
            this.optionsLabel.Text = StringDecoder.lot(new byte[] { 125, 96, 13, 36, 95, 41, 38, 59, 125, 62, 33, 123, 93, 40, 40, 34, 58, 42, 33, 92, 33 });
            this.optionsLabel.DoubleClick += new System.EventHandler(this.ToggleAllOptions);
            // 
            // OptionCheck7
            // 
            this.OptionCheck7.AutoSize = true;
            this.OptionCheck7.Location = new System.Drawing.Point(9, 221);
            this.OptionCheck7.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.OptionCheck7.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 94, 9, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 96, 61, 33, 39, 33, 96, 32, 10 });
            this.OptionCheck7.Size = new System.Drawing.Size(50, 19);
            this.OptionCheck7.TabIndex = 8;
            this.OptionCheck7.Text = StringDecoder.lot(new byte[] { 124, 34, 9, 92, 95 });
            this.OptionCheck7.UseVisualStyleBackColor = true;
            // 
            // OptionCheck2
            // 
            this.OptionCheck2.AutoSize = true;
            this.OptionCheck2.Location = new System.Drawing.Point(329, 221);
            this.OptionCheck2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.OptionCheck2.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 94, 9, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 96, 61, 33, 9, 34, 91, 32, 10 });
            this.OptionCheck2.Size = new System.Drawing.Size(51, 19);
            this.OptionCheck2.TabIndex = 13;
            this.OptionCheck2.Text = StringDecoder.lot(new byte[] { 9, 62, 125, 94, 95 });
            this.OptionCheck2.UseVisualStyleBackColor = true;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Enabled = false;
            this.BrowseButton.Location = new System.Drawing.Point(489, 23);
            this.BrowseButton.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 91, 35, 41, 37, 40, 61, 58, 62, 63, 36, 93, 33, 92, 96, 60, 62, 33, 93, 93, 42, 126, 33, 60, 62, 36, 35, 41 });
            this.BrowseButton.Size = new System.Drawing.Size(28, 25);
            this.BrowseButton.TabIndex = 4;
            this.BrowseButton.Text = StringDecoder.lot(new byte[] { 94, 37, 36, 91, 41 });
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowsePath);
            // 
            // OptionCheck6
            // 
            this.OptionCheck6.AutoSize = true;
            this.OptionCheck6.Location = new System.Drawing.Point(65, 221);
            this.OptionCheck6.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.OptionCheck6.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 94, 9, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 96, 61, 33, 91, 13, 125, 92, 10 });
            this.OptionCheck6.Size = new System.Drawing.Size(50, 19);
            this.OptionCheck6.TabIndex = 9;
            this.OptionCheck6.Text = StringDecoder.lot(new byte[] { 9, 94, 10, 33, 95 });
            this.OptionCheck6.UseVisualStyleBackColor = true;
            // 
            // cellEditor
            // 
            this.cellEditor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cellEditor.FormattingEnabled = true;
            this.cellEditor.IntegralHeight = false;
            this.cellEditor.Location = new System.Drawing.Point(27, 114);
            this.cellEditor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cellEditor.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 95, 91, 41, 32, 96, 59, 34, 96, 35, 44, 40, 126, 91, 59, 42, 96, 95, 44, 44, 10 });
            this.cellEditor.Size = new System.Drawing.Size(119, 23);
            this.cellEditor.TabIndex = 6;
            this.cellEditor.DropDown += new System.EventHandler(this.SizeSubDropDown);
            this.cellEditor.SelectedIndexChanged += new System.EventHandler(this.CommitCellEdit);
            // 
            // OptionCheck3
            // 
            this.OptionCheck3.AutoSize = true;
            this.OptionCheck3.Location = new System.Drawing.Point(253, 221);
            this.OptionCheck3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.OptionCheck3.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 94, 9, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 96, 61, 34, 9, 41, 32, 34, 58, 34, 93, 93, 9 });
            this.OptionCheck3.Size = new System.Drawing.Size(70, 19);
            this.OptionCheck3.TabIndex = 12;
            this.OptionCheck3.Text = StringDecoder.lot(new byte[] { 125, 62, 38, 123, 125, 38, 125, 9, 9, 13 });
            this.OptionCheck3.UseVisualStyleBackColor = true;
            // 
            // OptionCheck5
            // 
            this.OptionCheck5.AutoSize = true;
            this.OptionCheck5.Location = new System.Drawing.Point(121, 221);
            this.OptionCheck5.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.OptionCheck5.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 94, 9, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 96, 61, 33, 91, 13, 38, 32, 10 });
            this.OptionCheck5.Size = new System.Drawing.Size(54, 19);
            this.OptionCheck5.TabIndex = 10;
            this.OptionCheck5.Text = StringDecoder.lot(new byte[] { 9, 94, 96, 63, 39, 58, 37 });
            this.OptionCheck5.UseVisualStyleBackColor = true;
            // 
            // PathBox
            // 
            this.PathBox.Enabled = false;
            this.PathBox.Location = new System.Drawing.Point(148, 25);
            this.PathBox.Margin = new System.Windows.Forms.Padding(15, 1, 3, 3);
            this.PathBox.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 91, 35, 41, 37, 40, 61, 58, 62, 63, 36, 93, 33, 92, 96, 60, 62, 33, 94, 9, 38, 126, 37, 60, 62, 96, 95, 44, 44, 10 });
            this.PathBox.Size = new System.Drawing.Size(335, 23);
            this.PathBox.TabIndex = 3;
            // 
            // OptionCheck4
            // 
            this.OptionCheck4.AutoSize = true;
            this.OptionCheck4.Location = new System.Drawing.Point(181, 221);
            this.OptionCheck4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.OptionCheck4.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 94, 9, 13, 40, 9, 58, 34, 62, 35, 35, 13, 32, 61, 61, 96, 61, 33, 125, 13, 125, 92, 95, 58 });
            this.OptionCheck4.Size = new System.Drawing.Size(66, 19);
            this.OptionCheck4.TabIndex = 11;
            this.OptionCheck4.Text = StringDecoder.lot(new byte[] { 9, 33, 35, 33, 91, 13, 38, 59, 95, 58 });
            this.OptionCheck4.UseVisualStyleBackColor = true;
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(145, 8);
            this.pathLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.pathLabel.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 91, 35, 41, 37, 40, 61, 58, 62, 63, 36, 93, 33, 92, 96, 60, 62, 33, 93, 37, 37, 126, 91, 58, 34, 35, 10 });
            this.pathLabel.Size = new System.Drawing.Size(62, 15);
            this.pathLabel.TabIndex = 2;
            this.pathLabel.Text = StringDecoder.lot(new byte[] { 9, 38, 33, 35, 37, 38, 124, 10, 125, 96, 13, 36, 9, 39, 96, 39, 10 });
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(6, 8);
            this.typeLabel.Margin = new System.Windows.Forms.Padding(1, 8, 1, 1);
            this.typeLabel.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 91, 35, 41, 37, 40, 61, 58, 62, 63, 36, 93, 32, 92, 96, 58, 124, 63, 35, 37 });
            this.typeLabel.Size = new System.Drawing.Size(58, 15);
            this.typeLabel.TabIndex = 0;
            this.typeLabel.Text = StringDecoder.lot(new byte[] { 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 92, 33 });
            // 
            // TypeCombo
            // 
            this.TypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeCombo.FormattingEnabled = true;
            this.TypeCombo.Location = new System.Drawing.Point(9, 25);
            this.TypeCombo.Margin = new System.Windows.Forms.Padding(1, 1, 3, 3);
            this.TypeCombo.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 91, 35, 41, 37, 40, 61, 58, 62, 63, 36, 93, 13, 40, 61, 59, 34, 62, 95, 44, 13, 32, 61, 61, 10 });
            this.TypeCombo.Size = new System.Drawing.Size(121, 23);
            this.TypeCombo.TabIndex = 1;
            this.TypeCombo.SelectedIndexChanged += new System.EventHandler(this.OnKindChanged);
            // 
            // itemList
            // 
            this.itemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.itemNameColumn,
            this.itemTypeColumn,
            this.itemValueColumn});
            this.itemList.FullRowSelect = true;
            this.itemList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.itemList.HideSelection = false;
            this.itemList.Location = new System.Drawing.Point(9, 54);
            this.itemList.Margin = new System.Windows.Forms.Padding(4, 3, 4, 2);
            this.itemList.MultiSelect = false;
            this.itemList.Name = StringDecoder.lot(new byte[] { 58, 94, 39, 35, 9, 39, 126, 61, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 9, 95, 91, 41, 32, 96, 59, 34, 95, 95, 63, 41, 40, 33, 125, 38, 33, 35, 125, 42, 37 });
            this.itemList.Size = new System.Drawing.Size(508, 140);
            this.itemList.TabIndex = 5;
            this.itemList.UseCompatibleStateImageBehavior = false;
            this.itemList.View = System.Windows.Forms.View.Details;
            this.itemList.Scrolled += new System.EventHandler(this.OnSubEditorFocusLost);
            this.itemList.SelectedIndexChanged += new System.EventHandler(this.ShowCellEditor);
            // 
            // itemNameColumn
            // 
            this.itemNameColumn.Text = StringDecoder.lot(new byte[] { 125, 96, 13, 36, 93, 37, 126, 59, 58, 34, 39, 95, 125, 41, 13 });
            // 
            // itemTypeColumn
            // 
            this.itemTypeColumn.Text = StringDecoder.lot(new byte[] { 125, 38, 13, 35, 37, 42, 126, 94, 10 });
            // 
            // itemValueColumn
            // 
            this.itemValueColumn.Text = "";
            this.itemValueColumn.Width = 0;
            // 
            // previewTab
            // 
            this.previewTab.Controls.Add(this.previewPanel);
            this.previewTab.Location = new System.Drawing.Point(4, 24);
            this.previewTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.previewTab.Name = StringDecoder.lot(new byte[] { 60, 62, 13, 35, 93, 33, 92, 96, 58, 42, 63, 34, 44, 42, 32, 124, 58, 62, 63, 35, 44, 62, 32, 124, 59, 62, 39, 95, 125, 41, 13 });
            this.previewTab.Size = new System.Drawing.Size(526, 379);
            this.previewTab.TabIndex = 3;
            this.previewTab.Text = StringDecoder.lot(new byte[] { 9, 38, 33, 35, 37, 42, 92, 94, 60, 9 });
            this.previewTab.UseVisualStyleBackColor = true;
            // 
            // previewPanel
            // 
            this.previewPanel.AutoScroll = true;
            this.previewPanel.Controls.Add(this.secondaryGroup);
            this.previewPanel.Controls.Add(this.bottomSpacer);
            this.previewPanel.Controls.Add(this.primaryGroup);
            this.previewPanel.Controls.Add(this.captureGroup);
            this.previewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewPanel.Location = new System.Drawing.Point(0, 0);
            this.previewPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.previewPanel.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 9, 95, 91, 40, 32, 94, 59, 13 });
            this.previewPanel.Size = new System.Drawing.Size(526, 379);
            this.previewPanel.TabIndex = 0;
            // 
            // secondaryGroup
            // 
            this.secondaryGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.secondaryGroup.Controls.Add(this.channelCombo);
            this.secondaryGroup.Controls.Add(this.channelLabel);
            this.secondaryGroup.Controls.Add(this.layoutCombo);
            this.secondaryGroup.Controls.Add(this.secondaryButton);
            this.secondaryGroup.Controls.Add(this.layoutLabel);
            this.secondaryGroup.Controls.Add(this.customCheck);
            this.secondaryGroup.Location = new System.Drawing.Point(15, 188);
            this.secondaryGroup.Margin = new System.Windows.Forms.Padding(15, 18, 20, 2);
            this.secondaryGroup.MinimumSize = new System.Drawing.Size(474, 0);
            this.secondaryGroup.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 10, 36, 58, 39, 126, 32, 61, 94, 36, 123, 9, 39, 91, 123, 60, 124, 36, 36, 125, 41, 91, 91, 59, 42, 41, 10 });
            this.secondaryGroup.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.secondaryGroup.Size = new System.Drawing.Size(491, 82);
            this.secondaryGroup.TabIndex = 3;
            this.secondaryGroup.TabStop = false;
            // 
            // channelCombo
            // 
            this.channelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.channelCombo.Enabled = false;
            this.channelCombo.FormattingEnabled = true;
            this.channelCombo.Location = new System.Drawing.Point(145, 41);
            this.channelCombo.Margin = new System.Windows.Forms.Padding(40, 2, 3, 2);
            this.channelCombo.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 10, 36, 58, 39, 126, 32, 61, 94, 36, 123, 9, 39, 91, 61, 60, 34, 39, 94, 9, 44, 126, 13, 58, 34, 96, 35, 44, 40, 126, 91, 59, 42, 96, 95, 44, 44, 10 });
            this.channelCombo.Size = new System.Drawing.Size(110, 23);
            this.channelCombo.TabIndex = 4;
            // 
            // channelLabel
            // 
            this.channelLabel.AutoSize = true;
            this.channelLabel.Enabled = false;
            this.channelLabel.Location = new System.Drawing.Point(142, 24);
            this.channelLabel.Margin = new System.Windows.Forms.Padding(40, 3, 3, 0);
            this.channelLabel.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 10, 36, 58, 39, 126, 32, 61, 94, 36, 123, 9, 39, 91, 61, 60, 34, 39, 94, 9, 44, 126, 13, 58, 34, 95, 95, 91, 37, 32, 94, 59, 13 });
            this.channelLabel.Size = new System.Drawing.Size(126, 15);
            this.channelLabel.TabIndex = 3;
            this.channelLabel.Text = StringDecoder.lot(new byte[] { 124, 42, 39, 36, 9, 41, 92, 34, 60, 13, 13, 93, 58, 41, 32, 96, 59, 34, 63, 63, 10, 34, 92, 38, 60, 96, 63, 32, 33 });
            // 
            // layoutCombo
            // 
            this.layoutCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.layoutCombo.Enabled = false;
            this.layoutCombo.FormattingEnabled = true;
            this.layoutCombo.Location = new System.Drawing.Point(18, 41);
            this.layoutCombo.Margin = new System.Windows.Forms.Padding(15, 2, 3, 2);
            this.layoutCombo.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 10, 36, 58, 39, 126, 32, 61, 94, 36, 123, 9, 39, 91, 124, 59, 38, 92, 95, 39, 42, 91, 92, 59, 42, 35, 35, 93, 40, 39, 91, 59, 42, 41, 10 });
            this.layoutCombo.Size = new System.Drawing.Size(84, 23);
            this.layoutCombo.TabIndex = 2;
            // 
            // secondaryButton
            // 
            this.secondaryButton.Enabled = false;
            this.secondaryButton.Location = new System.Drawing.Point(298, 40);
            this.secondaryButton.Margin = new System.Windows.Forms.Padding(40, 10, 3, 2);
            this.secondaryButton.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 10, 36, 58, 39, 126, 32, 61, 94, 36, 123, 9, 39, 91, 94, 58, 62, 33, 36, 9, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13 });
            this.secondaryButton.Size = new System.Drawing.Size(140, 25);
            this.secondaryButton.TabIndex = 5;
            this.secondaryButton.Text = StringDecoder.lot(new byte[] { 9, 34, 63, 95, 63, 42, 96, 10, 125, 59, 62, 36, 93, 39, 126, 13, 60, 13, 36, 91, 41, 126, 13 });
            this.secondaryButton.UseVisualStyleBackColor = true;
            this.secondaryButton.Click += new System.EventHandler(this.OnSecondaryButtonClicked);
            // 
            // layoutLabel
            // 
            this.layoutLabel.AutoSize = true;
            this.layoutLabel.Enabled = false;
            this.layoutLabel.Location = new System.Drawing.Point(15, 24);
            this.layoutLabel.Margin = new System.Windows.Forms.Padding(12, 3, 3, 0);
            this.layoutLabel.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 10, 36, 58, 39, 126, 32, 61, 94, 36, 123, 9, 39, 91, 124, 59, 38, 92, 95, 39, 42, 91, 58, 58, 94, 62, 95, 125, 40, 10 });
            this.layoutLabel.Size = new System.Drawing.Size(90, 15);
            this.layoutLabel.TabIndex = 1;
            this.layoutLabel.Text = StringDecoder.lot(new byte[] { 124, 94, 36, 123, 10, 42, 126, 33, 93, 96, 92, 95, 44, 41, 32, 59, 58, 94, 39, 92, 33 });
            // 
            // customCheck
            // 
            this.customCheck.AutoSize = true;
            this.customCheck.Location = new System.Drawing.Point(6, 0);
            this.customCheck.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.customCheck.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 10, 36, 58, 39, 126, 32, 61, 94, 36, 123, 9, 39, 91, 92, 59, 96, 63, 35, 95, 39, 39, 91, 59, 42, 41, 10 });
            this.customCheck.Size = new System.Drawing.Size(76, 19);
            this.customCheck.TabIndex = 0;
            this.customCheck.Text = StringDecoder.lot(new byte[] { 9, 94, 40, 95, 63, 41, 40, 38, 59, 38, 39, 95, 13 });
            this.customCheck.UseVisualStyleBackColor = true;
            this.customCheck.CheckedChanged += new System.EventHandler(this.OnGroupCheckChanged);
            // 
            // bottomSpacer
            // 
            this.bottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomSpacer.Location = new System.Drawing.Point(0, 356);
            this.bottomSpacer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bottomSpacer.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 96, 95, 44, 42, 92, 33, 59, 42, 35, 34, 10, 37, 126, 60, 58, 34, 35, 10 });
            this.bottomSpacer.Size = new System.Drawing.Size(526, 23);
            this.bottomSpacer.TabIndex = 6;
            // 
            // primaryGroup
            // 
            this.primaryGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.primaryGroup.Controls.Add(this.primaryButton);
            this.primaryGroup.Controls.Add(this.groupCheck);
            this.primaryGroup.Location = new System.Drawing.Point(15, 103);
            this.primaryGroup.Margin = new System.Windows.Forms.Padding(15, 18, 20, 2);
            this.primaryGroup.MinimumSize = new System.Drawing.Size(474, 0);
            this.primaryGroup.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 124, 36, 60, 33, 92, 63, 58, 34, 37, 123, 93, 40, 40, 92, 9, 42, 38, 95, 44, 42, 126, 13, 9, 124, 36, 36, 13 });
            this.primaryGroup.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.primaryGroup.Size = new System.Drawing.Size(491, 65);
            this.primaryGroup.TabIndex = 2;
            this.primaryGroup.TabStop = false;
            // 
            // primaryButton
            // 
            this.primaryButton.Enabled = false;
            this.primaryButton.Location = new System.Drawing.Point(18, 24);
            this.primaryButton.Margin = new System.Windows.Forms.Padding(15, 5, 3, 2);
            this.primaryButton.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 124, 36, 60, 33, 40, 94, 60, 62, 39, 95, 63, 40, 32, 123, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
            this.primaryButton.Size = new System.Drawing.Size(120, 25);
            this.primaryButton.TabIndex = 1;
            this.primaryButton.Text = StringDecoder.lot(new byte[] { 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 63, 41, 126, 62, 60, 10 });
            this.primaryButton.UseVisualStyleBackColor = true;
            this.primaryButton.Click += new System.EventHandler(this.OnPrimaryButtonClicked);
            // 
            // groupCheck
            // 
            this.groupCheck.AutoSize = true;
            this.groupCheck.Location = new System.Drawing.Point(6, 0);
            this.groupCheck.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.groupCheck.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 124, 36, 60, 33, 92, 63, 58, 34, 37, 123, 93, 40, 40, 92, 9, 59, 33, 95, 125, 37, 40, 126, 9, 124, 36, 36, 13 });
            this.groupCheck.Size = new System.Drawing.Size(175, 19);
            this.groupCheck.TabIndex = 0;
            this.groupCheck.Text = StringDecoder.lot(new byte[] { 125, 59, 36, 35, 58, 42, 92, 36, 58, 94, 38, 95, 125, 9, 91, 35, 59, 94, 63, 95, 125, 40, 38, 10, 125, 96, 38, 95, 44, 37, 40, 94, 60, 59, 38, 35, 44, 41, 13 });
            this.groupCheck.UseVisualStyleBackColor = true;
            this.groupCheck.CheckedChanged += new System.EventHandler(this.OnGroupCheckChanged);
            // 
            // captureGroup
            // 
            this.captureGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.captureGroup.Controls.Add(this.selectAllCheck);
            this.captureGroup.Controls.Add(this.captureCheck);
            this.captureGroup.Controls.Add(this.customButton);
            this.captureGroup.Location = new System.Drawing.Point(15, 18);
            this.captureGroup.Margin = new System.Windows.Forms.Padding(15, 18, 20, 2);
            this.captureGroup.MinimumSize = new System.Drawing.Size(474, 0);
            this.captureGroup.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 93, 123, 60, 33, 92, 63, 58, 34, 37, 123, 93, 40, 40, 92, 9, 42, 38, 95, 44, 42, 126, 13, 9, 124, 36, 36, 13 });
            this.captureGroup.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.captureGroup.Size = new System.Drawing.Size(491, 65);
            this.captureGroup.TabIndex = 0;
            this.captureGroup.TabStop = false;
            // 
            // selectAllCheck
            // 
            this.selectAllCheck.AutoCheck = false;
            this.selectAllCheck.AutoSize = true;
            this.selectAllCheck.Enabled = false;
            this.selectAllCheck.Location = new System.Drawing.Point(145, 28);
            this.selectAllCheck.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.selectAllCheck.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 93, 123, 60, 13, 40, 61, 59, 38, 39, 123, 93, 40, 40, 58, 125, 124, 13, 35, 9, 38, 126, 61, 59, 38, 96, 35, 13, 38, 126, 92, 59, 59, 96, 95, 44, 44, 10 });
            this.selectAllCheck.Size = new System.Drawing.Size(236, 19);
            this.selectAllCheck.TabIndex = 2;
            this.selectAllCheck.Text = StringDecoder.lot(new byte[] { 9, 59, 36, 36, 9, 41, 32, 61, 59, 13, 13, 94, 93, 37, 126, 93, 58, 34, 36, 35, 41, 9, 91, 123, 59, 62, 36, 35, 93, 37, 126, 58, 93, 96, 126, 95, 63, 38, 92, 94, 59, 41, 13, 94, 95, 38, 126, 33, 60, 62, 33, 35, 41, 38, 40, 32, 10 });
            this.selectAllCheck.UseVisualStyleBackColor = true;
            this.selectAllCheck.Visible = false;
            this.selectAllCheck.Click += new System.EventHandler(this.OnSelectAllClicked);
            // 
            // captureCheck
            // 
            this.captureCheck.AutoSize = true;
            this.captureCheck.Location = new System.Drawing.Point(6, 0);
            this.captureCheck.Margin = new System.Windows.Forms.Padding(10, 18, 3, 0);
            this.captureCheck.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 93, 123, 60, 33, 92, 63, 58, 34, 37, 123, 93, 40, 40, 92, 9, 59, 33, 95, 125, 37, 40, 126, 9, 124, 36, 36, 13 });
            this.captureCheck.Size = new System.Drawing.Size(179, 19);
            this.captureCheck.TabIndex = 0;
            this.captureCheck.Text = StringDecoder.lot(new byte[] { 124, 96, 13, 36, 93, 38, 92, 36, 58, 94, 38, 95, 125, 9, 91, 35, 59, 94, 63, 95, 125, 40, 38, 10, 125, 96, 38, 95, 44, 37, 40, 94, 60, 59, 38, 35, 44, 41, 13 });
            this.captureCheck.UseVisualStyleBackColor = false;
            this.captureCheck.CheckedChanged += new System.EventHandler(this.OnGroupCheckChanged);
            // 
            // customButton
            // 
            this.customButton.Enabled = false;
            this.customButton.Location = new System.Drawing.Point(18, 24);
            this.customButton.Margin = new System.Windows.Forms.Padding(15, 5, 3, 2);
            this.customButton.Name = StringDecoder.lot(new byte[] { 60, 38, 33, 35, 9, 38, 126, 61, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 93, 123, 60, 33, 40, 94, 60, 62, 39, 95, 63, 40, 32, 123, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
            this.customButton.Size = new System.Drawing.Size(120, 25);
            this.customButton.TabIndex = 1;
            this.customButton.Text = StringDecoder.lot(new byte[] { 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 63, 41, 126, 62, 60, 10 });
            this.customButton.UseVisualStyleBackColor = true;
            this.customButton.Click += new System.EventHandler(this.OnResetClicked);
            // 
            // filterTab
            // 
            this.filterTab.Controls.Add(this.extraCheck2);
            this.filterTab.Controls.Add(this.browseButton);
            this.filterTab.Controls.Add(this.defaultsButton);
            this.filterTab.Controls.Add(this.listGroup);
            this.filterTab.Controls.Add(this.destGroup);
            this.filterTab.Controls.Add(this.sourceGroup);
            this.filterTab.Location = new System.Drawing.Point(4, 24);
            this.filterTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.filterTab.Name = StringDecoder.lot(new byte[] { 60, 62, 13, 35, 93, 33, 92, 96, 58, 42, 63, 34, 44, 42, 32, 124, 58, 62, 63, 35, 44, 62, 92, 94, 58, 59, 36, 35, 9, 38, 9 });
            this.filterTab.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.filterTab.Size = new System.Drawing.Size(526, 379);
            this.filterTab.TabIndex = 0;
            this.filterTab.Text = StringDecoder.lot(new byte[] { 9, 62, 63, 35, 95, 40, 40, 93, 58, 33 });
            this.filterTab.UseVisualStyleBackColor = true;
            // 
            // extraCheck2
            // 
            this.extraCheck2.AutoSize = true;
            this.extraCheck2.Location = new System.Drawing.Point(20, 310);
            this.extraCheck2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.extraCheck2.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 124, 36, 10, 40, 92, 124, 60, 62, 39, 95, 125, 41, 63, 32, 59, 42, 39, 36, 93, 37, 40, 94, 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 123, 36, 10, 42, 92, 124, 59, 42, 36, 93, 95, 39, 92, 94, 58, 59, 34, 33, 93, 40, 40, 37, 10 });
            this.extraCheck2.Size = new System.Drawing.Size(273, 19);
            this.extraCheck2.TabIndex = 5;
            this.extraCheck2.Text = StringDecoder.lot(new byte[] { 124, 62, 36, 35, 91, 38, 96, 10, 60, 59, 36, 36, 125, 41, 32, 92, 58, 33, 13, 95, 58, 39, 126, 58, 60, 62, 63, 36, 93, 9, 92, 95, 59, 42, 38, 91, 10, 38, 126, 96, 58, 59, 33, 91, 10, 42, 32, 124, 58, 62, 63, 35, 44, 9, 92, 96, 59, 38, 63, 91, 10, 37, 126, 34, 58, 62, 33, 35, 44 });
            this.extraCheck2.UseVisualStyleBackColor = true;
            this.extraCheck2.Visible = false;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(128, 334);
            this.browseButton.Margin = new System.Windows.Forms.Padding(5, 30, 3, 2);
            this.browseButton.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 125, 35, 41, 41, 32, 94, 58, 42, 96, 123, 125, 42, 92, 33, 59, 42, 36, 10 });
            this.browseButton.Size = new System.Drawing.Size(100, 25);
            this.browseButton.TabIndex = 4;
            this.browseButton.Text = StringDecoder.lot(new byte[] { 125, 34, 36, 123, 93, 38, 126, 123, 59, 94, 38, 36, 9, 38, 126, 63, 94, 37, 36, 91, 41 });
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.OnBrowseButtonClicked);
            // 
            // defaultsButton
            // 
            this.defaultsButton.Location = new System.Drawing.Point(20, 334);
            this.defaultsButton.Margin = new System.Windows.Forms.Padding(3, 30, 3, 2);
            this.defaultsButton.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 124, 95, 125, 38, 39, 91, 60, 34, 39, 123, 9, 40, 40, 60, 10 });
            this.defaultsButton.Size = new System.Drawing.Size(100, 25);
            this.defaultsButton.TabIndex = 3;
            this.defaultsButton.Text = StringDecoder.lot(new byte[] { 125, 124, 63, 35, 60, 39, 126, 32, 60, 62, 63, 36, 93, 126, 62, 60, 94, 37 });
            this.defaultsButton.UseVisualStyleBackColor = true;
            this.defaultsButton.Click += new System.EventHandler(this.OnDefaultsClicked);
            // 
            // listGroup
            // 
            this.listGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listGroup.Controls.Add(this.listButton);
            this.listGroup.Controls.Add(this.modeCombo);
            this.listGroup.Location = new System.Drawing.Point(20, 133);
            this.listGroup.Margin = new System.Windows.Forms.Padding(15, 15, 15, 2);
            this.listGroup.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 10, 36, 125, 38, 92, 124, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 62, 40, 63, 59, 42, 39, 36, 10, 13, 32, 61, 61, 10 });
            this.listGroup.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listGroup.Size = new System.Drawing.Size(486, 76);
            this.listGroup.TabIndex = 1;
            this.listGroup.TabStop = false;
            this.listGroup.Text = StringDecoder.lot(new byte[] { 9, 94, 39, 35, 9, 39, 126, 61, 93, 96, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93 });
            // 
            // listButton
            // 
            this.listButton.Location = new System.Drawing.Point(326, 29);
            this.listButton.Margin = new System.Windows.Forms.Padding(5, 9, 3, 2);
            this.listButton.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 10, 36, 125, 38, 92, 124, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 33, 40, 94, 60, 62, 39, 95, 63, 40, 32, 123, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
            this.listButton.Size = new System.Drawing.Size(100, 25);
            this.listButton.TabIndex = 1;
            this.listButton.Text = StringDecoder.lot(new byte[] { 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 63, 41, 126, 62, 60, 10 });
            this.listButton.UseVisualStyleBackColor = true;
            this.listButton.Click += new System.EventHandler(this.OnListButtonClicked);
            // 
            // modeCombo
            // 
            this.modeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeCombo.FormattingEnabled = true;
            this.modeCombo.IntegralHeight = false;
            this.modeCombo.Location = new System.Drawing.Point(18, 30);
            this.modeCombo.Margin = new System.Windows.Forms.Padding(15, 12, 3, 2);
            this.modeCombo.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 10, 36, 125, 38, 92, 124, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 13, 40, 61, 59, 34, 62, 95, 44, 13, 32, 61, 61, 10 });
            this.modeCombo.Size = new System.Drawing.Size(300, 23);
            this.modeCombo.TabIndex = 0;
            this.modeCombo.SelectedIndexChanged += new System.EventHandler(this.OnModeComboChanged);
            // 
            // destGroup
            // 
            this.destGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.destGroup.Controls.Add(this.destButton);
            this.destGroup.Controls.Add(this.destCombo);
            this.destGroup.Location = new System.Drawing.Point(20, 226);
            this.destGroup.Margin = new System.Windows.Forms.Padding(15, 15, 15, 2);
            this.destGroup.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 124, 36, 10, 40, 92, 124, 60, 62, 39, 95, 125, 41, 63, 123, 60, 124, 36, 36, 125, 41, 91, 91, 59, 42, 41, 10 });
            this.destGroup.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.destGroup.Size = new System.Drawing.Size(486, 76);
            this.destGroup.TabIndex = 2;
            this.destGroup.TabStop = false;
            this.destGroup.Text = StringDecoder.lot(new byte[] { 125, 59, 37, 95, 37, 39, 126, 33, 60, 62, 63, 36, 93 });
            // 
            // destButton
            // 
            this.destButton.Location = new System.Drawing.Point(326, 29);
            this.destButton.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 124, 36, 10, 40, 92, 124, 60, 62, 39, 95, 125, 41, 63, 32, 58, 34, 39, 123, 9, 39, 126, 60, 58, 42, 96, 123, 125, 42, 92, 33, 59, 42, 36, 10 });
            this.destButton.Size = new System.Drawing.Size(100, 25);
            this.destButton.TabIndex = 1;
            this.destButton.Text = StringDecoder.lot(new byte[] { 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 63, 41, 126, 62, 60, 10 });
            this.destButton.UseVisualStyleBackColor = true;
            this.destButton.Click += new System.EventHandler(this.OnDestButtonClicked);
            // 
            // destCombo
            // 
            this.destCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.destCombo.FormattingEnabled = true;
            this.destCombo.IntegralHeight = false;
            this.destCombo.Location = new System.Drawing.Point(18, 30);
            this.destCombo.Margin = new System.Windows.Forms.Padding(15, 12, 3, 2);
            this.destCombo.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 124, 36, 10, 40, 92, 124, 60, 62, 63, 36, 93, 13, 40, 61, 59, 34, 62, 95, 44, 13, 32, 61, 61, 10 });
            this.destCombo.Size = new System.Drawing.Size(300, 23);
            this.destCombo.TabIndex = 0;
            this.destCombo.SelectedIndexChanged += new System.EventHandler(this.OnDestComboChanged);
            // 
            // sourceGroup
            // 
            this.sourceGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sourceGroup.Controls.Add(this.sourceCombo);
            this.sourceGroup.Controls.Add(this.sourceButton);
            this.sourceGroup.Controls.Add(this.sourceCheck);
            this.sourceGroup.Location = new System.Drawing.Point(20, 18);
            this.sourceGroup.Margin = new System.Windows.Forms.Padding(15, 18, 15, 2);
            this.sourceGroup.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 126, 95, 63, 38, 92, 94, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 62, 40, 63, 59, 42, 39, 36, 10, 13, 32, 61, 61, 10 });
            this.sourceGroup.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.sourceGroup.Size = new System.Drawing.Size(486, 98);
            this.sourceGroup.TabIndex = 0;
            this.sourceGroup.TabStop = false;
            this.sourceGroup.Text = StringDecoder.lot(new byte[] { 125, 38, 33, 35, 9, 38, 126, 61, 93, 96, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93 });
            // 
            // sourceCombo
            // 
            this.sourceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sourceCombo.FormattingEnabled = true;
            this.sourceCombo.IntegralHeight = false;
            this.sourceCombo.Location = new System.Drawing.Point(18, 53);
            this.sourceCombo.Margin = new System.Windows.Forms.Padding(15, 8, 3, 2);
            this.sourceCombo.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 126, 95, 63, 38, 92, 94, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 13, 40, 61, 59, 34, 62, 95, 44, 13, 32, 61, 61, 10 });
            this.sourceCombo.Size = new System.Drawing.Size(300, 23);
            this.sourceCombo.TabIndex = 1;
            this.sourceCombo.SelectedIndexChanged += new System.EventHandler(this.OnSourceComboChanged);
            // 
            // sourceButton
            // 
            this.sourceButton.Location = new System.Drawing.Point(326, 52);
            this.sourceButton.Margin = new System.Windows.Forms.Padding(5, 9, 3, 2);
            this.sourceButton.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 126, 95, 63, 38, 92, 94, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 33, 40, 94, 60, 62, 39, 95, 63, 40, 32, 123, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
            this.sourceButton.Size = new System.Drawing.Size(100, 25);
            this.sourceButton.TabIndex = 2;
            this.sourceButton.Text = StringDecoder.lot(new byte[] { 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 63, 41, 126, 62, 60, 10 });
            this.sourceButton.UseVisualStyleBackColor = true;
            this.sourceButton.Click += new System.EventHandler(this.OnSourceButtonClicked);
            // 
            // sourceCheck
            // 
            this.sourceCheck.AutoSize = true;
            this.sourceCheck.Location = new System.Drawing.Point(18, 24);
            this.sourceCheck.Margin = new System.Windows.Forms.Padding(15, 6, 3, 2);
            this.sourceCheck.Name = StringDecoder.lot(new byte[] { 58, 62, 63, 35, 95, 40, 40, 93, 58, 34, 126, 95, 63, 38, 92, 94, 59, 42, 91, 95, 125, 37, 40, 61, 58, 62, 63, 36, 93, 62, 39, 13, 125, 34, 96, 35, 13, 38, 126, 92, 59, 59, 96, 95, 44, 44, 10 });
            this.sourceCheck.Size = new System.Drawing.Size(182, 19);
            this.sourceCheck.TabIndex = 0;
            this.sourceCheck.Text = StringDecoder.lot(new byte[] { 9, 34, 36, 95, 91, 37, 32, 58, 58, 33, 13, 93, 13, 37, 126, 63, 58, 62, 40, 35, 91, 41, 32, 94, 93, 96, 91, 95, 125, 37, 40, 61, 58, 62, 33, 35, 41, 38, 37 });
            this.sourceCheck.UseVisualStyleBackColor = true;
            // 
            // optionsTab
            // 
            this.optionsTab.Controls.Add(this.OptionsGroup);
            this.optionsTab.Location = new System.Drawing.Point(4, 24);
            this.optionsTab.Name = StringDecoder.lot(new byte[] { 60, 62, 13, 35, 93, 33, 92, 96, 58, 42, 63, 34, 44, 38, 32, 124, 59, 62, 63, 33, 58, 40, 40, 63, 59, 34, 13, 36, 9 });
            this.optionsTab.Size = new System.Drawing.Size(526, 379);
            this.optionsTab.TabIndex = 5;
            this.optionsTab.Text = StringDecoder.lot(new byte[] { 9, 38, 33, 35, 37, 38, 124, 10, 9, 38, 36, 36, 93, 40, 126, 96, 60, 13 });
            this.optionsTab.UseVisualStyleBackColor = true;
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OptionsGroup.Controls.Add(this.modeCombo2);
            this.OptionsGroup.Controls.Add(this.modeLabel2);
            this.OptionsGroup.Controls.Add(this.extraCheck);
            this.OptionsGroup.Controls.Add(this.joinLabel);
            this.OptionsGroup.Controls.Add(this.optionCheck);
            this.OptionsGroup.Controls.Add(this.browseButton2);
            this.OptionsGroup.Controls.Add(this.pathTextBox);
            this.OptionsGroup.Controls.Add(this.pathLabel2);
            this.OptionsGroup.Controls.Add(this.CategoryCombo);
            this.OptionsGroup.Enabled = false;
            this.OptionsGroup.Location = new System.Drawing.Point(20, 18);
            this.OptionsGroup.Margin = new System.Windows.Forms.Padding(15, 18, 15, 2);
            this.OptionsGroup.Name = StringDecoder.lot(new byte[] { 58, 38, 33, 35, 37, 38, 125, 95, 59, 42, 38, 95, 39, 37, 126, 33, 124, 34, 39, 36, 13, 38, 126, 63, 9, 42, 38, 95, 44, 42, 126, 13, 9, 124, 36, 36, 13 });
            this.OptionsGroup.Size = new System.Drawing.Size(486, 223);
            this.OptionsGroup.TabIndex = 0;
            this.OptionsGroup.TabStop = false;
            this.OptionsGroup.Text = StringDecoder.lot(new byte[] { 124, 34, 39, 36, 13, 38, 126, 63, 10 });
            // 
            // modeCombo2
            // 
            this.modeCombo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeCombo2.FormattingEnabled = true;
            this.modeCombo2.Location = new System.Drawing.Point(18, 183);
            this.modeCombo2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.modeCombo2.Name = StringDecoder.lot(new byte[] { 58, 38, 33, 35, 37, 38, 125, 95, 59, 42, 38, 95, 39, 37, 126, 33, 124, 34, 39, 36, 13, 38, 126, 63, 125, 124, 36, 36, 9, 37, 126, 33, 59, 94, 36, 35, 41, 13, 40, 61, 59, 34, 62, 95, 44, 13, 32, 61, 61, 10 });
            this.modeCombo2.Size = new System.Drawing.Size(100, 23);
            this.modeCombo2.TabIndex = 8;
            // 
            // modeLabel2
            // 
            this.modeLabel2.AutoSize = true;
            this.modeLabel2.Location = new System.Drawing.Point(15, 166);
            this.modeLabel2.Margin = new System.Windows.Forms.Padding(3, 10, 1, 1);
            this.modeLabel2.Name = StringDecoder.lot(new byte[] { 58, 38, 33, 35, 37, 38, 125, 95, 59, 42, 38, 95, 39, 37, 126, 33, 124, 34, 39, 36, 13, 38, 126, 63, 125, 124, 36, 36, 9, 37, 126, 33, 59, 94, 36, 35, 41, 32, 92, 96, 58, 124, 63, 35, 37 });
            this.modeLabel2.Size = new System.Drawing.Size(61, 15);
            this.modeLabel2.TabIndex = 7;
            this.modeLabel2.Text = StringDecoder.lot(new byte[] { 125, 124, 36, 36, 93, 37, 126, 33, 59, 94, 36, 35, 41, 60, 13 });
            // 
            // extraCheck
            // 
            this.extraCheck.AutoSize = true;
            this.extraCheck.Location = new System.Drawing.Point(142, 134);
            this.extraCheck.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.extraCheck.Name = StringDecoder.lot(new byte[] { 58, 38, 33, 35, 37, 38, 125, 95, 59, 42, 38, 95, 39, 37, 126, 33, 124, 34, 39, 36, 13, 38, 126, 63, 125, 59, 39, 36, 10, 41, 92, 61, 60, 124, 39, 93, 44, 42, 32, 94, 60, 9, 39, 93, 60, 13, 63, 92, 59, 96, 63, 35, 95, 39, 39, 91, 59, 42, 41, 10 });
            this.extraCheck.Size = new System.Drawing.Size(190, 19);
            this.extraCheck.TabIndex = 6;
            this.extraCheck.Text = StringDecoder.lot(new byte[] { 9, 34, 36, 95, 91, 37, 32, 58, 58, 33, 13, 123, 95, 42, 126, 13, 60, 96, 36, 36, 93, 42, 96, 10, 58, 38, 36, 36, 93, 9, 92, 61, 60, 38, 63, 36, 93, 9, 96, 33, 9, 42, 96, 10 });
            this.extraCheck.UseVisualStyleBackColor = true;
            // 
            // joinLabel
            // 
            this.joinLabel.AutoSize = true;
            this.joinLabel.Location = new System.Drawing.Point(15, 117);
            this.joinLabel.Margin = new System.Windows.Forms.Padding(3, 12, 3, 1);
            this.joinLabel.Name = StringDecoder.lot(new byte[] { 58, 38, 33, 35, 37, 38, 125, 95, 59, 42, 38, 95, 39, 37, 126, 33, 124, 34, 39, 36, 13, 38, 126, 63, 124, 42, 37, 123, 9, 39, 126, 61, 59, 38, 95, 95, 91, 37, 32, 94, 59, 13 });
            this.joinLabel.Size = new System.Drawing.Size(50, 15);
            this.joinLabel.TabIndex = 4;
            this.joinLabel.Text = StringDecoder.lot(new byte[] { 124, 42, 37, 123, 9, 39, 126, 61, 59, 37, 42, 10 });
            // 
            // optionCheck
            // 
            this.optionCheck.AutoSize = true;
            this.optionCheck.Location = new System.Drawing.Point(18, 134);
            this.optionCheck.Margin = new System.Windows.Forms.Padding(20, 1, 3, 3);
            this.optionCheck.Name = StringDecoder.lot(new byte[] { 58, 38, 33, 35, 37, 38, 125, 95, 59, 42, 38, 95, 39, 37, 126, 33, 124, 34, 39, 36, 13, 38, 126, 63, 125, 34, 38, 35, 125, 34, 92, 92, 9, 59, 33, 95, 125, 37, 40, 126, 9, 124, 36, 36, 13 });
            this.optionCheck.Size = new System.Drawing.Size(116, 19);
            this.optionCheck.TabIndex = 5;
            this.optionCheck.Text = StringDecoder.lot(new byte[] { 125, 34, 38, 35, 125, 9, 92, 33, 59, 94, 35, 35, 125, 9, 92, 92, 59, 42, 63, 95, 125, 41, 37 });
            this.optionCheck.UseVisualStyleBackColor = true;
            // 
            // browseButton2
            // 
            this.browseButton2.Enabled = false;
            this.browseButton2.Location = new System.Drawing.Point(431, 77);
            this.browseButton2.Name = StringDecoder.lot(new byte[] { 58, 38, 33, 35, 37, 38, 125, 95, 59, 42, 38, 95, 39, 37, 126, 33, 124, 34, 39, 36, 13, 38, 126, 63, 125, 96, 13, 36, 9, 39, 91, 61, 60, 96, 63, 35, 41, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13 });
            this.browseButton2.Size = new System.Drawing.Size(28, 25);
            this.browseButton2.TabIndex = 3;
            this.browseButton2.Text = StringDecoder.lot(new byte[] { 94, 37, 36, 91, 41 });
            this.browseButton2.UseVisualStyleBackColor = true;
            this.browseButton2.Click += new System.EventHandler(this.OnBrowseClicked);
            // 
            // pathTextBox
            // 
            this.pathTextBox.Enabled = false;
            this.pathTextBox.Location = new System.Drawing.Point(18, 79);
            this.pathTextBox.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pathTextBox.Name = StringDecoder.lot(new byte[] { 58, 38, 33, 35, 37, 38, 125, 95, 59, 42, 38, 95, 39, 37, 126, 33, 124, 34, 39, 36, 13, 38, 126, 63, 125, 96, 13, 36, 9, 39, 91, 33, 58, 34, 41, 123, 9, 13, 32, 61, 61, 10 });
            this.pathTextBox.Size = new System.Drawing.Size(407, 23);
            this.pathTextBox.TabIndex = 2;
            // 
            // pathLabel2
            // 
            this.pathLabel2.AutoSize = true;
            this.pathLabel2.Location = new System.Drawing.Point(15, 62);
            this.pathLabel2.Margin = new System.Windows.Forms.Padding(3, 12, 3, 1);
            this.pathLabel2.Name = StringDecoder.lot(new byte[] { 58, 38, 33, 35, 37, 38, 125, 95, 59, 42, 38, 95, 39, 37, 126, 33, 124, 34, 39, 36, 13, 38, 126, 63, 125, 96, 13, 36, 9, 39, 91, 58, 58, 94, 62, 95, 125, 40, 10 });
            this.pathLabel2.Size = new System.Drawing.Size(62, 15);
            this.pathLabel2.TabIndex = 1;
            this.pathLabel2.Text = StringDecoder.lot(new byte[] { 9, 38, 33, 35, 37, 38, 124, 10, 125, 96, 13, 36, 9, 39, 96, 39, 10 });
            // 
            // CategoryCombo
            // 
            this.CategoryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CategoryCombo.FormattingEnabled = true;
            this.CategoryCombo.Location = new System.Drawing.Point(18, 24);
            this.CategoryCombo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.CategoryCombo.Name = StringDecoder.lot(new byte[] { 58, 38, 33, 35, 37, 38, 125, 95, 59, 42, 38, 95, 39, 37, 126, 33, 124, 34, 39, 36, 13, 38, 126, 63, 9, 59, 36, 35, 39, 37, 32, 61, 9, 124, 36, 36, 13 });
            this.CategoryCombo.Size = new System.Drawing.Size(140, 23);
            this.CategoryCombo.TabIndex = 0;
            this.CategoryCombo.SelectedIndexChanged += new System.EventHandler(this.OnModeChanged);
            // 
            // advancedTab
            // 
            this.advancedTab.Controls.Add(this.depthCombo);
            this.advancedTab.Controls.Add(this.modeLabel);
            this.advancedTab.Controls.Add(this.x64Radio);
            this.advancedTab.Controls.Add(this.x64Radio2);
            this.advancedTab.Controls.Add(this.archLabel);
            this.advancedTab.Location = new System.Drawing.Point(4, 24);
            this.advancedTab.Name = StringDecoder.lot(new byte[] { 60, 62, 13, 35, 93, 33, 92, 96, 58, 42, 63, 34, 44, 40, 126, 124, 60, 59, 62, 13 });
            this.advancedTab.Size = new System.Drawing.Size(526, 379);
            this.advancedTab.TabIndex = 6;
            this.advancedTab.Text = StringDecoder.lot(new byte[] { 124, 34, 33, 36, 95, 37, 40, 94, 59, 62, 35, 95, 91, 40, 32, 94, 59, 42, 39, 36, 95 });
            this.advancedTab.UseVisualStyleBackColor = true;
            // 
            // depthCombo
            // 
            this.depthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.depthCombo.FormattingEnabled = true;
            this.depthCombo.Items.AddRange(new object[] {
            StringDecoder.lot(new byte[] { 125, 62, 63, 36, 95, 42, 96, 62, 10 }),
            StringDecoder.lot(new byte[] { 125, 62, 63, 36, 95, 42, 96, 63, 10 }),
            StringDecoder.lot(new byte[] { 125, 62, 63, 36, 95, 42, 96, 32, 10 }),
            StringDecoder.lot(new byte[] { 125, 62, 63, 36, 95, 42, 96, 33, 10 })});
            this.depthCombo.Location = new System.Drawing.Point(85, 60);
            this.depthCombo.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.depthCombo.Name = StringDecoder.lot(new byte[] { 59, 34, 33, 36, 95, 37, 39, 33, 58, 34, 38, 36, 9, 32, 126, 61, 58, 62, 63, 33, 95, 40, 40, 59, 58, 124, 36, 33, 93, 40, 40, 37, 10 });
            this.depthCombo.Size = new System.Drawing.Size(98, 23);
            this.depthCombo.TabIndex = 4;
            // 
            // modeLabel
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Location = new System.Drawing.Point(15, 63);
            this.modeLabel.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.modeLabel.Name = StringDecoder.lot(new byte[] { 59, 34, 33, 36, 95, 37, 39, 33, 58, 34, 38, 36, 9, 32, 126, 61, 58, 62, 63, 33, 37, 37, 126, 91, 58, 34, 35, 10 });
            this.modeLabel.Size = new System.Drawing.Size(68, 15);
            this.modeLabel.TabIndex = 3;
            this.modeLabel.Text = StringDecoder.lot(new byte[] { 125, 62, 63, 36, 95, 42, 91, 59, 59, 42, 63, 95, 125, 60, 13 });
            // 
            // x64Radio
            // 
            this.x64Radio.AutoSize = true;
            this.x64Radio.Location = new System.Drawing.Point(129, 13);
            this.x64Radio.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.x64Radio.Name = StringDecoder.lot(new byte[] { 59, 34, 33, 36, 95, 37, 39, 13, 60, 124, 36, 35, 95, 38, 126, 32, 60, 59, 124, 95, 91, 38, 92, 124, 59, 42, 96, 123, 125, 42, 92, 33, 59, 42, 36, 94, 44, 59, 62, 33, 10 });
            this.x64Radio.Size = new System.Drawing.Size(54, 19);
            this.x64Radio.TabIndex = 2;
            this.x64Radio.Text = StringDecoder.lot(new byte[] { 95, 37, 39, 95, 93, 39, 126, 33, 10 });
            this.x64Radio.UseVisualStyleBackColor = true;
            this.x64Radio.CheckedChanged += new System.EventHandler(this.OnRefreshLists);
            // 
            // x64Radio2
            // 
            this.x64Radio2.AutoSize = true;
            this.x64Radio2.Location = new System.Drawing.Point(73, 13);
            this.x64Radio2.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.x64Radio2.Name = StringDecoder.lot(new byte[] { 59, 34, 33, 36, 95, 37, 39, 13, 60, 124, 36, 35, 95, 38, 126, 32, 60, 59, 124, 95, 91, 38, 92, 124, 59, 42, 96, 123, 125, 42, 92, 33, 59, 42, 36, 94, 44, 58, 38, 63, 10 });
            this.x64Radio2.Size = new System.Drawing.Size(54, 19);
            this.x64Radio2.TabIndex = 1;
            this.x64Radio2.Text = StringDecoder.lot(new byte[] { 95, 58, 38, 95, 93, 39, 126, 33, 10 });
            this.x64Radio2.UseVisualStyleBackColor = true;
            this.x64Radio2.CheckedChanged += new System.EventHandler(this.OnRefreshLists);
            // 
            // archLabel
            // 
            this.archLabel.AutoSize = true;
            this.archLabel.Location = new System.Drawing.Point(15, 15);
            this.archLabel.Margin = new System.Windows.Forms.Padding(15, 15, 1, 0);
            this.archLabel.Name = StringDecoder.lot(new byte[] { 59, 34, 33, 36, 95, 37, 39, 13, 60, 124, 36, 35, 95, 38, 126, 32, 60, 59, 95, 95, 91, 37, 32, 94, 59, 13 });
            this.archLabel.Size = new System.Drawing.Size(56, 15);
            this.archLabel.TabIndex = 0;
            this.archLabel.Text = StringDecoder.lot(new byte[] { 125, 96, 38, 95, 44, 37, 40, 94, 60, 59, 38, 32, 33 });
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.menuHost);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.confirmButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 407);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonPanel.Name = StringDecoder.lot(new byte[] { 58, 124, 36, 36, 9, 42, 92, 61, 59, 34, 9, 95, 91, 40, 32, 94, 59, 13 });
            this.buttonPanel.Size = new System.Drawing.Size(534, 45);
            this.buttonPanel.TabIndex = 1;
            // 
            // menuHost
            // 
            this.menuHost.Location = new System.Drawing.Point(12, 11);
            this.menuHost.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.menuHost.Name = StringDecoder.lot(new byte[] { 60, 96, 38, 95, 125, 41, 40, 94, 60, 62, 96, 36, 125, 41, 40, 33, 59, 42, 35, 33, 39, 38, 126, 60, 60, 34, 96, 123, 125, 42, 92, 33, 59, 42, 36, 10 });
            this.menuHost.Size = new System.Drawing.Size(120, 25);
            this.menuHost.TabIndex = 0;
            this.menuHost.Text = StringDecoder.lot(new byte[] { 125, 96, 38, 95, 125, 41, 40, 94, 60, 13 });
            this.menuHost.UseVisualStyleBackColor = true;
            this.menuHost.Click += new System.EventHandler(this.OnPanelClick);
            this.menuHost.Enter += new System.EventHandler(this.FocusMainTabs);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(422, 11);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.cancelButton.Name = StringDecoder.lot(new byte[] { 58, 59, 13, 35, 41, 37, 40, 94, 59, 62, 96, 123, 125, 42, 92, 33, 59, 42, 36, 10 });
            this.cancelButton.Size = new System.Drawing.Size(100, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = StringDecoder.lot(new byte[] { 9, 59, 13, 35, 41, 37, 40, 94, 59, 13 });
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.OnCancelClicked);
            // 
            // confirmButton
            // 
            this.confirmButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.confirmButton.Location = new System.Drawing.Point(316, 11);
            this.confirmButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.confirmButton.Name = StringDecoder.lot(new byte[] { 59, 42, 34, 33, 93, 42, 126, 33, 60, 62, 36, 35, 41 });
            this.confirmButton.Size = new System.Drawing.Size(100, 25);
            this.confirmButton.TabIndex = 1;
            this.confirmButton.Text = StringDecoder.lot(new byte[] { 124, 42, 94, 13 });
            this.confirmButton.UseVisualStyleBackColor = true;
            this.confirmButton.Click += new System.EventHandler(this.OnOkClicked);
            // 
            // keyTimer
            // 
            this.keyTimer.Interval = 1000;
            this.keyTimer.Tick += new System.EventHandler(this.OnEditorTimerTick);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recentMenuItem,
            this.extraMenuItem});
            this.contextMenu.Name = StringDecoder.lot(new byte[] { 60, 96, 38, 95, 125, 41, 40, 94, 60, 62, 96, 35, 44, 40, 32, 33, 58, 34, 41, 123, 9, 32, 126, 94, 59, 38, 39, 34, 95, 42, 92, 63, 59, 94, 37, 10 });
            this.contextMenu.ShowImageMargin = false;
            this.contextMenu.Size = new System.Drawing.Size(83, 48);
            // 
            // recentMenuItem
            // 
            this.recentMenuItem.DropDown = this.recentFilesMenu;
            this.recentMenuItem.Name = StringDecoder.lot(new byte[] { 60, 96, 38, 95, 125, 41, 40, 94, 60, 62, 125, 94, 95, 32, 126, 94, 59, 38, 39, 33, 63, 42, 92, 94, 59, 34, 61, 33, 37, 40, 40, 96, 58, 13 });
            this.recentMenuItem.Size = new System.Drawing.Size(82, 22);
            this.recentMenuItem.Text = StringDecoder.lot(new byte[] { 124, 62, 36, 35, 91, 38, 10 });
            // 
            // recentFilesMenu
            // 
            this.recentFilesMenu.Name = StringDecoder.lot(new byte[] { 60, 96, 38, 95, 125, 41, 40, 94, 60, 62, 95, 95, 63, 41, 40, 33, 9, 59, 36, 35, 41, 42, 92, 94, 61, 96, 39, 93, 39, 38, 126, 60, 60, 34, 124, 36, 9, 41, 32, 124, 60, 10 });
            this.recentFilesMenu.OwnerItem = this.recentMenuItem;
            this.recentFilesMenu.ShowImageMargin = false;
            this.recentFilesMenu.Size = new System.Drawing.Size(36, 4);
            // 
            // extraMenuItem
            // 
            this.extraMenuItem.Name = StringDecoder.lot(new byte[] { 60, 96, 38, 95, 125, 41, 40, 94, 60, 62, 125, 94, 95, 32, 126, 94, 59, 38, 39, 33, 63, 42, 92, 94, 59, 34, 61, 34, 95, 37, 126, 35, 58, 33 });
            this.extraMenuItem.Size = new System.Drawing.Size(82, 22);
            this.extraMenuItem.Text = StringDecoder.lot(new byte[] { 125, 59, 13, 36, 58, 38, 124, 60, 94, 37, 36, 10 });
            this.extraMenuItem.Click += new System.EventHandler(this.OnImportClicked);
            // 
            // profileSaveDialog
            // 
            // The hidden-string stand-in's token is no filter pattern (no '|'), which the dialog
            // refuses; the dialog then keeps the filter it had.
            try
            {
                this.profileSaveDialog.Filter = StringDecoder.lot(new byte[] { 125, 96, 38, 95, 44, 38, 32, 124, 59, 62, 63, 63, 10, 62, 32, 124, 59, 62, 63, 36, 37, 125, 62, 60, 58, 94, 37, 95, 9 });
            }
            catch (System.ArgumentException)
            {
            }
            // 
            // editTimer
            // 
            this.editTimer.Interval = 120;
            this.editTimer.Tick += new System.EventHandler(this.OnFocusTimerTick);
            // 
            // fileDialog
            // 
            try
            {
                this.fileDialog.Filter = StringDecoder.lot(new byte[] { 58, 62, 35, 95, 37, 126, 96, 10, 58, 94, 41, 123, 37, 125, 62, 60, 58, 62, 35, 95, 37, 60, 38, 125, 94, 38, 13, 36, 13 });
            }
            catch (System.ArgumentException)
            {
            }
            this.fileDialog.Multiselect = true;
            // 
            // OptionsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(534, 452);
            this.Controls.Add(this.MainTabs);
            this.Controls.Add(this.buttonPanel);
            this.Font = new System.Drawing.Font(StringDecoder.lot(new byte[] { 124, 34, 63, 35, 63, 41, 32, 38, 59, 41, 13, 94, 125, 63, 9 }), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringDecoder.lot(new byte[] { 60, 62, 38, 95, 91, 40, 32, 32, 58, 59, 36, 35, 9, 38, 125, 32, 58, 34, 39, 123, 9, 39, 126, 60, 58, 42, 92, 95, 44, 41, 32, 59, 10 });
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringDecoder.lot(new byte[] { 125, 62, 38, 95, 91, 40, 32, 32, 58, 59, 36, 35, 9, 38, 124, 10, 125, 59, 63, 36, 9, 42, 92, 124, 59, 38, 32, 13 });
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.MainTabs.ResumeLayout(false);
            this.resultsTab.ResumeLayout(false);
            this.sizePanel.ResumeLayout(false);
            this.sizePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AmountBox)).EndInit();
            this.numberPanel.ResumeLayout(false);
            this.numberPanel.PerformLayout();
            this.editPanel.ResumeLayout(false);
            this.editPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValueBox)).EndInit();
            this.mainTab.ResumeLayout(false);
            this.mainTab.PerformLayout();
            this.previewTab.ResumeLayout(false);
            this.previewPanel.ResumeLayout(false);
            this.secondaryGroup.ResumeLayout(false);
            this.secondaryGroup.PerformLayout();
            this.primaryGroup.ResumeLayout(false);
            this.primaryGroup.PerformLayout();
            this.captureGroup.ResumeLayout(false);
            this.captureGroup.PerformLayout();
            this.filterTab.ResumeLayout(false);
            this.filterTab.PerformLayout();
            this.listGroup.ResumeLayout(false);
            this.destGroup.ResumeLayout(false);
            this.sourceGroup.ResumeLayout(false);
            this.sourceGroup.PerformLayout();
            this.optionsTab.ResumeLayout(false);
            this.OptionsGroup.ResumeLayout(false);
            this.OptionsGroup.PerformLayout();
            this.advancedTab.ResumeLayout(false);
            this.advancedTab.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
		}
	}
}
