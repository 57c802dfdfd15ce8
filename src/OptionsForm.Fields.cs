using System.Windows.Forms;

namespace App
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// The profile being edited. The main window hands in its current values before showing
        /// the dialog and reads them back after OK.
        /// </summary>
        internal CaptureContext CurrentSource;

        internal CaptureTarget CurrentModules;

        internal ConfigSnapshot CurrentData;

        internal FileDetails CurrentLayout;

        internal FrameSettings CurrentOptions;

        internal ExtraData CurrentExtras;

        /// <summary>
        /// Set by the caller; while set, loading a preset keeps the layout in use.
        /// </summary>
        internal bool IsLocked;

        /// <summary>
        /// Set once a preset file has been loaded in this dialog.
        /// </summary>
        internal bool Loaded;

        /// <summary>
        /// The main window's run state when the dialog was opened.
        /// </summary>
        internal RunState ExitState;

        /// <summary>
        /// Set by the caller like IsLocked; while either is set, OnModeChanged keeps the option
        /// checks a category allows disabled.
        /// </summary>
        internal bool IsLocked2;

        /// <summary>
        /// The overrides as they were when the dialog was loaded; Cancel puts them back.
        /// </summary>
        private AppConfig savedValue;

        /// <summary>
        /// Whether the last key released in PrimaryCombo was Backspace.
        /// </summary>
        private bool backspacePressed;

        // The texts of the property rows, their values and the choice lists. PopulateForm gives
        // each its built-in default and then the language document's text.
        private LabelStrings labels = new LabelStrings();
        private ButtonStrings kindTexts = new ButtonStrings();
        private MenuStrings extras = new MenuStrings();
        private TitleStrings levelTexts = new TitleStrings();
        private ErrorStrings kinds = new ErrorStrings();
        private HeaderStrings severities = new HeaderStrings();
        private NoteStrings kinds2 = new NoteStrings();
        private TooltipStrings modes = new TooltipStrings();
        private StatusStrings rowLabels = new StatusStrings();
        private CaptionStrings choiceLabels = new CaptionStrings();

        // The language document replaces these four; the defaults keep the rows readable without
        // one. The suffix must not be empty, because PopulateForm strips it with string.Replace.
        private string labelSuffix = ":";
        private string placeholderText = "-";
        private string DefaultValue = "Off";
        private string SecondaryValue = "On";

        /// <summary>
        /// The four file categories CategoryCombo offers; only the first has a text in the
        /// language document.
        /// </summary>
        private string[] CategoryNames = new string[] { "", "", "", "" };

        private System.ComponentModel.IContainer components;
        private TabControl MainTabs;
        private TabPage resultsTab;
        private Panel sizePanel;
        private CheckBox AutoApplyCheck;
        private NumericUpDown AmountBox;
        private Panel numberPanel;
        private ComboBox ChoiceCombo;
        private RadioButton ModeOffRadio;
        private RadioButton ModeOnRadio;
        private DomainUpDown ValueSpinner;
        private ContextMenuStrip spinnerMenu;
        private Panel editPanel;
        private ComboBox partThreeCombo;
        private ComboBox partTwoCombo;
        private ComboBox partOneCombo;
        private Label partThreeLabel;
        private Label partTwoLabel;
        private Label partOneLabel;
        private NumericUpDown ValueBox;
        private ComboBox PrimaryCombo;
        private ItemListView ResultList;
        private ColumnHeader resultNameColumn;
        private ColumnHeader resultTypeColumn;
        private ColumnHeader resultValueColumn;
        private TabPage mainTab;
        private CheckBox OptionCheck1;
        private Label optionsLabel;
        private CheckBox OptionCheck7;
        private CheckBox OptionCheck2;
        private Button BrowseButton;
        private CheckBox OptionCheck6;
        private ComboBox cellEditor;
        private CheckBox OptionCheck3;
        private CheckBox OptionCheck5;
        private TextBox PathBox;
        private CheckBox OptionCheck4;
        private Label pathLabel;
        private Label typeLabel;
        private ComboBox TypeCombo;
        private ItemListView itemList;
        private ColumnHeader itemNameColumn;
        private ColumnHeader itemTypeColumn;
        private ColumnHeader itemValueColumn;
        private TabPage previewTab;
        private Panel previewPanel;
        private GroupBox secondaryGroup;
        private ComboBox channelCombo;
        private Label channelLabel;
        private ComboBox layoutCombo;
        private Button secondaryButton;
        private Label layoutLabel;
        private CheckBox customCheck;
        private Panel bottomSpacer;
        private GroupBox primaryGroup;
        private Button primaryButton;
        private CheckBox groupCheck;
        private GroupBox captureGroup;
        private CheckBox selectAllCheck;
        private CheckBox captureCheck;
        private Button customButton;
        private TabPage filterTab;
        private CheckBox extraCheck2;
        private Button browseButton;
        private Button defaultsButton;
        private GroupBox listGroup;
        private Button listButton;
        private ComboBox modeCombo;
        private GroupBox destGroup;
        private Button destButton;
        private ComboBox destCombo;
        private GroupBox sourceGroup;
        private ComboBox sourceCombo;
        private Button sourceButton;
        private CheckBox sourceCheck;
        private TabPage optionsTab;
        private GroupBox OptionsGroup;
        private ComboBox modeCombo2;
        private Label modeLabel2;
        private CheckBox extraCheck;
        private Label joinLabel;
        private CheckBox optionCheck;
        private Button browseButton2;
        private TextBox pathTextBox;
        private Label pathLabel2;
        private ComboBox CategoryCombo;
        private TabPage advancedTab;
        private ComboBox depthCombo;
        private Label modeLabel;
        private RadioButton x64Radio;
        private RadioButton x64Radio2;
        private Label archLabel;
        private Panel buttonPanel;
        private ActionButton menuHost;
        private Button cancelButton;
        private Button confirmButton;
        private Timer keyTimer;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem recentMenuItem;
        private ContextMenuStrip recentFilesMenu;
        private ToolStripMenuItem extraMenuItem;
        private SaveFileDialog profileSaveDialog;
        private Timer editTimer;
        private OpenFileDialog fileDialog;
    }
}
