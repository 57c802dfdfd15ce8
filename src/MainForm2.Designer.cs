namespace App
{
  public partial class MainForm2 : System.Windows.Forms.Form
  {
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.Windows.Forms.Panel leftListSpacer, rightListSpacer;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
      SeekLeftSpacer = new System.Windows.Forms.Panel();
      SeekRightSpacer = new System.Windows.Forms.Panel();
      RootSplit = new System.Windows.Forms.SplitContainer();
      VolumePanel = new System.Windows.Forms.Panel();
      VolumeTrackBar = new System.Windows.Forms.TrackBar();
      MainSplit = new System.Windows.Forms.SplitContainer();
      SearchBox = new PreviewHost();
      ThirdGroup = new ActionButton();
      DetailList = new DetailListView();
      FrameList = new System.Windows.Forms.ListView();
      FourthGroup = new ActionButton();
      SeekPanel = new System.Windows.Forms.Panel();
      SeekBar = new System.Windows.Forms.PictureBox();
      SeekRightButton = new System.Windows.Forms.Button();
      SeekLeftButton = new System.Windows.Forms.Button();
      ToolbarPanel = new System.Windows.Forms.Panel();
      ToolbarFiller = new System.Windows.Forms.Panel();
      ToolbarButtons = new System.Windows.Forms.Panel();
      UpButton = new System.Windows.Forms.Button();
      ModeRadio = new System.Windows.Forms.RadioButton();
      ToolbarSeparator8 = new System.Windows.Forms.Panel();
      LastToolButton = new System.Windows.Forms.Button();
      ToolbarSeparator7 = new System.Windows.Forms.Panel();
      DownButton = new System.Windows.Forms.Button();
      ToolbarSeparator6 = new System.Windows.Forms.Panel();
      ActionButtonOne = new System.Windows.Forms.Button();
      ToolbarSeparator5 = new System.Windows.Forms.Panel();
      ThirdButton = new System.Windows.Forms.Button();
      FourthButton = new System.Windows.Forms.Button();
      ToolbarSeparator4 = new System.Windows.Forms.Panel();
      OptionThree = new System.Windows.Forms.RadioButton();
      OptionFour = new System.Windows.Forms.RadioButton();
      ToolbarSeparator3 = new System.Windows.Forms.Panel();
      SecondGroup = new ActionButton();
      OptionTwo = new System.Windows.Forms.RadioButton();
      OptionOne = new System.Windows.Forms.RadioButton();
      ToolbarSeparator2 = new System.Windows.Forms.Panel();
      FirstGroup = new ActionButton();
      AltRadio = new System.Windows.Forms.RadioButton();
      PrimaryRadio = new System.Windows.Forms.RadioButton();
      ToolbarSeparator1 = new System.Windows.Forms.Panel();
      SecondButton = new System.Windows.Forms.Button();
      FirstButton = new System.Windows.Forms.Button();
      SidePanel = new System.Windows.Forms.Panel();
      SideList = new DetailListView();
      SideColumn = new System.Windows.Forms.ColumnHeader();
      SideButtonPanel = new System.Windows.Forms.Panel();
      ActionButtonSix = new System.Windows.Forms.Button();
      ActionButtonSeven = new System.Windows.Forms.Button();
      SideSeparator3 = new System.Windows.Forms.Panel();
      ExtraButtonOne = new System.Windows.Forms.Button();
      ExtraButtonTwo = new System.Windows.Forms.Button();
      SideSeparator2 = new System.Windows.Forms.Panel();
      ActionButtonFour = new System.Windows.Forms.Button();
      ActionButtonThree = new System.Windows.Forms.Button();
      ActionButtonTwo = new System.Windows.Forms.Button();
      SideSeparator1 = new System.Windows.Forms.Panel();
      SideButtonTwo = new System.Windows.Forms.Button();
      SideButtonOne = new System.Windows.Forms.Button();
      SettingsPanel = new System.Windows.Forms.Panel();
      SettingsButtonOne = new System.Windows.Forms.Button();
      SettingsButtonTwo = new System.Windows.Forms.Button();
      SettingsCheckOne = new System.Windows.Forms.CheckBox();
      SettingsCheckTwo = new System.Windows.Forms.CheckBox();
      SettingsCheckThree = new System.Windows.Forms.CheckBox();
      SettingsComboOne = new System.Windows.Forms.ComboBox();
      SettingsComboTwo = new System.Windows.Forms.ComboBox();
      SettingsComboThree = new System.Windows.Forms.ComboBox();
      SettingsNumberOne = new System.Windows.Forms.NumericUpDown();
      SettingsNumberTwo = new System.Windows.Forms.NumericUpDown();
      SettingsNumberThree = new System.Windows.Forms.NumericUpDown();
      SettingsComboFour = new System.Windows.Forms.ComboBox();
      PrimaryMenu = new System.Windows.Forms.ContextMenuStrip(components);
      AutoStartItem = new System.Windows.Forms.ToolStripMenuItem();
      PrimaryMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
      Step1Item = new System.Windows.Forms.ToolStripMenuItem();
      Step4Item = new System.Windows.Forms.ToolStripMenuItem();
      Step8Item = new System.Windows.Forms.ToolStripMenuItem();
      Step12Item = new System.Windows.Forms.ToolStripMenuItem();
      Step16Item = new System.Windows.Forms.ToolStripMenuItem();
      Step24Item = new System.Windows.Forms.ToolStripMenuItem();
      Step32Item = new System.Windows.Forms.ToolStripMenuItem();
      refreshTimer = new System.Windows.Forms.Timer(components);
      scanWorker = new System.ComponentModel.BackgroundWorker();
      SecondaryWorker = new System.ComponentModel.BackgroundWorker();
      SecondaryMenu = new System.Windows.Forms.ContextMenuStrip(components);
      Minutes1Item = new System.Windows.Forms.ToolStripMenuItem();
      Minutes2Item = new System.Windows.Forms.ToolStripMenuItem();
      Minutes5Item = new System.Windows.Forms.ToolStripMenuItem();
      Minutes10Item = new System.Windows.Forms.ToolStripMenuItem();
      Minutes15Item = new System.Windows.Forms.ToolStripMenuItem();
      Minutes30Item = new System.Windows.Forms.ToolStripMenuItem();
      Minutes60Item = new System.Windows.Forms.ToolStripMenuItem();
      ThirdWorker = new System.ComponentModel.BackgroundWorker();
      infoToolTip = new System.Windows.Forms.ToolTip(components);
      auxWorker = new System.ComponentModel.BackgroundWorker();
      balloonToolTip = new System.Windows.Forms.ToolTip(components);
      fourthWorker = new System.ComponentModel.BackgroundWorker();
      pollTimer = new System.Windows.Forms.Timer(components);
      hintToolTip = new System.Windows.Forms.ToolTip(components);
      fifthWorker = new System.ComponentModel.BackgroundWorker();
      sixthWorker = new System.ComponentModel.BackgroundWorker();
      slowTimer = new System.Windows.Forms.Timer(components);
      openDialog = new System.Windows.Forms.OpenFileDialog();
      saveDialog = new System.Windows.Forms.SaveFileDialog();
      leftListSpacer = new System.Windows.Forms.Panel();
      rightListSpacer = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(RootSplit)).BeginInit();
      RootSplit.Panel1.SuspendLayout();
      RootSplit.Panel2.SuspendLayout();
      RootSplit.SuspendLayout();
      VolumePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(VolumeTrackBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(MainSplit)).BeginInit();
      MainSplit.Panel1.SuspendLayout();
      MainSplit.Panel2.SuspendLayout();
      MainSplit.SuspendLayout();
      SeekPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(SeekBar)).BeginInit();
      ToolbarPanel.SuspendLayout();
      ToolbarButtons.SuspendLayout();
      SidePanel.SuspendLayout();
      SideButtonPanel.SuspendLayout();
      SettingsPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(SettingsNumberOne)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(SettingsNumberTwo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(SettingsNumberThree)).BeginInit();
      PrimaryMenu.SuspendLayout();
      SecondaryMenu.SuspendLayout();
      this.SuspendLayout();
      // leftListSpacer
      leftListSpacer.Dock = System.Windows.Forms.DockStyle.Left;
      leftListSpacer.Location = new System.Drawing.Point(19, 0);
      leftListSpacer.Name = ByteText.lot(new byte[] { 60, 62, 33, 123, 125, 40, 125, 13, 58, 94, 36, 95, 125, 40, 91, 46, 124, 13 });
      leftListSpacer.Size = new System.Drawing.Size(2, 25);
      leftListSpacer.TabIndex = 1;
      // rightListSpacer
      rightListSpacer.Dock = System.Windows.Forms.DockStyle.Right;
      rightListSpacer.Location = new System.Drawing.Point(653, 0);
      rightListSpacer.Name = ByteText.lot(new byte[] { 60, 62, 33, 123, 125, 40, 125, 13, 58, 94, 36, 95, 125, 40, 91, 46, 125, 9 });
      rightListSpacer.Size = new System.Drawing.Size(2, 25);
      rightListSpacer.TabIndex = 4;
      // SeekLeftSpacer
      SeekLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
      SeekLeftSpacer.Location = new System.Drawing.Point(19, 3);
      SeekLeftSpacer.Name = ByteText.lot(new byte[] { 60, 59, 63, 35, 125, 39, 39, 13, 58, 94, 36, 95, 125, 40, 91, 46, 124, 13 });
      SeekLeftSpacer.Size = new System.Drawing.Size(2, 22);
      SeekLeftSpacer.TabIndex = 1;
      // SeekRightSpacer
      SeekRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
      SeekRightSpacer.Location = new System.Drawing.Point(653, 3);
      SeekRightSpacer.Name = ByteText.lot(new byte[] { 60, 59, 63, 35, 125, 39, 39, 13, 58, 94, 36, 95, 125, 40, 91, 46, 125, 9 });
      SeekRightSpacer.Size = new System.Drawing.Size(2, 22);
      SeekRightSpacer.TabIndex = 3;
      // RootSplit
      RootSplit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      RootSplit.Dock = System.Windows.Forms.DockStyle.Fill;
      RootSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      RootSplit.IsSplitterFixed = true;
      RootSplit.Location = new System.Drawing.Point(0, 0);
      RootSplit.Name = ByteText.lot(new byte[] { 60, 59, 37, 95, 37, 39, 126, 33, 9, 59, 36, 35, 41, 42, 92, 96, 59, 94, 36, 95, 125, 41, 62, 62, 10 });
      // RootSplit.Panel1
      RootSplit.Panel1.Controls.Add(VolumePanel);
      RootSplit.Panel1.Controls.Add(MainSplit);
      RootSplit.Panel1.Controls.Add(SeekPanel);
      RootSplit.Panel1.Controls.Add(ToolbarPanel);
      // RootSplit.Panel2
      RootSplit.Panel2.Controls.Add(SidePanel);
      RootSplit.Panel2.Controls.Add(SettingsPanel);
      RootSplit.Size = new System.Drawing.Size(704, 462);
      RootSplit.SplitterDistance = 678;
      RootSplit.SplitterWidth = 1;
      RootSplit.TabIndex = 0;
      // VolumePanel
      VolumePanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      VolumePanel.BackColor = System.Drawing.SystemColors.Control;
      VolumePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      VolumePanel.Controls.Add(VolumeTrackBar);
      VolumePanel.Location = new System.Drawing.Point(16, 0);
      VolumePanel.Name = ByteText.lot(new byte[] { 60, 38, 36, 35, 37, 33, 92, 96, 59, 38, 63, 35, 37 });
      VolumePanel.Size = new System.Drawing.Size(46, 102);
      VolumePanel.TabIndex = 0;
      VolumePanel.Visible = false;
      // VolumeTrackBar
      VolumeTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      VolumeTrackBar.LargeChange = 10;
      VolumeTrackBar.Location = new System.Drawing.Point(0, 0);
      VolumeTrackBar.Maximum = 100;
      VolumeTrackBar.Name = ByteText.lot(new byte[] { 60, 38, 36, 35, 37, 34, 92, 63, 58, 94, 62, 35, 35, 13, 32, 96, 60, 9 });
      VolumeTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
      VolumeTrackBar.Size = new System.Drawing.Size(42, 98);
      VolumeTrackBar.TabIndex = 0;
      VolumeTrackBar.TickFrequency = 20;
      VolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
      VolumeTrackBar.Scroll += OnVolumeScroll;
      VolumeTrackBar.Enter += OnPanelEnter;
      // MainSplit
      MainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
      MainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      MainSplit.IsSplitterFixed = true;
      MainSplit.Location = new System.Drawing.Point(0, 0);
      MainSplit.Name = ByteText.lot(new byte[] { 59, 34, 40, 94, 9, 39, 92, 34, 59, 34, 124, 36, 10, 40, 92, 124, 60, 62, 96, 35, 44, 40, 32, 33, 58, 94, 33, 35, 41, 38, 126, 63, 10 });
      MainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // MainSplit.Panel1
      MainSplit.Panel1.BackColor = System.Drawing.Color.Black;
      MainSplit.Panel1.Controls.Add(SearchBox);
      // MainSplit.Panel2
      MainSplit.Panel2.Controls.Add(DetailList);
      MainSplit.Panel2.Controls.Add(FrameList);
      MainSplit.Panel2.Controls.Add(rightListSpacer);
      MainSplit.Panel2.Controls.Add(ThirdGroup);
      MainSplit.Panel2.Controls.Add(leftListSpacer);
      MainSplit.Panel2.Controls.Add(FourthGroup);
      MainSplit.Panel2.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
      MainSplit.Size = new System.Drawing.Size(674, 408);
      MainSplit.SplitterDistance = 380;
      MainSplit.SplitterWidth = 3;
      MainSplit.TabIndex = 0;
      // SearchBox
      SearchBox.BackColor = System.Drawing.Color.Black;
      SearchBox.Location = new System.Drawing.Point(0, 0);
      SearchBox.Margin = new System.Windows.Forms.Padding(3, 451, 3, 451);
      SearchBox.Name = ByteText.lot(new byte[] { 60, 59, 62, 36, 93, 38, 126, 94, 59, 38, 9, 95, 91, 40, 32, 94, 59, 13 });
      SearchBox.Size = new System.Drawing.Size(0, 0);
      SearchBox.TabIndex = 0;
      SearchBox.Paint += OnPreviewPaint;
      // ThirdGroup
      ThirdGroup.Dock = System.Windows.Forms.DockStyle.Right;
      ThirdGroup.Location = new System.Drawing.Point(655, 0);
      ThirdGroup.Name = ByteText.lot(new byte[] { 60, 62, 33, 123, 125, 40, 125, 95, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
      ThirdGroup.Size = new System.Drawing.Size(17, 25);
      ThirdGroup.TabIndex = 7;
      ThirdGroup.UseVisualStyleBackColor = true;
      ThirdGroup.Click += OnGroupButtonClick;
      ThirdGroup.Enter += OnPanelEnter;
      // DetailList
      DetailList.Alignment = System.Windows.Forms.ListViewAlignment.Left;
      DetailList.Dock = System.Windows.Forms.DockStyle.Fill;
      DetailList.HideSelection = false;
      DetailList.Location = new System.Drawing.Point(21, 0);
      DetailList.MultiSelect = false;
      DetailList.Name = ByteText.lot(new byte[] { 59, 59, 63, 36, 63, 62, 32, 63, 58, 94, 35, 35, 125, 32, 92, 124, 60, 59, 39, 94, 58, 39, 126, 94, 60, 41 });
      DetailList.Size = new System.Drawing.Size(632, 25);
      DetailList.TabIndex = 3;
      DetailList.UseCompatibleStateImageBehavior = false;
      DetailList.Visible = false;
      DetailList.RetrieveVirtualItem += OnDetailRetrieveItem;
      DetailList.Click += OnDetailListClick;
      // FrameList
      FrameList.Alignment = System.Windows.Forms.ListViewAlignment.Left;
      FrameList.Dock = System.Windows.Forms.DockStyle.Fill;
      FrameList.HideSelection = false;
      FrameList.Location = new System.Drawing.Point(21, 0);
      FrameList.MultiSelect = false;
      FrameList.Name = ByteText.lot(new byte[] { 60, 62, 33, 123, 125, 40, 125, 58, 59, 94, 38, 36, 9, 34, 32, 124, 58, 34, 40, 13 });
      FrameList.Size = new System.Drawing.Size(632, 25);
      FrameList.TabIndex = 2;
      FrameList.UseCompatibleStateImageBehavior = false;
      FrameList.RetrieveVirtualItem += OnFrameRetrieveItem;
      FrameList.Click += OnFrameListClick;
      // FourthGroup
      FourthGroup.Dock = System.Windows.Forms.DockStyle.Left;
      FourthGroup.Location = new System.Drawing.Point(2, 0);
      FourthGroup.Name = ByteText.lot(new byte[] { 60, 62, 33, 123, 125, 40, 125, 91, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
      FourthGroup.Size = new System.Drawing.Size(17, 25);
      FourthGroup.TabIndex = 6;
      FourthGroup.UseVisualStyleBackColor = true;
      FourthGroup.Click += OnGroupButtonClick;
      FourthGroup.Enter += OnPanelEnter;
      // SeekPanel
      SeekPanel.Controls.Add(SeekBar);
      SeekPanel.Controls.Add(SeekRightSpacer);
      SeekPanel.Controls.Add(SeekLeftSpacer);
      SeekPanel.Controls.Add(SeekRightButton);
      SeekPanel.Controls.Add(SeekLeftButton);
      SeekPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      SeekPanel.Location = new System.Drawing.Point(0, 408);
      SeekPanel.Name = ByteText.lot(new byte[] { 60, 59, 63, 35, 125, 39, 39, 13, 58, 94, 36, 95, 125, 40, 10 });
      SeekPanel.Padding = new System.Windows.Forms.Padding(2, 3, 2, 0);
      SeekPanel.Size = new System.Drawing.Size(674, 25);
      SeekPanel.TabIndex = 1;
      // SeekBar
      SeekBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      SeekBar.Dock = System.Windows.Forms.DockStyle.Fill;
      SeekBar.Location = new System.Drawing.Point(21, 3);
      SeekBar.Margin = new System.Windows.Forms.Padding(0);
      SeekBar.Name = ByteText.lot(new byte[] { 60, 59, 63, 35, 125, 39, 39, 13, 59, 94, 62, 36, 9, 42, 126, 63, 58, 34, 96, 95, 44, 44, 10 });
      SeekBar.Size = new System.Drawing.Size(632, 22);
      SeekBar.TabIndex = 0;
      SeekBar.TabStop = false;
      SeekBar.Paint += OnSeekBarPaint;
      SeekBar.MouseLeave += OnSeekBarMouseLeave;
      SeekBar.MouseUp += OnSeekBarMouseUp;
      // SeekRightButton
      SeekRightButton.Dock = System.Windows.Forms.DockStyle.Right;
      SeekRightButton.Location = new System.Drawing.Point(655, 3);
      SeekRightButton.Name = ByteText.lot(new byte[] { 60, 59, 63, 35, 125, 39, 39, 39, 59, 42, 36, 35, 39, 33, 91, 91, 60, 34, 39, 123, 9, 40, 40, 60, 10 });
      SeekRightButton.Size = new System.Drawing.Size(17, 22);
      SeekRightButton.TabIndex = 4;
      SeekRightButton.UseVisualStyleBackColor = true;
      SeekRightButton.Click += OnSeekButtonClick;
      SeekRightButton.Paint += DrawButtonSymbol;
      SeekRightButton.Enter += OnPanelEnter;
      // SeekLeftButton
      SeekLeftButton.Dock = System.Windows.Forms.DockStyle.Left;
      SeekLeftButton.Location = new System.Drawing.Point(2, 3);
      SeekLeftButton.Name = ByteText.lot(new byte[] { 60, 59, 63, 35, 125, 39, 39, 39, 59, 42, 36, 35, 39, 32, 125, 91, 60, 34, 39, 123, 9, 40, 40, 60, 10 });
      SeekLeftButton.Size = new System.Drawing.Size(17, 22);
      SeekLeftButton.TabIndex = 0;
      SeekLeftButton.UseVisualStyleBackColor = true;
      SeekLeftButton.Click += OnSeekButtonClick;
      SeekLeftButton.Paint += DrawButtonSymbol;
      SeekLeftButton.Enter += OnPanelEnter;
      // ToolbarPanel
      ToolbarPanel.Controls.Add(ToolbarFiller);
      ToolbarPanel.Controls.Add(ToolbarButtons);
      ToolbarPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      ToolbarPanel.Location = new System.Drawing.Point(0, 433);
      ToolbarPanel.Margin = new System.Windows.Forms.Padding(0);
      ToolbarPanel.Name = ByteText.lot(new byte[] { 9, 124, 36, 36, 9, 42, 92, 61, 59, 34, 9, 95, 91, 40, 32, 94, 59, 13 });
      ToolbarPanel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
      ToolbarPanel.Size = new System.Drawing.Size(674, 25);
      ToolbarPanel.TabIndex = 2;
      // ToolbarFiller
      ToolbarFiller.Location = new System.Drawing.Point(0, 0);
      ToolbarFiller.Name = ByteText.lot(new byte[] { 59, 34, 36, 36, 58, 39, 126, 94, 125, 96, 13, 35, 41, 38, 126, 58, 9, 62, 39, 35, 39, 40, 126, 38, 10 });
      ToolbarFiller.Size = new System.Drawing.Size(0, 0);
      ToolbarFiller.TabIndex = 1;
      // ToolbarButtons
      ToolbarButtons.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
      ToolbarButtons.AutoSize = true;
      ToolbarButtons.Controls.Add(UpButton);
      ToolbarButtons.Controls.Add(ModeRadio);
      ToolbarButtons.Controls.Add(ToolbarSeparator8);
      ToolbarButtons.Controls.Add(LastToolButton);
      ToolbarButtons.Controls.Add(ToolbarSeparator7);
      ToolbarButtons.Controls.Add(DownButton);
      ToolbarButtons.Controls.Add(ToolbarSeparator6);
      ToolbarButtons.Controls.Add(ActionButtonOne);
      ToolbarButtons.Controls.Add(ToolbarSeparator5);
      ToolbarButtons.Controls.Add(ThirdButton);
      ToolbarButtons.Controls.Add(FourthButton);
      ToolbarButtons.Controls.Add(ToolbarSeparator4);
      ToolbarButtons.Controls.Add(OptionThree);
      ToolbarButtons.Controls.Add(OptionFour);
      ToolbarButtons.Controls.Add(ToolbarSeparator3);
      ToolbarButtons.Controls.Add(SecondGroup);
      ToolbarButtons.Controls.Add(OptionTwo);
      ToolbarButtons.Controls.Add(OptionOne);
      ToolbarButtons.Controls.Add(ToolbarSeparator2);
      ToolbarButtons.Controls.Add(FirstGroup);
      ToolbarButtons.Controls.Add(AltRadio);
      ToolbarButtons.Controls.Add(PrimaryRadio);
      ToolbarButtons.Controls.Add(ToolbarSeparator1);
      ToolbarButtons.Controls.Add(SecondButton);
      ToolbarButtons.Controls.Add(FirstButton);
      ToolbarButtons.Location = new System.Drawing.Point(54, 2);
      ToolbarButtons.Margin = new System.Windows.Forms.Padding(0);
      ToolbarButtons.Name = ByteText.lot(new byte[] { 58, 124, 39, 36, 9, 42, 92, 61, 59, 38, 9, 95, 91, 40, 32, 94, 59, 13 });
      ToolbarButtons.Size = new System.Drawing.Size(567, 21);
      ToolbarButtons.TabIndex = 0;
      // UpButton
      UpButton.Dock = System.Windows.Forms.DockStyle.Left;
      UpButton.Location = new System.Drawing.Point(536, 0);
      UpButton.Name = ByteText.lot(new byte[] { 59, 94, 36, 95, 58, 40, 39, 91, 60, 34, 39, 123, 9, 40, 40, 60, 10 });
      UpButton.Size = new System.Drawing.Size(31, 21);
      UpButton.TabIndex = 25;
      UpButton.UseVisualStyleBackColor = true;
      UpButton.Click += OnUpButtonClick;
      UpButton.Paint += DrawButtonImage;
      UpButton.Enter += OnPanelEnter;
      // ModeRadio
      ModeRadio.Appearance = System.Windows.Forms.Appearance.Button;
      ModeRadio.AutoCheck = false;
      ModeRadio.Dock = System.Windows.Forms.DockStyle.Left;
      ModeRadio.Location = new System.Drawing.Point(505, 0);
      ModeRadio.Name = ByteText.lot(new byte[] { 60, 38, 36, 35, 37, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13 });
      ModeRadio.Size = new System.Drawing.Size(31, 21);
      ModeRadio.TabIndex = 24;
      ModeRadio.TabStop = true;
      ModeRadio.UseVisualStyleBackColor = true;
      ModeRadio.Paint += DrawButtonImage;
      ModeRadio.Enter += OnPanelEnter;
      ModeRadio.MouseDown += OnModeRadioMouseDown;
      // ToolbarSeparator8
      ToolbarSeparator8.Dock = System.Windows.Forms.DockStyle.Left;
      ToolbarSeparator8.Location = new System.Drawing.Point(503, 0);
      ToolbarSeparator8.Name = ByteText.lot(new byte[] { 58, 38, 39, 35, 37, 40, 91, 32, 58, 59, 38, 95, 125, 38, 126, 60, 125, 96, 13, 35, 41, 38, 126, 58, 10 });
      ToolbarSeparator8.Size = new System.Drawing.Size(2, 21);
      ToolbarSeparator8.TabIndex = 23;
      // LastToolButton
      LastToolButton.Dock = System.Windows.Forms.DockStyle.Left;
      LastToolButton.Location = new System.Drawing.Point(468, 0);
      LastToolButton.Name = ByteText.lot(new byte[] { 58, 38, 39, 35, 37, 40, 91, 32, 58, 59, 38, 95, 125, 38, 126, 60, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
      LastToolButton.Size = new System.Drawing.Size(35, 21);
      LastToolButton.TabIndex = 22;
      LastToolButton.UseVisualStyleBackColor = true;
      LastToolButton.Click += OnLastToolButtonClick;
      LastToolButton.Paint += DrawButtonImage;
      LastToolButton.Enter += OnPanelEnter;
      // ToolbarSeparator7
      ToolbarSeparator7.Dock = System.Windows.Forms.DockStyle.Left;
      ToolbarSeparator7.Location = new System.Drawing.Point(466, 0);
      ToolbarSeparator7.Name = ByteText.lot(new byte[] { 58, 59, 38, 95, 44, 41, 91, 13, 58, 94, 36, 95, 125, 40, 10 });
      ToolbarSeparator7.Size = new System.Drawing.Size(2, 21);
      ToolbarSeparator7.TabIndex = 21;
      // DownButton
      DownButton.Dock = System.Windows.Forms.DockStyle.Left;
      DownButton.Location = new System.Drawing.Point(431, 0);
      DownButton.Name = ByteText.lot(new byte[] { 58, 59, 38, 95, 44, 41, 91, 91, 60, 34, 39, 123, 9, 40, 40, 60, 10 });
      DownButton.Size = new System.Drawing.Size(35, 21);
      DownButton.TabIndex = 20;
      DownButton.UseVisualStyleBackColor = true;
      DownButton.Click += OnDownButtonClick;
      DownButton.Paint += DrawButtonImage;
      DownButton.Enter += OnPanelEnter;
      // ToolbarSeparator6
      ToolbarSeparator6.Dock = System.Windows.Forms.DockStyle.Left;
      ToolbarSeparator6.Location = new System.Drawing.Point(429, 0);
      ToolbarSeparator6.Name = ByteText.lot(new byte[] { 59, 59, 63, 36, 63, 33, 92, 96, 59, 38, 63, 35, 37 });
      ToolbarSeparator6.Size = new System.Drawing.Size(2, 21);
      ToolbarSeparator6.TabIndex = 19;
      // ActionButtonOne
      ActionButtonOne.Dock = System.Windows.Forms.DockStyle.Left;
      ActionButtonOne.Location = new System.Drawing.Point(394, 0);
      ActionButtonOne.Name = ByteText.lot(new byte[] { 59, 59, 63, 36, 63, 62, 32, 63, 58, 94, 35, 35, 125, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13 });
      ActionButtonOne.Size = new System.Drawing.Size(35, 21);
      ActionButtonOne.TabIndex = 18;
      ActionButtonOne.UseVisualStyleBackColor = true;
      ActionButtonOne.Click += OnActionButtonOneClick;
      ActionButtonOne.Paint += DrawButtonImage;
      ActionButtonOne.Enter += OnPanelEnter;
      // ToolbarSeparator5
      ToolbarSeparator5.Dock = System.Windows.Forms.DockStyle.Left;
      ToolbarSeparator5.Location = new System.Drawing.Point(392, 0);
      ToolbarSeparator5.Name = ByteText.lot(new byte[] { 60, 59, 39, 95, 91, 41, 32, 33, 9, 34, 36, 95, 9, 33, 92, 96, 59, 38, 63, 35, 37 });
      ToolbarSeparator5.Size = new System.Drawing.Size(2, 21);
      ToolbarSeparator5.TabIndex = 17;
      // ThirdButton
      ThirdButton.Dock = System.Windows.Forms.DockStyle.Left;
      ThirdButton.Location = new System.Drawing.Point(357, 0);
      ThirdButton.Margin = new System.Windows.Forms.Padding(0);
      ThirdButton.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 9, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13 });
      ThirdButton.Size = new System.Drawing.Size(35, 21);
      ThirdButton.TabIndex = 16;
      ThirdButton.UseVisualStyleBackColor = true;
      ThirdButton.Click += OnThirdOrFourthButtonClick;
      ThirdButton.Paint += DrawButtonImage;
      ThirdButton.Enter += OnPanelEnter;
      // FourthButton
      FourthButton.Dock = System.Windows.Forms.DockStyle.Left;
      FourthButton.Location = new System.Drawing.Point(322, 0);
      FourthButton.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
      FourthButton.Name = ByteText.lot(new byte[] { 60, 59, 39, 95, 91, 41, 32, 33, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
      FourthButton.Size = new System.Drawing.Size(35, 21);
      FourthButton.TabIndex = 15;
      FourthButton.UseVisualStyleBackColor = true;
      FourthButton.Click += OnThirdOrFourthButtonClick;
      FourthButton.Paint += DrawButtonImage;
      FourthButton.Enter += OnPanelEnter;
      // ToolbarSeparator4
      ToolbarSeparator4.Dock = System.Windows.Forms.DockStyle.Left;
      ToolbarSeparator4.Location = new System.Drawing.Point(320, 0);
      ToolbarSeparator4.Name = ByteText.lot(new byte[] { 60, 59, 39, 95, 125, 41, 91, 13, 58, 94, 36, 95, 125, 40, 10 });
      ToolbarSeparator4.Size = new System.Drawing.Size(2, 21);
      ToolbarSeparator4.TabIndex = 14;
      // OptionThree
      OptionThree.Appearance = System.Windows.Forms.Appearance.Button;
      OptionThree.AutoCheck = false;
      OptionThree.Dock = System.Windows.Forms.DockStyle.Left;
      OptionThree.Location = new System.Drawing.Point(285, 0);
      OptionThree.Name = ByteText.lot(new byte[] { 60, 59, 39, 95, 125, 41, 91, 95, 125, 124, 13, 35, 9, 39, 126, 61, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
      OptionThree.Size = new System.Drawing.Size(35, 21);
      OptionThree.TabIndex = 13;
      OptionThree.TabStop = true;
      OptionThree.UseVisualStyleBackColor = true;
      OptionThree.Paint += DrawButtonImage;
      OptionThree.Enter += OnPanelEnter;
      OptionThree.MouseDown += OnSecondOptionPairMouseDown;
      OptionThree.MouseLeave += OnSecondOptionPairMouseLeave;
      OptionThree.MouseUp += OnSecondOptionPairMouseUp;
      // OptionFour
      OptionFour.Appearance = System.Windows.Forms.Appearance.Button;
      OptionFour.AutoCheck = false;
      OptionFour.Dock = System.Windows.Forms.DockStyle.Left;
      OptionFour.Location = new System.Drawing.Point(250, 0);
      OptionFour.Name = ByteText.lot(new byte[] { 60, 59, 39, 95, 125, 41, 91, 91, 125, 124, 13, 35, 9, 39, 126, 61, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
      OptionFour.Size = new System.Drawing.Size(35, 21);
      OptionFour.TabIndex = 12;
      OptionFour.TabStop = true;
      OptionFour.UseVisualStyleBackColor = true;
      OptionFour.Paint += DrawButtonImage;
      OptionFour.Enter += OnPanelEnter;
      OptionFour.MouseDown += OnSecondOptionPairMouseDown;
      OptionFour.MouseLeave += OnSecondOptionPairMouseLeave;
      OptionFour.MouseUp += OnSecondOptionPairMouseUp;
      // ToolbarSeparator3
      ToolbarSeparator3.Dock = System.Windows.Forms.DockStyle.Left;
      ToolbarSeparator3.Location = new System.Drawing.Point(248, 0);
      ToolbarSeparator3.Name = ByteText.lot(new byte[] { 60, 59, 34, 35, 63, 41, 91, 13, 58, 94, 36, 95, 125, 40, 10 });
      ToolbarSeparator3.Size = new System.Drawing.Size(2, 21);
      ToolbarSeparator3.TabIndex = 11;
      // SecondGroup
      SecondGroup.Dock = System.Windows.Forms.DockStyle.Left;
      SecondGroup.Location = new System.Drawing.Point(231, 0);
      SecondGroup.Name = ByteText.lot(new byte[] { 60, 59, 34, 35, 63, 41, 91, 59, 58, 34, 36, 123, 125, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13 });
      SecondGroup.Size = new System.Drawing.Size(17, 21);
      SecondGroup.TabIndex = 10;
      SecondGroup.UseVisualStyleBackColor = true;
      SecondGroup.Enter += OnPanelEnter;
      // OptionTwo
      OptionTwo.Appearance = System.Windows.Forms.Appearance.Button;
      OptionTwo.AutoCheck = false;
      OptionTwo.Dock = System.Windows.Forms.DockStyle.Left;
      OptionTwo.Location = new System.Drawing.Point(196, 0);
      OptionTwo.Name = ByteText.lot(new byte[] { 60, 59, 34, 35, 63, 41, 91, 95, 125, 124, 13, 35, 9, 39, 126, 61, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
      OptionTwo.Size = new System.Drawing.Size(35, 21);
      OptionTwo.TabIndex = 9;
      OptionTwo.TabStop = true;
      OptionTwo.UseVisualStyleBackColor = true;
      OptionTwo.Paint += DrawButtonImage;
      OptionTwo.Enter += OnPanelEnter;
      OptionTwo.MouseDown += OnFirstOptionPairMouseDown;
      OptionTwo.MouseLeave += OnFirstOptionPairMouseLeave;
      OptionTwo.MouseUp += OnFirstOptionPairMouseUp;
      // OptionOne
      OptionOne.Appearance = System.Windows.Forms.Appearance.Button;
      OptionOne.AutoCheck = false;
      OptionOne.Dock = System.Windows.Forms.DockStyle.Left;
      OptionOne.Location = new System.Drawing.Point(161, 0);
      OptionOne.Name = ByteText.lot(new byte[] { 60, 59, 34, 35, 63, 41, 91, 91, 125, 124, 13, 35, 9, 39, 126, 61, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
      OptionOne.Size = new System.Drawing.Size(35, 21);
      OptionOne.TabIndex = 8;
      OptionOne.TabStop = true;
      OptionOne.UseVisualStyleBackColor = true;
      OptionOne.Paint += DrawButtonImage;
      OptionOne.Enter += OnPanelEnter;
      OptionOne.MouseDown += OnFirstOptionPairMouseDown;
      OptionOne.MouseLeave += OnFirstOptionPairMouseLeave;
      OptionOne.MouseUp += OnFirstOptionPairMouseUp;
      // ToolbarSeparator2
      ToolbarSeparator2.Dock = System.Windows.Forms.DockStyle.Left;
      ToolbarSeparator2.Location = new System.Drawing.Point(159, 0);
      ToolbarSeparator2.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 13, 58, 94, 36, 95, 125, 40, 10 });
      ToolbarSeparator2.Size = new System.Drawing.Size(2, 21);
      ToolbarSeparator2.TabIndex = 7;
      // FirstGroup
      FirstGroup.Dock = System.Windows.Forms.DockStyle.Left;
      FirstGroup.Location = new System.Drawing.Point(142, 0);
      FirstGroup.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 59, 58, 34, 36, 123, 125, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13 });
      FirstGroup.Size = new System.Drawing.Size(17, 21);
      FirstGroup.TabIndex = 6;
      FirstGroup.UseVisualStyleBackColor = true;
      FirstGroup.Enter += OnPanelEnter;
      // AltRadio
      AltRadio.Appearance = System.Windows.Forms.Appearance.Button;
      AltRadio.AutoCheck = false;
      AltRadio.Dock = System.Windows.Forms.DockStyle.Left;
      AltRadio.Location = new System.Drawing.Point(107, 0);
      AltRadio.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 95, 125, 124, 13, 35, 9, 39, 126, 61, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
      AltRadio.Size = new System.Drawing.Size(35, 21);
      AltRadio.TabIndex = 5;
      AltRadio.TabStop = true;
      AltRadio.UseVisualStyleBackColor = true;
      AltRadio.Paint += DrawButtonImage;
      AltRadio.Enter += OnPanelEnter;
      AltRadio.MouseDown += OnRadioMouseDown;
      AltRadio.MouseLeave += OnRadioMouseLeave;
      AltRadio.MouseUp += OnRadioMouseUp;
      // PrimaryRadio
      PrimaryRadio.Appearance = System.Windows.Forms.Appearance.Button;
      PrimaryRadio.AutoCheck = false;
      PrimaryRadio.Dock = System.Windows.Forms.DockStyle.Left;
      PrimaryRadio.Location = new System.Drawing.Point(72, 0);
      PrimaryRadio.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 91, 125, 124, 13, 35, 9, 39, 126, 61, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
      PrimaryRadio.Size = new System.Drawing.Size(35, 21);
      PrimaryRadio.TabIndex = 4;
      PrimaryRadio.TabStop = true;
      PrimaryRadio.UseVisualStyleBackColor = true;
      PrimaryRadio.Paint += DrawButtonImage;
      PrimaryRadio.Enter += OnPanelEnter;
      PrimaryRadio.MouseDown += OnRadioMouseDown;
      PrimaryRadio.MouseLeave += OnRadioMouseLeave;
      PrimaryRadio.MouseUp += OnRadioMouseUp;
      // ToolbarSeparator1
      ToolbarSeparator1.Dock = System.Windows.Forms.DockStyle.Left;
      ToolbarSeparator1.Location = new System.Drawing.Point(70, 0);
      ToolbarSeparator1.Name = ByteText.lot(new byte[] { 60, 96, 35, 95, 91, 44, 125, 32, 60, 62, 36, 36, 10, 33, 92, 96, 59, 38, 63, 35, 37 });
      ToolbarSeparator1.Size = new System.Drawing.Size(2, 21);
      ToolbarSeparator1.TabIndex = 3;
      // SecondButton
      SecondButton.Dock = System.Windows.Forms.DockStyle.Left;
      SecondButton.Location = new System.Drawing.Point(35, 0);
      SecondButton.Margin = new System.Windows.Forms.Padding(0);
      SecondButton.Name = ByteText.lot(new byte[] { 60, 59, 39, 95, 44, 41, 91, 91, 60, 34, 39, 123, 9, 40, 40, 60, 10 });
      SecondButton.Size = new System.Drawing.Size(35, 21);
      SecondButton.TabIndex = 2;
      SecondButton.UseVisualStyleBackColor = true;
      SecondButton.Click += OnSecondButtonClick;
      SecondButton.Paint += DrawButtonImage;
      SecondButton.Enter += OnPanelEnter;
      // FirstButton
      FirstButton.Dock = System.Windows.Forms.DockStyle.Left;
      FirstButton.Location = new System.Drawing.Point(0, 0);
      FirstButton.Margin = new System.Windows.Forms.Padding(0);
      FirstButton.Name = ByteText.lot(new byte[] { 60, 96, 35, 95, 91, 44, 125, 91, 60, 34, 39, 123, 9, 40, 40, 60, 10 });
      FirstButton.Size = new System.Drawing.Size(35, 21);
      FirstButton.TabIndex = 1;
      FirstButton.UseVisualStyleBackColor = true;
      FirstButton.Click += OnFirstButtonClick;
      FirstButton.Paint += DrawButtonImage;
      FirstButton.Enter += OnPanelEnter;
      // SidePanel
      SidePanel.Controls.Add(SideList);
      SidePanel.Controls.Add(SideButtonPanel);
      SidePanel.Dock = System.Windows.Forms.DockStyle.Fill;
      SidePanel.Location = new System.Drawing.Point(0, 0);
      SidePanel.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 58, 59, 94, 38, 36, 9, 33, 92, 96, 59, 38, 63, 35, 37 });
      SidePanel.Size = new System.Drawing.Size(21, 458);
      SidePanel.TabIndex = 0;
      // SideList
      SideList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { SideColumn });
      SideList.Dock = System.Windows.Forms.DockStyle.Fill;
      SideList.FullRowSelect = true;
      SideList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      SideList.HideSelection = false;
      SideList.Location = new System.Drawing.Point(0, 0);
      SideList.MultiSelect = false;
      SideList.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 58, 59, 94, 38, 36, 9, 34, 32, 124, 58, 34, 40, 13 });
      SideList.Size = new System.Drawing.Size(0, 458);
      SideList.TabIndex = 0;
      SideList.UseCompatibleStateImageBehavior = false;
      SideList.Click += OnSideListClick;
      // SideColumn
      SideColumn.Text = ByteText.lot(new byte[] { 125, 62, 38, 95, 63, 40, 9 });
      SideColumn.Width = 110;
      // SideButtonPanel
      SideButtonPanel.Controls.Add(ActionButtonSix);
      SideButtonPanel.Controls.Add(ActionButtonSeven);
      SideButtonPanel.Controls.Add(SideSeparator3);
      SideButtonPanel.Controls.Add(ExtraButtonOne);
      SideButtonPanel.Controls.Add(ExtraButtonTwo);
      SideButtonPanel.Controls.Add(SideSeparator2);
      SideButtonPanel.Controls.Add(ActionButtonFour);
      SideButtonPanel.Controls.Add(ActionButtonThree);
      SideButtonPanel.Controls.Add(ActionButtonTwo);
      SideButtonPanel.Controls.Add(SideSeparator1);
      SideButtonPanel.Controls.Add(SideButtonTwo);
      SideButtonPanel.Controls.Add(SideButtonOne);
      SideButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
      SideButtonPanel.Location = new System.Drawing.Point(-6, 0);
      SideButtonPanel.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 91, 60, 34, 39, 123, 9, 40, 40, 60, 125, 96, 13, 35, 41, 38, 126, 58, 10 });
      SideButtonPanel.Size = new System.Drawing.Size(27, 458);
      SideButtonPanel.TabIndex = 1;
      // ActionButtonSix
      ActionButtonSix.Dock = System.Windows.Forms.DockStyle.Top;
      ActionButtonSix.Location = new System.Drawing.Point(0, 201);
      ActionButtonSix.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 58, 59, 42, 13, 35, 9, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13 });
      ActionButtonSix.Size = new System.Drawing.Size(27, 24);
      ActionButtonSix.TabIndex = 11;
      ActionButtonSix.UseVisualStyleBackColor = true;
      ActionButtonSix.Click += OnActionButtonSixClick;
      ActionButtonSix.Paint += DrawButtonImage;
      ActionButtonSix.Enter += OnPanelEnter;
      // ActionButtonSeven
      ActionButtonSeven.Dock = System.Windows.Forms.DockStyle.Top;
      ActionButtonSeven.Location = new System.Drawing.Point(0, 177);
      ActionButtonSeven.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 32, 58, 94, 40, 95, 125, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13 });
      ActionButtonSeven.Size = new System.Drawing.Size(27, 24);
      ActionButtonSeven.TabIndex = 10;
      ActionButtonSeven.UseVisualStyleBackColor = true;
      ActionButtonSeven.Click += OnActionButtonSevenClick;
      ActionButtonSeven.Paint += DrawButtonImage;
      ActionButtonSeven.Enter += OnPanelEnter;
      // SideSeparator3
      SideSeparator3.Dock = System.Windows.Forms.DockStyle.Top;
      SideSeparator3.Location = new System.Drawing.Point(0, 174);
      SideSeparator3.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 32, 60, 96, 13, 35, 95, 38, 125, 13, 58, 94, 36, 95, 125, 40, 96, 32, 10 });
      SideSeparator3.Size = new System.Drawing.Size(27, 3);
      SideSeparator3.TabIndex = 9;
      // ExtraButtonOne
      ExtraButtonOne.Dock = System.Windows.Forms.DockStyle.Top;
      ExtraButtonOne.Location = new System.Drawing.Point(0, 150);
      ExtraButtonOne.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 92, 59, 62, 63, 35, 91, 41, 63, 91, 60, 34, 39, 123, 9, 40, 40, 60, 10 });
      ExtraButtonOne.Size = new System.Drawing.Size(27, 24);
      ExtraButtonOne.TabIndex = 8;
      ExtraButtonOne.UseVisualStyleBackColor = true;
      ExtraButtonOne.Click += OnExtraButtonClick;
      ExtraButtonOne.Paint += DrawButtonImage;
      ExtraButtonOne.Enter += OnPanelEnter;
      // ExtraButtonTwo
      ExtraButtonTwo.Dock = System.Windows.Forms.DockStyle.Top;
      ExtraButtonTwo.Location = new System.Drawing.Point(0, 126);
      ExtraButtonTwo.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 93, 58, 34, 35, 93, 93, 42, 126, 33, 60, 62, 36, 35, 41 });
      ExtraButtonTwo.Size = new System.Drawing.Size(27, 24);
      ExtraButtonTwo.TabIndex = 7;
      ExtraButtonTwo.UseVisualStyleBackColor = true;
      ExtraButtonTwo.Click += OnExtraButtonClick;
      ExtraButtonTwo.Paint += DrawButtonImage;
      ExtraButtonTwo.Enter += OnPanelEnter;
      // SideSeparator2
      SideSeparator2.Dock = System.Windows.Forms.DockStyle.Top;
      SideSeparator2.Location = new System.Drawing.Point(0, 123);
      SideSeparator2.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 32, 60, 96, 13, 35, 95, 38, 125, 13, 58, 94, 36, 95, 125, 40, 96, 63, 10 });
      SideSeparator2.Size = new System.Drawing.Size(27, 3);
      SideSeparator2.TabIndex = 6;
      // ActionButtonFour
      ActionButtonFour.Dock = System.Windows.Forms.DockStyle.Top;
      ActionButtonFour.Location = new System.Drawing.Point(0, 99);
      ActionButtonFour.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 93, 59, 94, 40, 93, 95, 40, 92, 94, 58, 94, 38, 93, 93, 42, 126, 33, 60, 62, 36, 35, 41 });
      ActionButtonFour.Size = new System.Drawing.Size(27, 24);
      ActionButtonFour.TabIndex = 5;
      ActionButtonFour.UseVisualStyleBackColor = true;
      ActionButtonFour.Click += OnActionButtonFourClick;
      ActionButtonFour.Paint += DrawButtonImage;
      ActionButtonFour.Enter += OnPanelEnter;
      // ActionButtonThree
      ActionButtonThree.Dock = System.Windows.Forms.DockStyle.Top;
      ActionButtonThree.Location = new System.Drawing.Point(0, 75);
      ActionButtonThree.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 93, 59, 94, 40, 93, 91, 40, 92, 58, 9, 124, 39, 36, 9, 42, 92, 61, 59, 37 });
      ActionButtonThree.Size = new System.Drawing.Size(27, 24);
      ActionButtonThree.TabIndex = 4;
      ActionButtonThree.UseVisualStyleBackColor = true;
      ActionButtonThree.Click += OnActionButtonThreeClick;
      ActionButtonThree.Paint += DrawButtonImage;
      ActionButtonThree.Enter += OnPanelEnter;
      // ActionButtonTwo
      ActionButtonTwo.Dock = System.Windows.Forms.DockStyle.Top;
      ActionButtonTwo.Location = new System.Drawing.Point(0, 51);
      ActionButtonTwo.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 93, 59, 94, 40, 93, 93, 42, 126, 33, 60, 62, 36, 35, 41 });
      ActionButtonTwo.Size = new System.Drawing.Size(27, 24);
      ActionButtonTwo.TabIndex = 3;
      ActionButtonTwo.UseVisualStyleBackColor = true;
      ActionButtonTwo.Click += OnActionButtonTwoClick;
      ActionButtonTwo.Paint += DrawButtonImage;
      ActionButtonTwo.Enter += OnPanelEnter;
      // SideSeparator1
      SideSeparator1.Dock = System.Windows.Forms.DockStyle.Top;
      SideSeparator1.Location = new System.Drawing.Point(0, 48);
      SideSeparator1.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 32, 60, 96, 13, 35, 95, 38, 125, 13, 58, 94, 36, 95, 125, 40, 96, 62, 10 });
      SideSeparator1.Size = new System.Drawing.Size(27, 3);
      SideSeparator1.TabIndex = 2;
      // SideButtonTwo
      SideButtonTwo.Dock = System.Windows.Forms.DockStyle.Top;
      SideButtonTwo.Location = new System.Drawing.Point(0, 24);
      SideButtonTwo.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 93, 59, 42, 40, 35, 41, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13 });
      SideButtonTwo.Size = new System.Drawing.Size(27, 24);
      SideButtonTwo.TabIndex = 1;
      SideButtonTwo.UseVisualStyleBackColor = true;
      SideButtonTwo.Click += OnSideButtonClick;
      SideButtonTwo.Paint += DrawButtonImage;
      SideButtonTwo.Enter += OnPanelEnter;
      // SideButtonOne
      SideButtonOne.Dock = System.Windows.Forms.DockStyle.Top;
      SideButtonOne.Location = new System.Drawing.Point(0, 0);
      SideButtonOne.Name = ByteText.lot(new byte[] { 60, 62, 38, 95, 63, 40, 125, 34, 60, 96, 96, 123, 125, 42, 92, 33, 59, 42, 36, 10 });
      SideButtonOne.Size = new System.Drawing.Size(27, 24);
      SideButtonOne.TabIndex = 0;
      SideButtonOne.UseVisualStyleBackColor = true;
      SideButtonOne.Click += OnSideButtonClick;
      SideButtonOne.Paint += DrawButtonImage;
      SideButtonOne.Enter += OnPanelEnter;
      // SettingsPanel
      SettingsPanel.Controls.Add(SettingsButtonOne);
      SettingsPanel.Controls.Add(SettingsButtonTwo);
      SettingsPanel.Controls.Add(SettingsCheckOne);
      SettingsPanel.Controls.Add(SettingsCheckTwo);
      SettingsPanel.Controls.Add(SettingsCheckThree);
      SettingsPanel.Controls.Add(SettingsComboOne);
      SettingsPanel.Controls.Add(SettingsComboTwo);
      SettingsPanel.Controls.Add(SettingsComboThree);
      SettingsPanel.Controls.Add(SettingsNumberOne);
      SettingsPanel.Controls.Add(SettingsNumberTwo);
      SettingsPanel.Controls.Add(SettingsNumberThree);
      SettingsPanel.Controls.Add(SettingsComboFour);
      SettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      SettingsPanel.Location = new System.Drawing.Point(0, 0);
      SettingsPanel.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 94, 10, 37, 126, 60, 58, 34, 35, 10 });
      SettingsPanel.Size = new System.Drawing.Size(21, 458);
      SettingsPanel.TabIndex = 2;
      SettingsPanel.Visible = false;
      // SettingsButtonOne
      SettingsButtonOne.Dock = System.Windows.Forms.DockStyle.Bottom;
      SettingsButtonOne.Location = new System.Drawing.Point(0, 398);
      SettingsButtonOne.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 13, 126, 13, 60, 96, 35, 123, 63, 13, 32, 34, 60, 62, 39, 95, 44, 40, 13 });
      SettingsButtonOne.Size = new System.Drawing.Size(21, 30);
      SettingsButtonOne.TabIndex = 10;
      SettingsButtonOne.Text = ByteText.lot(new byte[] { 42, 95, 10, 39, 32, 38, 59, 46, 32, 13 });
      SettingsButtonOne.UseVisualStyleBackColor = true;
      // SettingsButtonTwo
      SettingsButtonTwo.Dock = System.Windows.Forms.DockStyle.Bottom;
      SettingsButtonTwo.Location = new System.Drawing.Point(0, 428);
      SettingsButtonTwo.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 34, 126, 13, 58, 62, 13, 36, 9, 38, 125, 91, 60, 34, 39, 123, 9, 40, 40, 60, 10 });
      SettingsButtonTwo.Size = new System.Drawing.Size(21, 30);
      SettingsButtonTwo.TabIndex = 11;
      SettingsButtonTwo.Text = ByteText.lot(new byte[] { 41, 39, 59, 40, 124, 38, 33, 35, 35, 10 });
      SettingsButtonTwo.UseVisualStyleBackColor = true;
      // SettingsCheckOne
      SettingsCheckOne.AutoEllipsis = true;
      SettingsCheckOne.Dock = System.Windows.Forms.DockStyle.Top;
      SettingsCheckOne.Location = new System.Drawing.Point(0, 209);
      SettingsCheckOne.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 33, 92, 63, 58, 34, 9, 123, 93, 40, 40, 92, 9, 59, 33, 95, 125, 37, 40, 126, 9, 124, 36, 36, 13 });
      SettingsCheckOne.Size = new System.Drawing.Size(21, 27);
      SettingsCheckOne.TabIndex = 9;
      SettingsCheckOne.Text = ByteText.lot(new byte[] { 41, 35, 93, 37, 40, 38, 58, 123, 33, 40, 32, 38, 96, 96, 36, 92, 13, 125, 124, 60, 62, 9, 58, 58, 41, 60, 96, 9, 46, 37, 41, 96, 34, 126, 62, 37, 92, 96, 10 });
      SettingsCheckOne.UseVisualStyleBackColor = true;
      // SettingsCheckTwo
      SettingsCheckTwo.AutoEllipsis = true;
      SettingsCheckTwo.Dock = System.Windows.Forms.DockStyle.Top;
      SettingsCheckTwo.Location = new System.Drawing.Point(0, 182);
      SettingsCheckTwo.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 34, 92, 94, 59, 62, 63, 35, 95, 39, 126, 60, 58, 34, 96, 35, 13, 38, 126, 92, 59, 59, 96, 95, 44, 44, 10 });
      SettingsCheckTwo.Size = new System.Drawing.Size(21, 27);
      SettingsCheckTwo.TabIndex = 8;
      SettingsCheckTwo.Text = ByteText.lot(new byte[] { 42, 95, 10, 9, 59, 37, 41, 92, 13, 40, 62, 37, 123, 126, 123, 92, 13, 125, 40, 44, 123, 10, 41, 59, 10 });
      SettingsCheckTwo.UseVisualStyleBackColor = true;
      // SettingsCheckThree
      SettingsCheckThree.AutoEllipsis = true;
      SettingsCheckThree.Dock = System.Windows.Forms.DockStyle.Top;
      SettingsCheckThree.Location = new System.Drawing.Point(0, 161);
      SettingsCheckThree.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 62, 40, 13, 60, 34, 91, 35, 41, 37, 39, 92, 59, 96, 63, 35, 95, 39, 39, 91, 59, 42, 41, 10 });
      SettingsCheckThree.Size = new System.Drawing.Size(21, 21);
      SettingsCheckThree.TabIndex = 7;
      SettingsCheckThree.Text = ByteText.lot(new byte[] { 9, 42, 9, 94, 126, 37, 41, 91, 33, 126, 62, 37, 94, 126, 46, 92, 13, 125, 42, 44, 123, 10, 42, 124, 41, 60, 96, 39, 38, 37, 41, 92, 36, 32, 62, 37, 94, 59, 46, 92, 13, 60, 32, 44, 123, 10, 42, 32, 10 });
      SettingsCheckThree.UseVisualStyleBackColor = true;
      // SettingsComboOne
      SettingsComboOne.Dock = System.Windows.Forms.DockStyle.Top;
      SettingsComboOne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      SettingsComboOne.FormattingEnabled = true;
      SettingsComboOne.Location = new System.Drawing.Point(0, 138);
      SettingsComboOne.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 62, 92, 94, 124, 94, 36, 123, 9, 13, 40, 61, 59, 34, 62, 95, 44, 13, 32, 61, 61, 10 });
      SettingsComboOne.Size = new System.Drawing.Size(21, 23);
      SettingsComboOne.TabIndex = 6;
      // SettingsComboTwo
      SettingsComboTwo.Dock = System.Windows.Forms.DockStyle.Top;
      SettingsComboTwo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      SettingsComboTwo.FormattingEnabled = true;
      SettingsComboTwo.Items.AddRange(new object[] { ByteText.lot(new byte[] { 95, 10 }), ByteText.lot(new byte[] { 95, 93 }), ByteText.lot(new byte[] { 95, 9 }) });
      SettingsComboTwo.Location = new System.Drawing.Point(0, 115);
      SettingsComboTwo.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 13, 32, 95, 60, 124, 13, 35, 39, 38, 125, 92, 59, 42, 35, 35, 93, 40, 39, 91, 59, 42, 41, 10 });
      SettingsComboTwo.Size = new System.Drawing.Size(21, 23);
      SettingsComboTwo.TabIndex = 5;
      // SettingsComboThree
      SettingsComboThree.Dock = System.Windows.Forms.DockStyle.Top;
      SettingsComboThree.FormattingEnabled = true;
      SettingsComboThree.Items.AddRange(new object[] { ByteText.lot(new byte[] { 95, 93, 38, 10 }), ByteText.lot(new byte[] { 95, 93, 39, 13 }), ByteText.lot(new byte[] { 95, 33, 37, 10 }), ByteText.lot(new byte[] { 95, 37, 37, 10 }) });
      SettingsComboThree.Location = new System.Drawing.Point(0, 92);
      SettingsComboThree.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 62, 40, 61, 60, 96, 96, 35, 44, 40, 126, 91, 59, 42, 96, 95, 44, 44, 10 });
      SettingsComboThree.Size = new System.Drawing.Size(21, 23);
      SettingsComboThree.TabIndex = 4;
      // SettingsNumberOne
      SettingsNumberOne.Dock = System.Windows.Forms.DockStyle.Top;
      SettingsNumberOne.Increment = new decimal(new int[] { 100, 0, 0, 0 });
      SettingsNumberOne.Location = new System.Drawing.Point(0, 69);
      SettingsNumberOne.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 33, 92, 94, 58, 94, 34, 33, 93, 41, 92, 32, 124, 38, 39, 35, 39, 38, 126, 63, 59, 94, 62, 34, 125, 41, 91, 93, 59, 42, 40, 35, 41 });
      SettingsNumberOne.Size = new System.Drawing.Size(21, 23);
      SettingsNumberOne.TabIndex = 3;
      // SettingsNumberTwo
      SettingsNumberTwo.Dock = System.Windows.Forms.DockStyle.Top;
      SettingsNumberTwo.Increment = new decimal(new int[] { 100, 0, 0, 0 });
      SettingsNumberTwo.Location = new System.Drawing.Point(0, 46);
      SettingsNumberTwo.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 13, 126, 35, 58, 42, 96, 123, 10, 41, 39, 60, 60, 34, 35, 35, 125, 41, 32, 124, 58, 59, 125, 36, 10, 62, 92, 61, 60, 42, 36, 10 });
      SettingsNumberTwo.Size = new System.Drawing.Size(21, 23);
      SettingsNumberTwo.TabIndex = 2;
      // SettingsNumberThree
      SettingsNumberThree.Dock = System.Windows.Forms.DockStyle.Top;
      SettingsNumberThree.Increment = new decimal(new int[] { 5, 0, 0, 0 });
      SettingsNumberThree.Location = new System.Drawing.Point(0, 23);
      SettingsNumberThree.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 33, 126, 34, 58, 94, 35, 95, 63, 42, 92, 38, 124, 38, 39, 35, 39, 38, 126, 63, 59, 94, 62, 34, 125, 41, 91, 93, 59, 42, 40, 35, 41 });
      SettingsNumberThree.Size = new System.Drawing.Size(21, 23);
      SettingsNumberThree.TabIndex = 1;
      // SettingsComboFour
      SettingsComboFour.Dock = System.Windows.Forms.DockStyle.Top;
      SettingsComboFour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      SettingsComboFour.FormattingEnabled = true;
      SettingsComboFour.Items.AddRange(new object[] { ByteText.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 93 }), ByteText.lot(new byte[] { 124, 34, 9, 93, 125, 62, 38, 59, 95, 9 }), ByteText.lot(new byte[] { 125, 42, 95, 34, 58, 60, 9 }), ByteText.lot(new byte[] { 124, 10, 36, 92, 93, 59, 62, 33, 10 }) });
      SettingsComboFour.Location = new System.Drawing.Point(0, 0);
      SettingsComboFour.Name = ByteText.lot(new byte[] { 58, 34, 36, 95, 95, 13, 40, 61, 58, 62, 63, 35, 95, 13, 40, 61, 59, 34, 62, 95, 44, 13, 32, 61, 61, 10 });
      SettingsComboFour.Size = new System.Drawing.Size(21, 23);
      SettingsComboFour.TabIndex = 0;
      // PrimaryMenu
      PrimaryMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { AutoStartItem, PrimaryMenuSeparator, Step1Item, Step4Item, Step8Item, Step12Item, Step16Item, Step24Item, Step32Item });
      PrimaryMenu.Name = ByteText.lot(new byte[] { 59, 124, 39, 35, 39, 41, 91, 33, 59, 94, 35, 35, 125, 13, 40, 61, 59, 38, 39, 95, 125, 44, 92, 33, 124, 34, 63, 35, 41, 42, 125, 32, 60, 62, 38, 95, 63, 41, 10 });
      PrimaryMenu.ShowCheckMargin = true;
      PrimaryMenu.ShowImageMargin = false;
      PrimaryMenu.Size = new System.Drawing.Size(130, 186);
      // AutoStartItem
      AutoStartItem.Checked = true;
      AutoStartItem.CheckOnClick = true;
      AutoStartItem.CheckState = System.Windows.Forms.CheckState.Checked;
      AutoStartItem.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 9, 94, 35, 95, 37, 40, 40, 36, 125, 59, 34, 35, 63, 41, 10 });
      AutoStartItem.Size = new System.Drawing.Size(129, 22);
      AutoStartItem.Text = ByteText.lot(new byte[] { 9, 94, 35, 95, 37, 40, 40, 36, 93, 96, 124, 35, 35, 39, 126, 13, 10 });
      // PrimaryMenuSeparator
      PrimaryMenuSeparator.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 125, 59, 63, 36, 10, 37, 126, 63, 58, 94, 39, 95, 44, 41, 13 });
      PrimaryMenuSeparator.Size = new System.Drawing.Size(126, 6);
      // Step1Item
      Step1Item.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 124, 41, 10 });
      Step1Item.Size = new System.Drawing.Size(129, 22);
      Step1Item.Text = ByteText.lot(new byte[] { 95, 124, 41, 10 });
      Step1Item.Click += OnStepItemClick;
      // Step4Item
      Step4Item.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 62, 41, 10 });
      Step4Item.Size = new System.Drawing.Size(129, 22);
      Step4Item.Text = ByteText.lot(new byte[] { 95, 62, 41, 10 });
      Step4Item.Click += OnStepItemClick;
      // Step8Item
      Step8Item.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 123, 96, 41, 10 });
      Step8Item.Size = new System.Drawing.Size(129, 22);
      Step8Item.Text = ByteText.lot(new byte[] { 123, 96, 41, 10 });
      Step8Item.Click += OnStepItemClick;
      // Step12Item
      Step12Item.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 93, 38, 123, 13 });
      Step12Item.Size = new System.Drawing.Size(129, 22);
      Step12Item.Text = ByteText.lot(new byte[] { 95, 93, 38, 123, 13 });
      Step12Item.Click += OnStepItemClick;
      // Step16Item
      Step16Item.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 93, 40, 123, 13 });
      Step16Item.Size = new System.Drawing.Size(129, 22);
      Step16Item.Text = ByteText.lot(new byte[] { 95, 93, 40, 123, 13 });
      Step16Item.Click += OnStepItemClick;
      // Step24Item
      Step24Item.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 9, 39, 123, 13 });
      Step24Item.Size = new System.Drawing.Size(129, 22);
      Step24Item.Text = ByteText.lot(new byte[] { 95, 9, 39, 123, 13 });
      Step24Item.Click += OnStepItemClick;
      // Step32Item
      Step32Item.Name = ByteText.lot(new byte[] { 58, 38, 13, 36, 95, 42, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 58, 38, 123, 13 });
      Step32Item.Size = new System.Drawing.Size(129, 22);
      Step32Item.Text = ByteText.lot(new byte[] { 95, 58, 38, 123, 13 });
      Step32Item.Click += OnStepItemClick;
      // refreshTimer
      refreshTimer.Interval = 200;
      refreshTimer.Tick += OnRefreshTimerTick;
      // scanWorker
      scanWorker.WorkerReportsProgress = true;
      scanWorker.WorkerSupportsCancellation = true;
      scanWorker.DoWork += OnScanDoWork;
      scanWorker.ProgressChanged += OnScanProgressChanged;
      scanWorker.RunWorkerCompleted += OnScanCompleted;
      // SecondaryWorker
      SecondaryWorker.WorkerReportsProgress = true;
      SecondaryWorker.WorkerSupportsCancellation = true;
      SecondaryWorker.DoWork += OnSecondaryDoWork;
      SecondaryWorker.ProgressChanged += OnSecondaryProgressChanged;
      SecondaryWorker.RunWorkerCompleted += OnSecondaryCompleted;
      // SecondaryMenu
      SecondaryMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { Minutes1Item, Minutes2Item, Minutes5Item, Minutes10Item, Minutes15Item, Minutes30Item, Minutes60Item });
      SecondaryMenu.Name = ByteText.lot(new byte[] { 60, 59, 34, 35, 63, 41, 91, 92, 59, 42, 36, 123, 9, 38, 126, 37, 60, 62, 95, 35, 125, 40, 32, 34, 125, 59, 39, 123, 93, 39, 126, 13, 10 });
      SecondaryMenu.ShowCheckMargin = true;
      SecondaryMenu.ShowImageMargin = false;
      SecondaryMenu.Size = new System.Drawing.Size(90, 158);
      // Minutes1Item
      Minutes1Item.Name = ByteText.lot(new byte[] { 60, 59, 34, 35, 63, 41, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 93 });
      Minutes1Item.Size = new System.Drawing.Size(89, 22);
      Minutes1Item.Text = ByteText.lot(new byte[] { 95, 93, 13, 10 });
      Minutes1Item.Click += OnMinutesItemClick;
      // Minutes2Item
      Minutes2Item.Name = ByteText.lot(new byte[] { 60, 59, 34, 35, 63, 41, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 9 });
      Minutes2Item.Size = new System.Drawing.Size(89, 22);
      Minutes2Item.Text = ByteText.lot(new byte[] { 95, 9, 13, 10 });
      Minutes2Item.Click += OnMinutesItemClick;
      // Minutes5Item
      Minutes5Item.Name = ByteText.lot(new byte[] { 60, 59, 34, 35, 63, 41, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 33 });
      Minutes5Item.Size = new System.Drawing.Size(89, 22);
      Minutes5Item.Text = ByteText.lot(new byte[] { 95, 33, 13, 10 });
      Minutes5Item.Click += OnMinutesItemClick;
      // Minutes10Item
      Minutes10Item.Name = ByteText.lot(new byte[] { 60, 59, 34, 35, 63, 41, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 93, 37, 10 });
      Minutes10Item.Size = new System.Drawing.Size(89, 22);
      Minutes10Item.Text = ByteText.lot(new byte[] { 95, 93, 37, 91, 10 });
      Minutes10Item.Click += OnMinutesItemClick;
      // Minutes15Item
      Minutes15Item.Name = ByteText.lot(new byte[] { 60, 59, 34, 35, 63, 41, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 93, 39, 13 });
      Minutes15Item.Size = new System.Drawing.Size(89, 22);
      Minutes15Item.Text = ByteText.lot(new byte[] { 95, 93, 39, 63, 10 });
      Minutes15Item.Click += OnMinutesItemClick;
      // Minutes30Item
      Minutes30Item.Name = ByteText.lot(new byte[] { 60, 59, 34, 35, 63, 41, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 58, 37, 10 });
      Minutes30Item.Size = new System.Drawing.Size(89, 22);
      Minutes30Item.Text = ByteText.lot(new byte[] { 95, 58, 37, 91, 10 });
      Minutes30Item.Click += OnMinutesItemClick;
      // Minutes60Item
      Minutes60Item.Name = ByteText.lot(new byte[] { 60, 59, 34, 35, 63, 41, 91, 33, 125, 59, 95, 35, 125, 40, 32, 34, 124, 94, 39, 95, 125, 40, 125, 46, 95, 37, 37, 10 });
      Minutes60Item.Size = new System.Drawing.Size(89, 22);
      Minutes60Item.Text = ByteText.lot(new byte[] { 95, 37, 37, 91, 10 });
      Minutes60Item.Click += OnMinutesItemClick;
      // ThirdWorker
      ThirdWorker.WorkerReportsProgress = true;
      ThirdWorker.WorkerSupportsCancellation = true;
      ThirdWorker.DoWork += OnThirdDoWork;
      ThirdWorker.ProgressChanged += OnThirdProgressChanged;
      ThirdWorker.RunWorkerCompleted += OnThirdCompleted;
      // infoToolTip
      infoToolTip.AutomaticDelay = 100;
      infoToolTip.AutoPopDelay = 30000;
      infoToolTip.BackColor = System.Drawing.Color.White;
      infoToolTip.InitialDelay = 100;
      infoToolTip.ReshowDelay = 100;
      infoToolTip.ShowAlways = true;
      infoToolTip.UseAnimation = false;
      infoToolTip.UseFading = false;
      // auxWorker
      auxWorker.WorkerReportsProgress = true;
      auxWorker.WorkerSupportsCancellation = true;
      auxWorker.DoWork += OnAuxDoWork;
      auxWorker.ProgressChanged += OnAuxProgressChanged;
      auxWorker.RunWorkerCompleted += OnAuxCompleted;
      // balloonToolTip
      balloonToolTip.AutomaticDelay = 100;
      balloonToolTip.AutoPopDelay = 5000;
      balloonToolTip.InitialDelay = 100;
      balloonToolTip.IsBalloon = true;
      balloonToolTip.ReshowDelay = 20;
      // fourthWorker
      fourthWorker.WorkerReportsProgress = true;
      fourthWorker.WorkerSupportsCancellation = true;
      fourthWorker.DoWork += OnFourthDoWork;
      fourthWorker.ProgressChanged += OnFourthProgressChanged;
      fourthWorker.RunWorkerCompleted += OnFourthCompleted;
      // pollTimer
      pollTimer.Tick += OnPollTimerTick;
      // hintToolTip
      hintToolTip.AutoPopDelay = 10000;
      hintToolTip.InitialDelay = 500;
      hintToolTip.IsBalloon = true;
      hintToolTip.ReshowDelay = 100;
      hintToolTip.ShowAlways = true;
      // fifthWorker
      fifthWorker.WorkerReportsProgress = true;
      fifthWorker.WorkerSupportsCancellation = true;
      fifthWorker.DoWork += OnFifthDoWork;
      fifthWorker.ProgressChanged += OnFifthProgressChanged;
      fifthWorker.RunWorkerCompleted += OnFifthCompleted;
      // sixthWorker
      sixthWorker.WorkerReportsProgress = true;
      sixthWorker.WorkerSupportsCancellation = true;
      // slowTimer
      slowTimer.Interval = 3000;
      slowTimer.Tick += OnSlowTimerTick;
      // openDialog
      // The hidden-string stand-in's token is no filter pattern (no '|'), which the dialog
      // refuses; the dialog then keeps its empty filter.
      try
      {
        openDialog.Filter = ByteText.lot(new byte[] { 9, 34, 63, 95, 63, 42, 91, 93, 58, 94, 39, 95, 91, 62, 32, 124, 59, 62, 63, 36, 37, 125, 62, 60, 58, 94, 63, 35, 9 });
      }
      catch (System.ArgumentException)
      {
      }
      // saveDialog
      try
      {
        saveDialog.Filter = ByteText.lot(new byte[] { 9, 34, 63, 95, 63, 42, 91, 93, 58, 94, 39, 95, 91, 62, 32, 124, 59, 62, 63, 36, 37, 125, 62, 60, 58, 94, 63, 35, 9 });
      }
      catch (System.ArgumentException)
      {
      }
      // MainForm2
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(704, 462);
      this.Controls.Add(RootSplit);
      this.Font = new System.Drawing.Font(ByteText.lot(new byte[] { 124, 34, 63, 35, 63, 41, 32, 38, 59, 41, 13, 94, 125, 63, 9 }), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Icon = (System.Drawing.Icon)resources.GetObject(ByteText.lot(new byte[] { 93, 62, 39, 95, 13, 39, 126, 32, 94, 38, 93, 35, 95, 40, 40, 60, 10 }));
      this.KeyPreview = true;
      this.MinimumSize = new System.Drawing.Size(720, 500);
      this.Name = ByteText.lot(new byte[] { 59, 34, 40, 93, 125, 38, 92, 124, 60, 62, 92, 95, 44, 41, 32, 59, 10 });
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = ByteText.lot(new byte[] { 9, 93, 32, 36, 95, 9, 91, 35, 59, 94, 63, 95, 125, 40, 37 });
      this.Deactivate += OnFormDeactivate;
      this.FormClosing += OnFormClosing;
      this.FormClosed += OnFormClosed;
      this.Load += OnFormLoad;
      this.Shown += OnFormShown;
      this.LocationChanged += OnFormLocationChanged;
      this.Resize += OnFormResize;
      RootSplit.Panel1.ResumeLayout(false);
      RootSplit.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(RootSplit)).EndInit();
      RootSplit.ResumeLayout(false);
      VolumePanel.ResumeLayout(false);
      VolumePanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(VolumeTrackBar)).EndInit();
      MainSplit.Panel1.ResumeLayout(false);
      MainSplit.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(MainSplit)).EndInit();
      MainSplit.ResumeLayout(false);
      SeekPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(SeekBar)).EndInit();
      ToolbarPanel.ResumeLayout(false);
      ToolbarPanel.PerformLayout();
      ToolbarButtons.ResumeLayout(false);
      SidePanel.ResumeLayout(false);
      SideButtonPanel.ResumeLayout(false);
      SettingsPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(SettingsNumberOne)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(SettingsNumberTwo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(SettingsNumberThree)).EndInit();
      PrimaryMenu.ResumeLayout(false);
      SecondaryMenu.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
