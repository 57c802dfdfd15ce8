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
        internal RunState ynx;
    }
}
