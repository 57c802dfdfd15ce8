/*
 * Sets up the main window. The constructor builds the layout, takes the screen DPI into the shared
 * DeviceProfile, rescales the form from DeviceProfile.DpiX, and then loads window placement and
 * the lookup template from an XML settings file. DeviceProfile holds the state these methods
 * share: ScaleX is the screen DPI, measured here only while it is still zero. ScaleY is the DPI
 * the layout is currently scaled to, and Origin and Extent are the location and size the window
 * should take. ScaleForDpi runs before LoadWindowSettings, and RestoreWindowState, which has an
 * event-handler signature, applies Origin and Extent to the form.
 */
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace App
{
    public partial class MainForm3 : Form
    {
        private const int BaseWidth = 736;

        private List<MainForm3.CounterEntry> fileGroups = new List<MainForm3.CounterEntry>();

        /// <summary>
        /// Settings element selected from the XML store by LoadWindowSettings. It stays null when
        /// the settings file does not exist, and LoadWindowSettings stops reading as soon as the
        /// selection comes back null.
        /// </summary>
        private XmlNode settingsNode;

        /// <summary>
        /// Set to true by RestoreWindowState; none of the methods below reset it.
        /// </summary>
        private bool isRestoring;

        private BackgroundWorker backgroundWorker = new BackgroundWorker();

        private MainForm3.ExportSettings currentWorker;

        private List<string> messageLog = new List<string>();

        private bool isLoading;

        private int pageIndex;

        private nint nativeHandle;

        private int dividerPosition;

        private int errorCount;

        private List<MainForm3.FileEntry2> fileEntries;

        private nint previousHandle;

        private MainForm3.RunMode runMode;

        private StringBuilder logBuilder = new StringBuilder();

        /// <summary>
        /// Field initializers like this one run before the constructor body, so each
        /// ByteText.Decode call in these fields completes before BuildLayout is called.
        /// </summary>
        private string encodedText01 = ByteText.Decode(new byte[]{
			9,
			59,
			9,
			94,
			125,
			9,
			91,
			34,
			60,
			59,
			13,
			35,
			60,
			38,
			124,
			39,
			10
		});

        private string encodedText02 = ByteText.Decode(new byte[]{
			9,
			42,
			9,
			94,
			125,
			9,
			91,
			34,
			60,
			59,
			13,
			35,
			60,
			38,
			124,
			39,
			10
		});

        private string encodedText03 = ByteText.Decode(new byte[]{
			125,
			62,
			33,
			35,
			39,
			38,
			124,
			10,
			9,
			34,
			35,
			95,
			91,
			41,
			92,
			32,
			58,
			34,
			63,
			92,
			33
		});

        private string encodedText04 = ByteText.Decode(new byte[]{
			124,
			94,
			36,
			123,
			10,
			42,
			126,
			33,
			10
		});

        private string encodedText05 = ByteText.Decode(new byte[]{
			125,
			59,
			63,
			36,
			9,
			42,
			92,
			124,
			59,
			38,
			32,
			13
		});

        private string encodedText06 = ByteText.Decode(new byte[]{
			125,
			59,
			39,
			95,
			91,
			41,
			32,
			33,
			10
		});

        private string encodedText07 = ByteText.Decode(new byte[]{
			125,
			59,
			39,
			95,
			44,
			41,
			10
		});

        private string encodedText08 = ByteText.Decode(new byte[]{
			9,
			59,
			35,
			95,
			44,
			41,
			40,
			94,
			10
		});

        private string encodedText09 = ByteText.Decode(new byte[]{
			124,
			42,
			39,
			36,
			9,
			41,
			92,
			34,
			60,
			13
		});

        private string encodedText10 = ByteText.Decode(new byte[]{
			9,
			34,
			63,
			95,
			63,
			42,
			10
		});

        private string encodedText11 = ByteText.Decode(new byte[]{
			125,
			96,
			35,
			95,
			91,
			44,
			9
		});

        private string encodedText12 = ByteText.Decode(new byte[]{
			9,
			62,
			63,
			35,
			37,
			38,
			126,
			33,
			58,
			33
		});

        private int retryCount;

        private CameraSession scaleMode;

        private List<int> indexList = new List<int>();

        /// <summary>
        /// Starts true, unlike the other bool fields, which start false.
        /// </summary>
        private bool isReady = true;

        private FormWindowState lastWindowState;

        private bool isDirty;

        private string lastDirectory = "";

        private bool fileCopyDone;

        private bool cancelRequested;

        private bool countersReady;

        private bool isBusy;

        private List<PerformanceCounter> counters = new List<PerformanceCounter>();

        private Stopwatch elapsedTimer;

        private MainForm3.ProgressInfo progressInfo;

        private object syncLock = new object();

        private RunState exitState = RunState.Stopped;

        private IContainer components;

        /// <summary>
        /// When the form is rescaled after its first scaling, ScaleForDpi passes this menu and the
        /// other context menus it lists to ColumnHelper.ScaleMenu.
        /// </summary>
        private ContextMenuStrip gridContextMenu;

        private ToolStripMenuItem gridCopyItem;

        private Timer refreshTimer;

        private OpenFileDialog fileChooser;

        private SaveFileDialog saveDialog;

        private FolderBrowserDialog folderDialog;

        private ToolStripMenuItem exportItem;

        private DataGridViewTextBoxColumn columnFileName;

        private DataGridViewTextBoxColumn columnFolder;

        private DataGridViewTextBoxColumn columnSize;

        private DataGridViewTextBoxColumn columnDate;

        private DataGridViewTextBoxColumn columnStatus;

        private DataGridViewTextBoxColumn columnType;

        private DataGridViewTextBoxColumn columnHash;

        private ProgressColumn primaryGridModel;

        private DataGridViewTextBoxColumn columnNotes;

        private StatusStrip statusBar;

        private ToolStripStatusLabel statusLabel;

        private ToolStripStatusLabel statusLabelCenter;

        private ToolStripMenuItem viewMenuItem;

        private ToolStripStatusLabel statusLabelRight;

        private Button runButton;

        private DataGridView fileGrid;

        private Panel sidePanel;

        private DataGridViewTextBoxColumn columnPathPart;

        private DataGridViewTextBoxColumn columnCount;

        private DataGridViewTextBoxColumn columnRank;

        private BackgroundWorker scanWorker;

        private ContextMenuStrip treeContextMenu;

        private ToolStripMenuItem SortByNameItem;

        private ToolStripMenuItem SortBySizeItem;

        private ToolStripMenuItem SortByDateItem;

        private ToolStripMenuItem exportCompactMenu;

        private ToolStripMenuItem SortByTypeItem;

        private ToolStripMenuItem SortByStatusItem;

        private ContextMenuStrip listContextMenu;

        private ToolStripMenuItem editRowItem;

        private ToolStripMenuItem listRevealItem;

        private ContextMenuStrip previewContextMenu;

        private ToolStripMenuItem FirstColumnItem;

        private ToolStripMenuItem SecondColumnItem;

        private ToolStripMenuItem ThirdColumnItem;

        private ToolStripMenuItem FifthColumnItem;

        private ToolStripMenuItem TenthColumnItem;

        private ToolStripMenuItem EleventhColumnItem;

        private ToolStripMenuItem TwelfthColumnItem;

        private ToolStripMenuItem ThirteenthColumnItem;

        private ToolStripMenuItem FourteenthColumnItem;

        private ToolStripMenuItem FifteenthColumnItem;

        private ToolStripMenuItem ExtraColumnItem;

        private ToolStripMenuItem previewCloseItem;

        private NotifyIcon trayIcon;

        private ContextMenuStrip gridMenu;

        private ToolStripMenuItem extractMenuItem;

        private ToolStripMenuItem extractToMenuItem;

        private ToolStripMenuItem ConfirmExitItem;

        private ProgressColumn secondaryGridModel;

        private ProgressColumn detailGridModel;

        private DataGridViewTextBoxColumn columnExtra;

        private Panel topPanel;

        private ContextMenuStrip toolsContextMenu;

        private ContextMenuStrip optionsContextMenu;

        private ToolStripMenuItem optionsFirstItem;

        private ToolStripMenuItem optionsSecondItem;

        private ToolStripMenuItem optionsThirdItem;

        private ActionButton toolButton;

        private ContextMenuStrip outputContextMenu;

        private ToolStripMenuItem outputFirstItem;

        private ToolStripMenuItem outputSecondItem;

        private ToolStripSeparator outputSeparator;

        private ToolStripMenuItem outputThirdItem;

        private ToolStripMenuItem outputFourthItem;

        private ContextMenuStrip exportContextMenu;

        private ToolStripMenuItem exportFirstItem;

        private ToolStripMenuItem exportSecondItem;

        private ToolStripMenuItem exportThirdItem;

        private ToolStripMenuItem exportFourthItem;

        private ToolStripMenuItem exportFifthItem;

        private ContextMenuStrip viewContextMenu;

        private ToolStripMenuItem viewFirstItem;

        private ToolStripMenuItem viewSecondItem;

        private ToolStripMenuItem viewThirdItem;

        private ToolStripMenuItem viewFourthItem;

        private ToolStripMenuItem viewFifthItem;

        private Panel bottomPanel;

        private ContextMenuStrip footerContextMenu;

        private ToolStripMenuItem footerFirstItem;

        private ToolStripMenuItem footerSecondItem;

        private ToolStripSeparator footerSeparatorOne;

        private ToolStripSeparator footerSeparatorTwo;

        private ToolStripMenuItem footerThirdItem;

        private ContextMenuStrip helpContextMenu;

        private ToolStripMenuItem helpAboutItem;

        private ToolStripMenuItem helpSecondItem;

        private ToolStripMenuItem helpThirdItem;

        private ToolStripMenuItem helpFourthItem;

        private ToolStripMenuItem helpFifthItem;

        private SaveFileDialog reportDialog;

        private ToolStripSeparator reportSeparator;

        private ToolStripMenuItem reportItem;

        private Timer statusTimer;

        private ToolStripSeparator settingsSeparator;

        private ToolStripMenuItem settingsItem;

        private ToolStripMenuItem languageItem;

        private ToolStripMenuItem themeItem;

        private ProgressColumn summaryGridModel;

        private ToolStripMenuItem flipItem;

        private ToolStripMenuItem rotateItem;

        private ContextMenuStrip editContextMenu;

        private ToolStripMenuItem advancedEditItem;

        private ToolStripSeparator editSeparator;

        private ContextMenuStrip queueContextMenu;

        private ToolStripMenuItem queueStartItem;

        private ToolStripMenuItem batchStopItem;

        private ContextMenuStrip batchContextMenu;

        private ToolStripMenuItem batchStartItem;

        private ToolStripSeparator batchSeparator;

        private SaveFileDialog batchSaveDialog;

        private BackgroundWorker batchWorker;

        private ToolStripMenuItem thumbnailItem;

        private ToolStripSeparator thumbnailSeparatorTwo;

        private ContextMenuStrip searchContextMenu;

        private ToolStripMenuItem searchFindItem;

        private ToolStripMenuItem searchReplaceItem;

        private ToolStripSeparator searchSeparator;

        private ToolTip toolTip;

        private ToolStripSeparator thumbnailSeparatorOne;

        private ToolStripMenuItem thumbnailSaveItem;

        private Timer pollTimer;

        private ToolStripMenuItem statusResetItem;

        private ToolStripSeparator statusSeparator;

        private ToolStripMenuItem statusDetailItem;

        private ActionButton addButton;

        private ActionButton tertiaryFilterModel;

        private ActionButton removeButton;

        private ActionButton deleteButton;

        private ActionButton scanButton;

        private ActionButton clearButton;

        private ActionButton settingsButton;

        private ActionButton2 summaryLabel;

        private Timer animationTimer;

        private ToolStripMenuItem progressCancelItem;

        private ToolStripSeparator progressSeparator;

        private Button actionButton;

        private ToolStripMenuItem StartMinimizedItem;

        private DataGridViewTextBoxColumn columnTotal;

        private BackgroundWorker exportWorker;

        private ContextMenuStrip historyContextMenu;

        private ToolStripMenuItem historyClearItem;

        private ToolStripMenuItem ShowSystemItem;

        private ToolStripMenuItem alwaysOnTopMenu;

        private ToolStripSeparator historySeparatorOne;

        private ToolStripMenuItem historyOpenItem;

        private ToolStripSeparator historySeparatorTwo;

        private Timer historyTimer;

        private ToolStripMenuItem historyShowItem;

        private ToolStripMenuItem batchEditItem;

        private BackgroundWorker registerWorker;

        private BackgroundWorker cleanupWorker;

        private ToolStripMenuItem lockItem;

        private Timer lockTimer;

        private ToolStripMenuItem unlockItem;

        private DataGridViewTextBoxColumn columnSource;

        private DataGridViewTextBoxColumn columnTarget;

        private DataGridViewTextBoxColumn columnFormat;

        private DataGridViewTextBoxColumn columnDuration;

        private DataGridViewTextBoxColumn columnResolution;

        private DataGridViewCheckBoxColumn columnSelected;

        private DataGridViewTextBoxColumn columnBitrate;

        private DataGridViewTextBoxColumn columnCodec;

        private DataGridViewTextBoxColumn columnFrameRate;

        private DataGridViewTextBoxColumn columnAudio;

        private DataGridViewTextBoxColumn columnChannels;

        private DataGridViewTextBoxColumn columnSampleRate;

        private DataGridViewTextBoxColumn columnProgress;

        private DataGridViewTextBoxColumn columnMessage;

        private ProgressColumn progressGridModel;

        private DataGridViewTextBoxColumn columnRemaining;

        private ToolStripMenuItem presetItem;

        private ToolStripMenuItem presetSaveItem;

        private ToolStripMenuItem presetLoadItem;

        private ToolStripMenuItem presetDeleteItem;

        private ContextMenuStrip archiveContextMenu;

        private ToolStripMenuItem archiveOpenItem;

        private ToolStripMenuItem archiveAddItem;

        private ToolStripMenuItem archiveExtractItem;

        private ToolStripMenuItem archiveTestItem;

        private ToolStripMenuItem archiveInfoItem;

        private ToolStripMenuItem archivePropertiesItem;

        private ToolStripMenuItem archiveCopyItem;

        private ToolStripMenuItem archiveMoveItem;

        private ToolStripMenuItem archiveDeleteItem;

        private DataGridViewTextBoxColumn columnArchive;

        private ContextMenuStrip shortcutContextMenu;

        private ToolStripMenuItem shortcutCopyItem;

        private ToolStripMenuItem shortcutPasteItem;

        private ToolStripMenuItem shortcutHelpItem;

        /// <summary>
        /// Order matters: build the controls, fix the DPI values, scale, set defaults for
        /// placement, then let stored settings override those defaults.
        /// </summary>
        public MainForm3()
        {
            // Runs before anything scales the form or reads fileGrid.RowTemplate below.
            this.BuildLayout();
            // ScaleX is measured only once, and a nonzero value already in DeviceProfile is kept.
            // Reading base.Handle forces the window handle to be created, so Graphics.FromHwnd has
            // a window to query.
            if (DeviceProfile.ScaleX == 0f)
            {
                Graphics graphics = Graphics.FromHwnd(base.Handle);
                DeviceProfile.ScaleX = graphics.DpiX;
                graphics.Dispose();
            }
            // A zero ScaleY marks this as the first scaling. ScaleForDpi then scales from
            // DeviceProfile.DpiX, skips the font and menu branch, and sets ScaleY to the target
            // DPI. The cast to int drops any fractional part of the measured DPI.
            DeviceProfile.ScaleY = 0f;
            this.ScaleForDpi((int)DeviceProfile.ScaleX);
            // Row height is 26 at DpiX and grows in proportion to the scaled DPI. If DpiX were 96
            // and ScaleY 144, the height would be 26 * 144 / 96 = 39. Any fraction is truncated by
            // the cast.
            this.fileGrid.RowTemplate.Height = (int)(26f * DeviceProfile.ScaleY / DeviceProfile.DpiX);
            // The current location and size become the defaults. LoadWindowSettings may overwrite
            // them with stored values, so these lines must come before that call.
            DeviceProfile.Origin = base.Location;
            DeviceProfile.Extent = base.Size;
            this.LoadWindowSettings();
            this.InitializeForm();
        }

        /// <summary>
        /// Rescales the form from the DPI it is laid out for to the target DPI b, and records b in
        /// DeviceProfile.ScaleY. The current DPI is ScaleY, or DpiX when ScaleY is zero. When
        /// current and target match, only ScaleY is written and nothing is rescaled.
        /// </summary>
        private void ScaleForDpi(int b)
        {
            float size = 0f;
            if (DeviceProfile.ScaleY == 0f)
            {
                size = DeviceProfile.DpiX;
            }
            else
            {
                size = DeviceProfile.ScaleY;
            }
            float size2 = (float)b;
            if (size2 != size)
            {
                this.SuspendLayout();
                // Ratio of target to current DPI, used for both axes. For example, a current 96
                // and a target 120 give 1.25.
                float num = size2 / size;
                base.Scale(new SizeF(num, num));
                // A nonzero ScaleY means the form was scaled before, so the font and context menus
                // are rescaled as well. On the first scaling only base.Scale runs.
                if (DeviceProfile.ScaleY != 0f)
                {
                    // These two values multiply out to Font.Size * size2 / ScaleY, because the
                    // ScaleX factors cancel. For example, a 9-point font with ScaleY 96 and target
                    // 144 becomes 13.5 points. ScaleY must still hold the old DPI here, which is
                    // why it is updated only after the menus.
                    float size3 = this.Font.Size * (DeviceProfile.ScaleX / DeviceProfile.ScaleY);
                    float num2 = size2 / DeviceProfile.ScaleX;
                    this.Font = new Font(this.Font.FontFamily, size3 * num2, this.Font.Style);
                    ColumnHelper.ScaleMenu(this.gridContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.previewContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.historyContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.searchContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.helpContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.shortcutContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.archiveContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.treeContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.listContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.gridMenu, size2);
                    ColumnHelper.ScaleMenu(this.toolsContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.optionsContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.outputContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.exportContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.viewContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.footerContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.editContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.batchContextMenu, size2);
                    ColumnHelper.ScaleMenu(this.queueContextMenu, size2);
                    // Updated before ApplyScaledLayout, so anything that method reads from
                    // DeviceProfile.ScaleY is already the new DPI.
                    DeviceProfile.ScaleY = size2;
                    this.ApplyScaledLayout();
                }
                else
                {
                    DeviceProfile.ScaleY = size2;
                }
                // Pairs with SuspendLayout above, so layout is recomputed once after the scale and
                // font changes rather than after each one.
                this.ResumeLayout();
            }
            else
            {
                DeviceProfile.ScaleY = size2;
            }
        }

        /// <summary>
        /// Chooses DeviceProfile.LookupTemplate from the UI culture. If a settings file exists in
        /// the roaming application data folder, it then overrides that choice and the stored window
        /// size and position with values from the settings XML. When the file is missing it sets
        /// AppConfig.FirstRunStamp instead.
        /// </summary>
        private void LoadWindowSettings()
        {
            XmlNode xmlNode = null;
            // Scratch target for int.TryParse, reused for each of the four numeric values.
            int width = 0;
            try
            {
                // The culture's two-letter language code is compared with one fixed code. A match
                // stores that same code; any other language stores the default, which the catch
                // block also uses.
                if (Application.CurrentCulture.TwoLetterISOLanguageName == ByteText.Decode(new byte[]{
					59,
					124,
					13,
					13
				}))
                {
                    DeviceProfile.LookupTemplate = ByteText.Decode(new byte[]{
						59,
						124,
						13,
						13
					});
                }
                else
                {
                    DeviceProfile.LookupTemplate = ByteText.Decode(new byte[]{
						58,
						34,
						36,
						10
					});
                }
            }
            catch
            {
                DeviceProfile.LookupTemplate = ByteText.Decode(new byte[]{
					58,
					34,
					36,
					10
				});
            }
            // The file checked is named from ProductName plus a fixed suffix.
            try
            {
                if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName + ByteText.Decode(new byte[]{
					126,
					62,
					62,
					35,
					44,
					40,
					32,
					95,
					59,
					94,
					32,
					13
				}))))
                {
                    // The existence check above only chooses between this branch and the first-run
                    // branch; SettingsStore.Load is then called with an empty string.
                    this.settingsNode = SettingsStore.Load("").SelectSingleNode(ByteText.Decode(new byte[]{
						58,
						59,
						36,
						35,
						41,
						38,
						32,
						124,
						58,
						42,
						39,
						36,
						93,
						37,
						126,
						33,
						59,
						94,
						36,
						35,
						41
					}));
                    // Without the settings element nothing else is read, and the culture-based
                    // template and the constructor's size and location stay as they are.
                    if (this.settingsNode == null)
                    {
                        return;
                    }
                    xmlNode = this.settingsNode.SelectSingleNode(ByteText.Decode(new byte[]{
						59,
						62,
						13,
						35,
						41,
						38,
						40,
						34,
						58,
						94,
						32,
						35,
						125
					}));
                    // A stored value replaces the culture-based choice made above whenever the
                    // node exists, even if its text is empty.
                    if (xmlNode != null)
                    {
                        DeviceProfile.LookupTemplate = xmlNode.InnerText;
                    }
                    xmlNode = this.settingsNode.SelectSingleNode(ByteText.Decode(new byte[]{
						58,
						38,
						36,
						36,
						93,
						40,
						125,
						36,
						59,
						94,
						63,
						123,
						9,
						39,
						10
					}));
                    // Each numeric value is applied only when its node exists and its text parses
                    // as an int. Otherwise the value set by the constructor stays. Any parsed int
                    // is taken as stored, with no range check.
                    if (xmlNode != null && int.TryParse(xmlNode.InnerText, out width))
                    {
                        // Setting Width in place compiles only because Extent is a field, since
                        // Size is a struct.
                        DeviceProfile.Extent.Width = width;
                    }
                    xmlNode = this.settingsNode.SelectSingleNode(ByteText.Decode(new byte[]{
						58,
						38,
						36,
						36,
						93,
						40,
						125,
						9,
						58,
						34,
						33,
						35,
						60,
						39,
						92,
						33,
						10
					}));
                    if (xmlNode != null && int.TryParse(xmlNode.InnerText, out width))
                    {
                        DeviceProfile.Extent.Height = width;
                    }
                    xmlNode = this.settingsNode.SelectSingleNode(ByteText.Decode(new byte[]{
						58,
						38,
						36,
						36,
						93,
						40,
						125,
						58,
						59,
						42,
						62,
						34,
						13
					}));
                    // Origin.X here and Origin.Y below are set the same way, and
                    // RestoreWindowState later applies Origin as the form's Location.
                    if (xmlNode != null && int.TryParse(xmlNode.InnerText, out width))
                    {
                        DeviceProfile.Origin.X = width;
                    }
                    xmlNode = this.settingsNode.SelectSingleNode(ByteText.Decode(new byte[]{
						58,
						38,
						36,
						36,
						93,
						40,
						125,
						58,
						59,
						42,
						62,
						34,
						63
					}));
                    if (xmlNode != null && int.TryParse(xmlNode.InnerText, out width))
                    {
                        DeviceProfile.Origin.Y = width;
                    }
                }
                else
                {
                    // Reached only when the settings file is missing. The value is the integer sum
                    // of year, month and day, not the three numbers written side by side.
                    AppConfig.FirstRunStamp = DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the DeviceProfile size and location to the form, then the window state chosen by
        /// ApplyStartupOptions.
        /// </summary>
        private void RestoreWindowState(object b, EventArgs d)
        {
            this.isRestoring = true;
            FormWindowState windowState = FormWindowState.Normal;
            // A minimized window is first brought back to Normal, so the size and location set
            // below act on a normal window.
            if (base.WindowState == FormWindowState.Minimized)
            {
                base.WindowState = FormWindowState.Normal;
            }
            // ApplyStartupOptions may change the target state through the ref argument; if it does
            // not, the target stays Normal.
            this.ApplyStartupOptions(ref windowState);
            // Size and Location are assigned only when they differ from the stored values, which
            // avoids a redundant resize or move.
            if (base.Size != DeviceProfile.Extent)
            {
                base.Size = DeviceProfile.Extent;
            }
            if (base.Location != DeviceProfile.Origin)
            {
                base.Location = DeviceProfile.Origin;
            }
            // A Maximized or Minimized target is set after the bounds, so the bounds applied above
            // are the ones the window returns to when restored.
            if (windowState != FormWindowState.Normal)
            {
                base.WindowState = windowState;
                return;
            }
            // With a Normal target, the window is put back to Normal if it is, for example,
            // maximized at this point.
            if (base.WindowState != FormWindowState.Normal)
            {
                base.WindowState = FormWindowState.Normal;
            }
        }
    }
}
