namespace App
{
    public partial class MainForm3
    {
        /// <summary>
        /// The settings new rows are queued with: the output folder, the folder finished sources
        /// are moved to, a third folder of the path options, the queue order and the profile.
        /// </summary>
        internal static class ArchiveConfig
        {
            /// <summary>
            /// The folder the sources of completed rows are moved to; empty moves nothing.
            /// </summary>
            internal static string ArchiveFolder = "";
            internal static string Destination = "";
            internal static string OtherFolder = "";
            internal static OutputFormat SortOrder;
            internal static CaptureContext Context;
            internal static CaptureTarget Target;
            internal static ConfigSnapshot Snapshot;
            internal static FileDetails Details;
            internal static FrameSettings Frame;
            internal static ExtraData Extra;
        }
    }
}
