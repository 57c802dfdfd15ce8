namespace App
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  public partial class MainForm2 : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel SeekLeftSpacer;
    private System.Windows.Forms.Panel SeekRightSpacer;
    private System.Windows.Forms.SplitContainer RootSplit;
    private System.Windows.Forms.Panel VolumePanel;
    private System.Windows.Forms.TrackBar VolumeTrackBar;
    private System.Windows.Forms.SplitContainer MainSplit;
    private PreviewHost SearchBox;
    private ActionButton ThirdGroup;
    private DetailListView DetailList;
    private System.Windows.Forms.ListView FrameList;
    private ActionButton FourthGroup;
    private System.Windows.Forms.Panel SeekPanel;
    private System.Windows.Forms.PictureBox SeekBar;
    private System.Windows.Forms.Button SeekRightButton;
    private System.Windows.Forms.Button SeekLeftButton;
    private System.Windows.Forms.Panel ToolbarPanel;
    private System.Windows.Forms.Panel ToolbarFiller;
    private System.Windows.Forms.Panel ToolbarButtons;
    private System.Windows.Forms.Button UpButton;
    private System.Windows.Forms.RadioButton ModeRadio;
    private System.Windows.Forms.Panel ToolbarSeparator8;
    private System.Windows.Forms.Button LastToolButton;
    private System.Windows.Forms.Panel ToolbarSeparator7;
    private System.Windows.Forms.Button DownButton;
    private System.Windows.Forms.Panel ToolbarSeparator6;
    private System.Windows.Forms.Button ActionButtonOne;
    private System.Windows.Forms.Panel ToolbarSeparator5;
    private System.Windows.Forms.Button ThirdButton;
    private System.Windows.Forms.Button FourthButton;
    private System.Windows.Forms.Panel ToolbarSeparator4;
    private System.Windows.Forms.RadioButton OptionThree;
    private System.Windows.Forms.RadioButton OptionFour;
    private System.Windows.Forms.Panel ToolbarSeparator3;
    private ActionButton SecondGroup;
    private System.Windows.Forms.RadioButton OptionTwo;
    private System.Windows.Forms.RadioButton OptionOne;
    private System.Windows.Forms.Panel ToolbarSeparator2;
    private ActionButton FirstGroup;
    private System.Windows.Forms.RadioButton AltRadio;
    private System.Windows.Forms.RadioButton PrimaryRadio;
    private System.Windows.Forms.Panel ToolbarSeparator1;
    private System.Windows.Forms.Button SecondButton;
    private System.Windows.Forms.Button FirstButton;
    private System.Windows.Forms.Panel SidePanel;
    private DetailListView SideList;
    private System.Windows.Forms.ColumnHeader SideColumn;
    private System.Windows.Forms.Panel SideButtonPanel;
    private System.Windows.Forms.Button ActionButtonSix;
    private System.Windows.Forms.Button ActionButtonSeven;
    private System.Windows.Forms.Panel SideSeparator3;
    private System.Windows.Forms.Button ExtraButtonOne;
    private System.Windows.Forms.Button ExtraButtonTwo;
    private System.Windows.Forms.Panel SideSeparator2;
    private System.Windows.Forms.Button ActionButtonFour;
    private System.Windows.Forms.Button ActionButtonThree;
    private System.Windows.Forms.Button ActionButtonTwo;
    private System.Windows.Forms.Panel SideSeparator1;
    private System.Windows.Forms.Button SideButtonTwo;
    private System.Windows.Forms.Button SideButtonOne;
    private System.Windows.Forms.Panel SettingsPanel;
    private System.Windows.Forms.Button SettingsButtonOne;
    private System.Windows.Forms.Button SettingsButtonTwo;
    private System.Windows.Forms.CheckBox SettingsCheckOne;
    private System.Windows.Forms.CheckBox SettingsCheckTwo;
    private System.Windows.Forms.CheckBox SettingsCheckThree;
    private System.Windows.Forms.ComboBox SettingsComboOne;
    private System.Windows.Forms.ComboBox SettingsComboTwo;
    private System.Windows.Forms.ComboBox SettingsComboThree;
    private System.Windows.Forms.NumericUpDown SettingsNumberOne;
    private System.Windows.Forms.NumericUpDown SettingsNumberTwo;
    private System.Windows.Forms.NumericUpDown SettingsNumberThree;
    private System.Windows.Forms.ComboBox SettingsComboFour;
    private System.Windows.Forms.ContextMenuStrip PrimaryMenu;
    private System.Windows.Forms.ToolStripMenuItem AutoStartItem;
    private System.Windows.Forms.ToolStripSeparator PrimaryMenuSeparator;
    private System.Windows.Forms.ToolStripMenuItem Step1Item;
    private System.Windows.Forms.ToolStripMenuItem Step4Item;
    private System.Windows.Forms.ToolStripMenuItem Step8Item;
    private System.Windows.Forms.ToolStripMenuItem Step12Item;
    private System.Windows.Forms.ToolStripMenuItem Step16Item;
    private System.Windows.Forms.ToolStripMenuItem Step24Item;
    private System.Windows.Forms.ToolStripMenuItem Step32Item;
    private System.Windows.Forms.Timer refreshTimer;
    private System.ComponentModel.BackgroundWorker scanWorker;
    private System.ComponentModel.BackgroundWorker SecondaryWorker;
    private System.Windows.Forms.ContextMenuStrip SecondaryMenu;
    private System.Windows.Forms.ToolStripMenuItem Minutes1Item;
    private System.Windows.Forms.ToolStripMenuItem Minutes2Item;
    private System.Windows.Forms.ToolStripMenuItem Minutes5Item;
    private System.Windows.Forms.ToolStripMenuItem Minutes10Item;
    private System.Windows.Forms.ToolStripMenuItem Minutes15Item;
    private System.Windows.Forms.ToolStripMenuItem Minutes30Item;
    private System.Windows.Forms.ToolStripMenuItem Minutes60Item;
    private System.ComponentModel.BackgroundWorker ThirdWorker;
    private System.Windows.Forms.ToolTip infoToolTip;
    private System.ComponentModel.BackgroundWorker auxWorker;
    private System.Windows.Forms.ToolTip balloonToolTip;
    private System.ComponentModel.BackgroundWorker fourthWorker;
    private System.Windows.Forms.Timer pollTimer;
    private System.Windows.Forms.ToolTip hintToolTip;
    private System.ComponentModel.BackgroundWorker fifthWorker;
    private System.ComponentModel.BackgroundWorker sixthWorker;
    private System.Windows.Forms.Timer slowTimer;
    private System.Windows.Forms.OpenFileDialog openDialog;
    private System.Windows.Forms.SaveFileDialog saveDialog;

    /// <summary>
    /// Every control field is null until InitializeComponent has run.
    /// </summary>
    public MainForm2()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      // components is null unless it has been assigned. When disposing is false the call comes
      // from the finalizer, and managed objects are not touched.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // This runs on every path, so the window handle and child controls are always released.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Draws the button's image in the middle of the button, greyed while it is disabled.
    /// </summary>
    private void DrawButtonImage(object sender, PaintEventArgs e)
    {
      ButtonBase button = (ButtonBase)sender;
      // The early return avoids reading Image.Width on a null image.
      if (button.Image == null)
      {
        return;
      }
      // Integer division puts any odd spare pixel on the right. A 75-wide button with a 16-wide
      // image gives x = 29, leaving 29 pixels left and 30 right. An image wider than the button
      // gives a negative x and is clipped on both sides.
      int x = (button.Width - button.Image.Width) / 2;
      int y = (button.Height - button.Image.Height) / 2;
      if (button.Enabled)
      {
        // Passing width and height draws the image at its pixel size instead of scaling it by its
        // stored resolution.
        e.Graphics.DrawImage(button.Image, x, y, button.Image.Width, button.Image.Height);
      }
      else
      {
        // The greyed image is blended toward the colour given, so it is the button's BackColor
        // that makes it match the face.
        ControlPaint.DrawImageDisabled(e.Graphics, button.Image, x, y, button.BackColor);
      }
    }

    /// <summary>
    /// Draws the arrow of a seek button in the middle of it: pointing left on the left button
    /// and right on the right one, greyed while the button is disabled.
    /// </summary>
    private void DrawButtonSymbol(object sender, PaintEventArgs e)
    {
      Button button = (Button)sender;
      // For a 24 by 24 button the centre is (12, 12) and size is 24 / 4 = 6. The left arrow then
      // has its tip at (9, 12) and its back corners at (15, 6) and (15, 18).
      int cx = button.Width / 2;
      int cy = button.Height / 2;
      // Using the smaller side keeps the arrow inside a non-square button. A side under 4 pixels
      // gives size 0, and all three points collapse onto the centre.
      int size = Math.Min(button.Width, button.Height) / 4;
      Point[] arrow;
      // Any button other than SeekLeftButton gets the right-pointing arrow, so this handler
      // belongs only on the two seek buttons.
      if (button == SeekLeftButton)
      {
        arrow = new Point[] { new Point(cx - size / 2, cy), new Point(cx + size / 2, cy - size), new Point(cx + size / 2, cy + size) };
      }
      else
      {
        arrow = new Point[] { new Point(cx + size / 2, cy), new Point(cx - size / 2, cy - size), new Point(cx - size / 2, cy + size) };
      }
      // System brushes follow the user's colour scheme and must not be disposed.
      e.Graphics.FillPolygon(button.Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
    }

    /// <summary>
    /// The step items share the check margin of their menu: the one clicked is checked and the
    /// others are cleared.
    /// </summary>
    private void OnStepItemClick(object sender, EventArgs e)
    {
      // sender is cast, so this handler may only be attached to menu items. A sender outside the
      // list leaves every step item cleared.
      CheckOnly((ToolStripMenuItem)sender, Step1Item, Step4Item, Step8Item, Step12Item, Step16Item, Step24Item, Step32Item);
    }

    private void OnMinutesItemClick(object sender, EventArgs e)
    {
      CheckOnly((ToolStripMenuItem)sender, Minutes1Item, Minutes2Item, Minutes5Item, Minutes10Item, Minutes15Item, Minutes30Item, Minutes60Item);
    }

    /// <summary>
    /// Every item is set, not just the old and new one, so exactly one is checked whatever the
    /// earlier state was. Clicking the checked item keeps it checked, so the menu cannot clear the
    /// choice.
    /// </summary>
    private static void CheckOnly(ToolStripMenuItem chosen, params ToolStripMenuItem[] items)
    {
      foreach (ToolStripMenuItem item in items)
      {
        item.Checked = item == chosen;
      }
    }

    private void OnVolumeScroll(object sender, EventArgs e)
    {
    }

    private void OnPanelEnter(object sender, EventArgs e)
    {
    }

    private void OnPreviewPaint(object sender, PaintEventArgs e)
    {
    }

    private void OnGroupButtonClick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// ListView raises this only in VirtualMode, once for each row index it needs to show.
    /// </summary>
    private void OnDetailRetrieveItem(object sender, RetrieveVirtualItemEventArgs e)
    {
    }

    private void OnDetailListClick(object sender, EventArgs e)
    {
    }

    private void OnFrameRetrieveItem(object sender, RetrieveVirtualItemEventArgs e)
    {
    }

    private void OnFrameListClick(object sender, EventArgs e)
    {
    }

    private void OnSeekBarPaint(object sender, PaintEventArgs e)
    {
    }

    private void OnSeekBarMouseLeave(object sender, EventArgs e)
    {
    }

    private void OnSeekBarMouseUp(object sender, MouseEventArgs e)
    {
    }

    private void OnSeekButtonClick(object sender, EventArgs e)
    {
    }

    private void OnUpButtonClick(object sender, EventArgs e)
    {
    }

    private void OnModeRadioMouseDown(object sender, MouseEventArgs e)
    {
    }

    private void OnLastToolButtonClick(object sender, EventArgs e)
    {
    }

    private void OnDownButtonClick(object sender, EventArgs e)
    {
    }

    private void OnActionButtonOneClick(object sender, EventArgs e)
    {
    }

    private void OnThirdOrFourthButtonClick(object sender, EventArgs e)
    {
    }

    private void OnSecondOptionPairMouseDown(object sender, MouseEventArgs e)
    {
    }

    private void OnSecondOptionPairMouseLeave(object sender, EventArgs e)
    {
    }

    private void OnSecondOptionPairMouseUp(object sender, MouseEventArgs e)
    {
    }

    private void OnFirstOptionPairMouseDown(object sender, MouseEventArgs e)
    {
    }

    private void OnFirstOptionPairMouseLeave(object sender, EventArgs e)
    {
    }

    private void OnFirstOptionPairMouseUp(object sender, MouseEventArgs e)
    {
    }

    private void OnRadioMouseDown(object sender, MouseEventArgs e)
    {
    }

    private void OnRadioMouseLeave(object sender, EventArgs e)
    {
    }

    private void OnRadioMouseUp(object sender, MouseEventArgs e)
    {
    }

    private void OnSecondButtonClick(object sender, EventArgs e)
    {
    }

    private void OnFirstButtonClick(object sender, EventArgs e)
    {
    }

    private void OnSideListClick(object sender, EventArgs e)
    {
    }

    private void OnActionButtonSixClick(object sender, EventArgs e)
    {
    }

    private void OnActionButtonSevenClick(object sender, EventArgs e)
    {
    }

    private void OnExtraButtonClick(object sender, EventArgs e)
    {
    }

    private void OnActionButtonFourClick(object sender, EventArgs e)
    {
    }

    private void OnActionButtonThreeClick(object sender, EventArgs e)
    {
    }

    private void OnActionButtonTwoClick(object sender, EventArgs e)
    {
    }

    private void OnSideButtonClick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// A Windows Forms Timer ticks on the UI thread, so a tick may touch controls. A slow tick
    /// delays later ticks rather than overlapping them.
    /// </summary>
    private void OnRefreshTimerTick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// DoWork runs on a pool thread and must not touch controls. ProgressChanged and
    /// RunWorkerCompleted are raised through the synchronization context captured by
    /// RunWorkerAsync, which is the UI thread when it is started from there.
    /// </summary>
    private void OnScanDoWork(object sender, DoWorkEventArgs e)
    {
    }

    private void OnScanProgressChanged(object sender, ProgressChangedEventArgs e)
    {
    }

    private void OnScanCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
    }

    private void OnSecondaryDoWork(object sender, DoWorkEventArgs e)
    {
    }

    private void OnSecondaryProgressChanged(object sender, ProgressChangedEventArgs e)
    {
    }

    private void OnSecondaryCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
    }

    private void OnThirdDoWork(object sender, DoWorkEventArgs e)
    {
    }

    private void OnThirdProgressChanged(object sender, ProgressChangedEventArgs e)
    {
    }

    private void OnThirdCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
    }

    private void OnAuxDoWork(object sender, DoWorkEventArgs e)
    {
    }

    private void OnAuxProgressChanged(object sender, ProgressChangedEventArgs e)
    {
    }

    private void OnAuxCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
    }

    private void OnFourthDoWork(object sender, DoWorkEventArgs e)
    {
    }

    private void OnFourthProgressChanged(object sender, ProgressChangedEventArgs e)
    {
    }

    private void OnFourthCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
    }

    private void OnPollTimerTick(object sender, EventArgs e)
    {
    }

    private void OnFifthDoWork(object sender, DoWorkEventArgs e)
    {
    }

    private void OnFifthProgressChanged(object sender, ProgressChangedEventArgs e)
    {
    }

    private void OnFifthCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
    }

    private void OnSlowTimerTick(object sender, EventArgs e)
    {
    }

    private void OnFormDeactivate(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Setting e.Cancel here keeps the form open, and FormClosed is then not raised.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
    }

    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Shown is raised once, after Load, when the form is first displayed.
    /// </summary>
    private void OnFormShown(object sender, EventArgs e)
    {
    }

    private void OnFormLocationChanged(object sender, EventArgs e)
    {
    }

    private void OnFormResize(object sender, EventArgs e)
    {
    }
  }
}
