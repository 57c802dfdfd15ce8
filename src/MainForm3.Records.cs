using System.Drawing;

namespace App
{
    public partial class MainForm3
    {
        /// <summary>
        /// What a job's worker gets: the row and the priority its helper process runs at.
        /// </summary>
        internal struct WorkerArgs
        {
            internal int RowIndex;
            internal System.Diagnostics.ProcessPriorityClass Priority;
        }

        /// <summary>
        /// The window's place, size and minimum size before a helper asked it to hide.
        /// </summary>
        internal struct ProgressInfo
        {
            internal Point Location;
            internal Size Size;
            internal Size MinimumSize;
        }

        /// <summary>
        /// An entry of the form's file list.
        /// </summary>
        internal class FileEntry2
        {
        }
    }
}
