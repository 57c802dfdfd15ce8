namespace App
{
    public partial class MainForm3
    {
        /// <summary>
        /// Where a queued group stands. Pending rows wait for a run, Queued ones for a free slot;
        /// Starting to Cancelling have a helper process; Finishing and Closing wait for the
        /// helper's window to go. Ready is reported with the output path when the helper is
        /// done; Marked and Editing mark Ready rows while a menu or dialog edits them.
        /// </summary>
        internal enum ItemState
        {
            Pending,
            Ready,
            Marked,
            Editing,
            Queued,
            Starting,
            Running,
            Paused,
            Suspended,
            CancelRequested,
            Cancelling,
            Finishing,
            Closing,
            Closed,
            Completed,
            Failed,
            Stopped,
            Skipped,
            Canceled,
            Held,
            Scheduled,
        }

        /// <summary>
        /// What the window is doing as a whole: nothing, running the queue, paused, or waiting
        /// for the helpers of a stopped run. cge is the mode in which only Ready rows may be
        /// changed.
        /// </summary>
        internal enum RunMode
        {
            Idle,
            Active,
            Paused,
            Stopping,
            cge,
        }

        /// <summary>
        /// The order in which added files are queued; its value is the index of the path
        /// options dialog's drop-down.
        /// </summary>
        internal enum OutputFormat
        {
            NameAscending,
            NameDescending,
            CreatedAscending,
            CreatedDescending,
            ModifiedAscending,
            ModifiedDescending,
        }

        /// <summary>
        /// Flags of the WMI Win32_OperatingSystem.Win32Shutdown call (SDK values).
        /// </summary>
        internal enum ShutdownFlags
        {
            LogOff = 0,
            Shutdown = 1,
            Reboot = 2,
            Forced = 4,
            PowerOff = 8,
            ForcedShutdown = Shutdown | Forced,
        }
    }
}
