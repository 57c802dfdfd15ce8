using System.Runtime.InteropServices;

namespace App
{
    /// <summary>
    /// The codes and packet headers the main window and a job's helper process exchange. The
    /// numeric values are inferred from the names (Error04 is 4 and so on); both sides use
    /// this class.
    /// </summary>
    internal static class NativeDefinitions
    {
        /// <summary>
        /// An action code: sent to a helper (start, cancel, terminate, or an answer to one of
        /// its reports) and received from it in message 36896.
        /// </summary>
        internal enum ErrorKind
        {
            Start = 1,
            Cancel = 2,
            Terminate = 3,
            Error04 = 4,
            Error05 = 5,
            Error06 = 6,
            Error07 = 7,
            Error08 = 8,
            Error09 = 9,
            Error10 = 10,
            Error11 = 11,
            Error12 = 12,
            Error13 = 13,
            Error14 = 14,
        }

        /// <summary>
        /// The outcome a file-info packet reports; Step0 is success.
        /// </summary>
        internal enum StepKind
        {
            Step0,
            Step1,
            Step2,
            Step3,
            Step4,
            Step5,
            Step6,
            Step7,
            Step8,
            Step9,
            Step10,
            Step11,
            Step12,
        }

        /// <summary>
        /// The length, in bytes, of the script that follows it in an elevated helper's packet.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct NativeCounter
        {
            internal int Value;
        }

        /// <summary>
        /// The header of a file-info packet (36880, 36883): the row, the outcome, whether the
        /// row is checked and the byte lengths of the UTF-16 title, description, extra text and
        /// output path that follow it in that order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class NativeSettings
        {
            internal int RowIndex;
            internal StepKind Step;
            [MarshalAs(UnmanagedType.Bool)]
            internal bool IsChecked;
            internal int TitleLength;
            internal int DescriptionLength;
            internal int ExtraLength;
            internal int OutputPathLength;
        }

        /// <summary>
        /// The header of a packet that carries one UTF-16 text for a row (36885 and the page
        /// and data packets): the row and the text's byte length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class NativeSize
        {
            internal int RowIndex;
            internal int NameLength;
        }

        /// <summary>
        /// A progress packet (36881, 36886) for row Index: the percent done, the elapsed and
        /// remaining seconds, the speed and the sizes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class NativeDetails
        {
            internal int Index;
            internal int Percent;
            internal int Left;
            internal int Top;
            internal float Rate;
            internal int Priority;
            internal long Limit;
            internal long Total;
            internal long Balance;
        }
    }
}
