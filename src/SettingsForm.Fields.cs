using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	public partial class SettingsForm : Form
	{
		/// <summary>
		/// The override settings being edited. The opener hands them in before showing the form
		/// and reads them back after OK.
		/// </summary>
		internal AppConfig Config;

		/// <summary>
		/// Set by the opener for a dialog that offers only the basic options: the load removes the
		/// timing and extras tabs and the advanced controls.
		/// </summary>
		internal bool IsRestricted;

		/// <summary>
		/// The program edition, set by the opener; it decides which modes and scalings apply.
		/// </summary>
		internal EditionKind Edition;

		/// <summary>
		/// The device entry whose adapter the driver version check looks at. The opener may hand
		/// in the entry in use; by default it is an entry with no adapter.
		/// </summary>
		internal DeviceContext Context = new DeviceContext();

		private CaptureMode Tier;
		private bool IsAdvancedMode;
		private CameraSession Matcher;
		private IntPtr deviceHandle;
		private FrameData State;
		private ControlDescriptor[] FeatureEntries;
		private EntryGroup[] EntryGroups;
		private CaptureItem[] StateEntries;
		private bool ItemsLoaded;
		private int SelectedIndexCache;
		private Point SavedGroupLocation;
		private bool BackspacePressed;
		private string LabelSuffix = "";

		// Built-in names of the list entries; PopulateControls replaces those that the language
		// document gives. The lists need every slot filled, so each has a plain placeholder.
		private string[] ModeNames = { "0", "1", "2", "3" };
		private string[] LevelNames = { "0", "1", "2", "3", "4" };
		private string[] Level2Names = { "0", "1", "2", "3" };

		private Label HeaderLabel = new Label();
		private Label SubHeaderLabel = new Label();
		private Panel ModePanel = new Panel();
		private Label ModeLabel = new Label();
		private ComboBox ModeCombo = new ComboBox();
		private TabControl MainTabs = new TabControl();
		private TabPage BackgroundTab = new TabPage();
		private TabPage TimingTab = new TabPage();
		private TabPage AdvancedTab = new TabPage();
		private TabPage ExtrasTab = new TabPage();
		private TabPage LastTab = new TabPage();
		private Button OkButton = new Button();
		private Button CancelDialogButton = new Button();

		private GroupBox SizeGroup = new GroupBox();
		private CheckBox ColorSourceCheck = new CheckBox();
		private Label ProfileLabel = new Label();
		private ComboBox ProfileCombo = new ComboBox();
		private CheckBox InvertCheck = new CheckBox();

		private GroupBox RangeGroup = new GroupBox();
		private CheckBox RangeCheck = new CheckBox();
		private Label RangeLabelA = new Label();
		private NumericUpDown RangeMinUpDown = new NumericUpDown();
		private Label RangeLabelB = new Label();
		private NumericUpDown RangeMaxUpDown = new NumericUpDown();
		private Label RangeLabelC = new Label();
		private NumericUpDown RangeStepUpDown = new NumericUpDown();
		private Label RangeLabelD = new Label();
		private NumericUpDown RangeOffsetUpDown = new NumericUpDown();

		private GroupBox PanelGroup = new GroupBox();
		private CheckBox ExtendedCheck = new CheckBox();
		private ComboBox SourceCombo = new ComboBox();
		private CheckBox ReverseCheck = new CheckBox();
		private CheckBox AutoDetectCheck = new CheckBox();

		private GroupBox PrimaryGroup = new GroupBox();
		private CheckBox PresetCheck = new CheckBox();
		private Label PresetLabel = new Label();
		private ComboBox PresetCombo = new ComboBox();
		private CheckBox SubsetCheck = new CheckBox();
		private Label SubsetLabel = new Label();
		private ComboBox SubsetCombo = new ComboBox();
		private Label TargetLabel = new Label();
		private ComboBox TargetCombo = new ComboBox();
		private CheckBox FlagTenCheck = new CheckBox();

		private GroupBox SubGroup = new GroupBox();
		private CheckBox ExtraCheck = new CheckBox();
		private Label ExtraLabel = new Label();
		private TrackBar ExtraTrack = new TrackBar();
		private NumericUpDown ExtraUpDown = new NumericUpDown();
		private Label LevelDLabel = new Label();
		private TrackBar LevelDTrack = new TrackBar();
		private NumericUpDown LevelDUpDown = new NumericUpDown();
		private Label LevelCLabel = new Label();
		private TrackBar LevelCTrack = new TrackBar();
		private NumericUpDown LevelCUpDown = new NumericUpDown();
		private Label Choice5Label = new Label();
		private ComboBox Choice5Combo = new ComboBox();

		private GroupBox SecondaryGroup = new GroupBox();
		private CheckBox LevelBCheck = new CheckBox();
		private Label LevelBLabel = new Label();
		private ComboBox LevelBCombo = new ComboBox();
		private Label LevelBTargetLabel = new Label();
		private Label LevelBValueLabel = new Label();
		private TrackBar LevelBTrack = new TrackBar();
		private NumericUpDown LevelBUpDown = new NumericUpDown();

		private GroupBox TertiaryGroup = new GroupBox();
		private CheckBox LevelACheck = new CheckBox();
		private Label LevelALabel = new Label();
		private ComboBox LevelACombo = new ComboBox();
		private Label LevelATargetLabel = new Label();
		private Label LevelAValueLabel = new Label();
		private TrackBar LevelATrack = new TrackBar();
		private NumericUpDown LevelAUpDown = new NumericUpDown();

		private CheckBox ValueTwoCheck = new CheckBox();
		private TrackBar ValueTwoTrack = new TrackBar();
		private NumericUpDown ValueTwoUpDown = new NumericUpDown();
		private Label AmountLabelA = new Label();
		private CheckBox ValueOneCheck = new CheckBox();
		private TrackBar ValueOneTrack = new TrackBar();
		private NumericUpDown ValueOneUpDown = new NumericUpDown();
		private Label AmountLabelB = new Label();
		private CheckBox SpeedCheck = new CheckBox();
		private TrackBar SpeedTrack = new TrackBar();
		private NumericUpDown SpeedUpDown = new NumericUpDown();
		private Label AmountLabelC = new Label();
		private CheckBox FlagNineCheck = new CheckBox();

		private GroupBox TimingGroup = new GroupBox();
		private CheckBox AutoExposureCheck = new CheckBox();
		private Label OptionLabelA = new Label();
		private TrackBar RateTrack = new TrackBar();
		private NumericUpDown RateUpDown = new NumericUpDown();
		private Label OptionLabelB = new Label();
		private TrackBar DelayHighTrack = new TrackBar();
		private NumericUpDown DelayHighUpDown = new NumericUpDown();
		private Label OptionLabelC = new Label();
		private TrackBar DelayMidTrack = new TrackBar();
		private NumericUpDown DelayMidUpDown = new NumericUpDown();
		private Label AltValueLabel = new Label();
		private TrackBar DelayLowTrack = new TrackBar();
		private NumericUpDown DelayLowUpDown = new NumericUpDown();

		private CheckBox ValueThreeCheck = new CheckBox();
		private TrackBar LevelTrackTwo = new TrackBar();
		private NumericUpDown ValueThreeUpDown = new NumericUpDown();
		private CheckBox ValueFourCheck = new CheckBox();
		private TrackBar LevelTrackOne = new TrackBar();
		private NumericUpDown ValueFourUpDown = new NumericUpDown();
		private CheckBox LimitCheck = new CheckBox();
		private TrackBar LevelTrackThree = new TrackBar();
		private NumericUpDown LimitUpDown = new NumericUpDown();
		private Label AmountLabelD = new Label();
		private CheckBox FlagEightCheck = new CheckBox();
		private CheckBox FlagSevenCheck = new CheckBox();

		private Label Choice3Label = new Label();
		private ComboBox Choice3Combo = new ComboBox();
		private ComboBox Choice2Combo = new ComboBox();
		private ComboBox Choice1Combo = new ComboBox();
		private CheckBox MirrorCheck = new CheckBox();
		private CheckBox AutoFocusCheck = new CheckBox();
		private CheckBox Option2Check = new CheckBox();
		private CheckBox HorizontalFlipCheck = new CheckBox();
		private Label Choice4Label = new Label();
		private ComboBox Choice4Combo = new ComboBox();
		private Label ValueLabel = new Label();
		private NumericUpDown ValueInput = new NumericUpDown();
		private TrackBar ValueSlider = new TrackBar();
		private GroupBox HiddenGroup = new GroupBox();
	}
}
