/*
 * Declares private nested types for SettingsForm: a frame record holding an integer Id and six
 * float values, plus two enums; no behavior is defined here.
 */
using System.Windows.Forms;


namespace App
{
    public partial class SettingsForm : Form
    {
        private struct FrameData
        {
            internal int Id;
            internal float X;
            internal float Y;
            internal float Width;
            internal float Height;
            internal float Scale;
            internal float Angle;
        }

        /// <summary>
        /// Values run implicitly from Idle as 0 to Cancelled as 13, so a default Phase is Idle.
        /// </summary>
        private enum Phase
        {
            Idle,
            Starting,
            Running,
            Pausing,
            Paused,
            Resuming,
            Stopping,
            Stopped,
            Failed,
            Retrying,
            Waiting,
            Completing,
            Completed,
            Cancelled
        }

        private enum Level
        {
            Low,
            Medium,
            High
        }
    }
}
