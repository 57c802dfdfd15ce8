using System.Collections.Generic;

namespace App
{
    public partial class MainForm3
    {
        /// <summary>
        /// The watched folder: where it is, how often it is read, whether subfolders count and
        /// keep their structure under the destination, the files already queued from it, and the
        /// profile its files are converted with.
        /// </summary>
        internal class ExportSettings
        {
            internal string WatchFolder = "";
            internal int Interval = 1000;
            internal bool IncludeSubfolders;
            internal bool KeepStructure;
            internal List<string> KnownFiles = new List<string>();
            internal string Destination = "";
            internal CaptureContext Context;
            internal CaptureTarget Target;
            internal ConfigSnapshot Snapshot;
            internal FileDetails Details;
            internal FrameSettings Frame;
            internal ExtraData Extra;
        }
    }
}
