using System;
using System.Collections.Generic;

namespace App
{
    public partial class MainForm3
    {
        /// <summary>
        /// One row of the queue: its source files, where the output goes, the profile it is
        /// converted with, and the state of the helper process that runs it.
        /// </summary>
        internal class CounterEntry
        {
            internal List<FileEntry> Files;
            /// <summary>
            /// The planned output path.
            /// </summary>
            internal string OutputPath = "";
            /// <summary>
            /// The output the helper actually wrote, or empty.
            /// </summary>
            internal string WrittenPath = "";
            internal CaptureContext Context;
            internal CaptureTarget Target;
            internal ConfigSnapshot Snapshot;
            internal FrameSettings Frame;
            internal ExtraData Extra;
            internal ItemState State;
            /// <summary>
            /// Set when the helper reports that it aborted, so no more terminate requests go out.
            /// </summary>
            internal bool Aborted;
            internal bool ProgressReported;
            /// <summary>
            /// Set when the sources may be moved to the archive folder once the row completes.
            /// </summary>
            internal bool CanArchive;
            internal string StatusText = "";
            internal int RetryCount;
            /// <summary>
            /// Scans spent in Finishing while the helper's window is still there.
            /// </summary>
            internal int FailureCount;
            /// <summary>
            /// The helper's window.
            /// </summary>
            internal IntPtr Handle;
            /// <summary>
            /// The helper's process id.
            /// </summary>
            internal int ProcessId;
            internal int DeviceIndex = -1;
        }
    }
}
