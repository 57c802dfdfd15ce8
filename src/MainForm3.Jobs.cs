using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm3
    {
        /// <summary>
        /// Runs one queued job on its worker: starts the program itself as the job's helper,
        /// with the row index and this window's handle as its two arguments, at the priority
        /// given, and waits for it to end. The helper announces its window with message 36890
        /// and reports back to this window. When it has ended, its row is settled on the UI
        /// thread: a cancelled row goes to Closing, any other row that was still starting or
        /// running, or had reported success, goes to Finishing; a row that reported success
        /// may have its sources archived.
        /// </summary>
        private void RunJob(MainForm3.WorkerArgs args)
        {
            Process process = null;
            try
            {
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = ErrorFormatter.GetExecutablePath();
                info.Arguments = args.RowIndex.ToString() + " " + ((long)this.nativeHandle).ToString();
                info.WorkingDirectory = Application.StartupPath;
                info.UseShellExecute = false;
                process = Process.Start(info);
                process.PriorityClass = args.Priority;
                process.WaitForExit();
            }
            catch (Exception ex)
            {
                DiagnosticLog.WriteLog(BorderFlags.Info, ex.Message);
            }
            finally
            {
                if (process != null)
                {
                    process.Close();
                }
            }
            this.BeginInvoke((MethodInvoker)delegate
            {
                MainForm3.CounterEntry entry = this.fileGroups[args.RowIndex];
                entry.CanArchive = entry.State == ItemState.Ready;
                switch (entry.State)
                {
                    case ItemState.CancelRequested:
                    case ItemState.Cancelling:
                        entry.State = ItemState.Closing;
                        break;
                    case ItemState.Starting:
                    case ItemState.Running:
                    case ItemState.Paused:
                    case ItemState.Suspended:
                    case ItemState.Ready:
                        entry.State = ItemState.Finishing;
                        break;
                }
            });
        }

        /// <summary>
        /// Sends the row's job to its helper once it has announced itself during a run: the
        /// row's profile is saved under the row index as its name, and a WM_COPYDATA block
        /// (code 0) carries a NativeCounter header with the byte length of a UTF-16 text that
        /// follows it: the profile name, the output path and each source path, one per line.
        /// </summary>
        private void SendJob(int index)
        {
            MainForm3.CounterEntry entry = this.fileGroups[index];
            string name = index.ToString();
            SettingsFile.Save(name, entry.Context, entry.Target, entry.Snapshot, entry.Files[0].Details, entry.Frame, entry.Extra);
            StringBuilder text = new StringBuilder(name + "\n" + entry.OutputPath);
            foreach (FileEntry file in entry.Files)
            {
                text.Append("\n" + file.SourcePath);
            }
            byte[] data = Encoding.Unicode.GetBytes(text.ToString());
            NativeDefinitions.NativeCounter header = new NativeDefinitions.NativeCounter();
            header.Value = data.Length;
            NativeMessage.Send(0, header, data, message => TimeSource.SendMessage(entry.Handle, 74, this.nativeHandle, message));
        }

        /// <summary>
        /// Posts an action code to the row's helper window: message 36896 with the row index in
        /// WParam and the code in LParam, the same layout the helper uses to send codes here.
        /// </summary>
        private void SendActionCode(int index, NativeDefinitions.ErrorKind code)
        {
            TimeSource.PostMessage(this.fileGroups[index].Handle, 36896, (IntPtr)index, (IntPtr)(int)code);
        }

        /// <summary>
        /// A log line from a helper (packet 36864): ANSI text, written to the log.
        /// </summary>
        private void WriteHelperLog(object sender, IntPtr text)
        {
            DiagnosticLog.WriteLog(BorderFlags.Info, Marshal.PtrToStringAnsi(text));
        }

        /// <summary>
        /// The status of a row (packet 36865): a NativeSize header and UTF-16 text, shown in the
        /// row's status column.
        /// </summary>
        private void ParsePageMessage(NativeMessage b)
        {
            int row;
            string text = this.ReadRowText(b, out row);
            this.fileGroups[row].StatusText = text;
            this.fileGrid[this.columnProgress.Index, row].Value = text;
        }

        /// <summary>
        /// A detail of a row (packet 36866): a NativeSize header and UTF-16 text, shown in the
        /// row's detail column.
        /// </summary>
        private void ParseDataMessage(NativeMessage b)
        {
            int row;
            string text = this.ReadRowText(b, out row);
            this.fileGrid[this.columnMessage.Index, row].Value = text;
        }

        /// <summary>
        /// The file a helper has written for a row (packet 36882): a NativeSize header and the
        /// UTF-16 path. The row menu opens and deletes it, and a retry deletes it first.
        /// </summary>
        private void ParseOutputMessage(NativeMessage b)
        {
            int row;
            string path = this.ReadRowText(b, out row);
            this.fileGroups[row].WrittenPath = path;
        }

        /// <summary>
        /// Reads a NativeSize header and the UTF-16 text of NameLength bytes that follows it.
        /// </summary>
        private string ReadRowText(NativeMessage b, out int row)
        {
            NativeDefinitions.NativeSize header = new NativeDefinitions.NativeSize();
            Marshal.PtrToStructure(b.DataPointer, header);
            byte[] data = new byte[header.NameLength];
            Marshal.Copy(b.DataPointer + Marshal.SizeOf(header), data, 0, data.Length);
            row = header.RowIndex;
            return Encoding.Unicode.GetString(data);
        }
    }
}
