/*
 * Picks a hardware device slot for a row of fileGroups and releases it again, and turns messages
 * from native code into grid cells and row states. ChooseSourceAndLog spreads rows across
 * DeviceProfile.Entries.Devices by charging the primary or secondary slot with the fewest active
 * users, and LogSlotState takes that charge back. The Apply* handlers copy the struct at a
 * NativeMessage's DataPointer and then read the UTF-16 strings packed right after it.
 * HandleActionCode changes row state from a code and often answers through SendActionCode. All of
 * them index fileGroups and fileGrid with the same row number, so the two must stay aligned row
 * for row.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
namespace App
{
    public partial class MainForm3 : System.Windows.Forms.Form
    {
        /// <summary>
        /// For row b, finds the eligible device whose slot has the fewest active users, charges
        /// that slot, sets the row's adapter and logs the result. Only the two System* branches
        /// write d; for Software kinds or when no slot qualifies, d keeps the value the caller
        /// passed in. Example: primary counts 2, 0, 0 on eligible devices 0, 1 and 2 pick device 1,
        /// because the strict "&lt;" keeps the first of equal counts.
        /// </summary>
        private void ChooseSourceAndLog(int b, ref SourceKind d)
        {
            // Starting at int.MaxValue lets the first eligible slot always win, since any real
            // count is smaller.
            var e = int.MaxValue;
            // Reset first so that an index left over from an earlier call cannot survive. The
            // Software branch and a search that finds nothing both leave -1.
            fileGroups[b].DeviceIndex = -1;
            if (fileGroups[b].Context.Encoder == SourceKind.SystemPrimary)
            {
                for (var f = 0; f < DeviceProfile.Entries.Devices.Count; f++)
                {
                    // A slot is eligible when it is not Disabled and its Capability is non-zero.
                    // Its ActiveCount then has to beat the best count found so far.
                    if (!DeviceProfile.Entries.Devices[f].PrimarySlot.Disabled && DeviceProfile.Entries.Devices[f].PrimarySlot.Capability != 0 && DeviceProfile.Entries.Devices[f].PrimarySlot.ActiveCount < e)
                    {
                        fileGroups[b].DeviceIndex = f;

                        e = DeviceProfile.Entries.Devices[f].PrimarySlot.ActiveCount;
                    }
                }
                // With no eligible slot no device is chosen: DeviceIndex stays -1 and no slot is
                // charged.
                if (fileGroups[b].DeviceIndex != -1)
                {
                    // The vendor id sets the kind: 4098 gives Amd, 32902 gives Intel and 4318
                    // gives Nvidia. Any other value, 0 included, falls to Software.
                    var g = DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex].Adapter.VendorId;
                    switch (g)
                    {
                        case 4098: d = SourceKind.Amd; break;
                        case 32902: d = SourceKind.Intel; break;
                        case 4318: d = SourceKind.Nvidia; break;
                        default: d = SourceKind.Software;
                            break;
                    }
                    // A picked device whose VendorId is 0 does not supply its own adapter. The row
                    // takes the adapter from DeviceProfile.CreateFromFirstEntry instead, while d
                    // has already become Software by the default case above.
                    if (DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex].Adapter.VendorId == 0u)
                        fileGroups[b].Context.Adapter = DeviceProfile.CreateFromFirstEntry().Adapter;
                    else fileGroups[b].Context.Adapter = DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex].Adapter;

                    // This charge is what steers later calls to other devices. LogSlotState undoes
                    // it, so each charged row needs exactly one matching release, or the counts
                    // drift and the balancing tilts.
                    DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex].PrimarySlot.ActiveCount++;
                }
            }
            else if (fileGroups[b].Context.Encoder == SourceKind.SystemSecondary)
            {
                // Same search as the primary branch, run over SecondarySlot, with the eligibility
                // rule and tie-break unchanged.
                for (var i = 0; i < DeviceProfile.Entries.Devices.Count; i++)
                {
                    if (!DeviceProfile.Entries.Devices[i].SecondarySlot.Disabled && DeviceProfile.Entries.Devices[i].SecondarySlot.Capability != 0 && DeviceProfile.Entries.Devices[i].SecondarySlot.ActiveCount < e)
                    {
                        fileGroups[b].DeviceIndex = i;
                        e = DeviceProfile.Entries.Devices[i].SecondarySlot.ActiveCount;

                    }
                }
                // Likewise when no secondary slot is eligible.
                if (fileGroups[b].DeviceIndex != -1)
                {
                    // Maps the vendor id to the Alt kinds, with SoftwareAlt for any vendor not
                    // listed.
                    var j = DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex].Adapter.VendorId;
                    switch (j)
                    {
                        case 4098: d = SourceKind.AmdAlt; break;
                        case 32902: d = SourceKind.IntelAlt; break;
                        case 4318: d = SourceKind.NvidiaAlt; break;
                        default: d = SourceKind.SoftwareAlt;
                            break;

                    }

                    // Falls back to the first entry's adapter when VendorId is 0, as in the
                    // primary branch.
                    if (DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex].Adapter.VendorId == 0u)
                        fileGroups[b].Context.Adapter = DeviceProfile.CreateFromFirstEntry().Adapter;
                    else fileGroups[b].Context.Adapter = DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex].Adapter;

                    // Charges the secondary slot. LogSlotState decrements it for SystemSecondary
                    // rows.
                    DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex].SecondarySlot.ActiveCount++;
                }
            }
            else if (fileGroups[b].Context.Encoder == SourceKind.Software || fileGroups[b].Context.Encoder == SourceKind.SoftwareAlt || fileGroups[b].Context.Encoder == SourceKind.SoftwareLegacy)
            {
                // Software kinds take no device slot, so DeviceIndex stays -1 and nothing needs
                // releasing later. The adapter still comes from the first entry so the log below
                // has one to show.
                fileGroups[b].Context.Adapter = DeviceProfile.CreateFromFirstEntry().Adapter;
            }


            // Runs for every branch, even when nothing was chosen. In that case it reads whatever
            // Context.Adapter already held, and d is logged as the caller's value cast to a
            // number.
            DiagnosticLog.WriteLog(BorderFlags.Info,
                            ByteText.Decode(new byte[] { 126, 59, 124, 35, 125, 42, 91, 94, 59, 38, 62, 35, 44, 38, 92, 94, 60, 124, 92, 34, 10, 34, 125, 124, 59, 38, 32, 95, 44, 36, 9 })
                            + Environment.NewLine
                            + ByteText.Decode(new byte[] { 124, 62, 33, 36, 95, 42, 91, 124, 59, 38, 63, 95, 125, 44, 96, 42, 10 })
                            + b.ToString()
                            + ByteText.Decode(new byte[] { 94, 13, 13, 93, 125, 40, 32, 92, 59, 42, 63, 95, 125, 41, 63, 33, 61, 94, 37, 95, 125, 61, 9 })
                            + Convert.ToUInt32(d).ToString()
                            + ByteText.Decode(new byte[] { 94, 13, 13, 94, 58, 38, 126, 60, 58, 62, 36, 36, 93, 63, 125, 93, 123, 33 })
                            + fileGroups[b].Context.Adapter.VendorId.ToString(ByteText.Decode(new byte[] { 126, 10 }))
                            + ByteText.Decode(new byte[] { 94, 13, 13, 93, 9, 38, 126, 35, 59, 94, 62, 35, 125, 63, 125, 93, 123, 33 })
                            + fileGroups[b].Context.Adapter.DeviceId.ToString(ByteText.Decode(new byte[] { 126, 10 }))
                            + ByteText.Decode(new byte[] { 94, 13, 13, 94, 95, 42, 126, 91, 124, 94, 91, 92, 39 })
                            + fileGroups[b].Context.Adapter.SubSystemId.ToString(ByteText.Decode(new byte[] { 126, 10 }))
                            + ByteText.Decode(new byte[] { 94, 13, 13, 94, 93, 38, 126, 35, 123, 33 })
                            + fileGroups[b].Context.Adapter.Revision.ToString(ByteText.Decode(new byte[] { 126, 10 }))
                            + ByteText.Decode(new byte[] { 94, 13, 13, 94, 95, 63, 126, 60, 58, 62, 63, 36, 13, 61, 9 })
                            + fileGroups[b].Context.Adapter.Index.ToString());
            // This second log only follows a real pick. DeviceIndex is set only in the two System*
            // branches, so the else below covers SystemSecondary rows.
            if (fileGroups[b].DeviceIndex != -1)
            {
                if (fileGroups[b].Context.Encoder == SourceKind.SystemPrimary)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 9, 62, 63, 36, 58, 39, 126, 92, 58, 34, 93, 35, 41, 38, 92, 94, 61, 10, 44, 13 }) + fileGroups[b].DeviceIndex.ToString() +
                                ByteText.Decode(new byte[] { 94, 13, 13, 94, 125, 41, 40, 124, 59, 38, 32, 33, 95, 40, 40, 34, 59, 38, 39, 92, 39 }) + DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex].PrimarySlot.ActiveCount.ToString());
                }
                else
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 9, 62, 63, 36, 58, 39, 126, 92, 58, 34, 93, 35, 41, 38, 92, 94, 61, 10, 44, 13 }) + fileGroups[b].DeviceIndex.ToString() +
                                ByteText.Decode(new byte[] { 94, 13, 13, 94, 125, 41, 40, 124, 59, 38, 32, 33, 95, 40, 40, 34, 59, 38, 39, 92, 39 }) + DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex].SecondarySlot.ActiveCount.ToString());
                }
            }
        }

        
        /// <summary>
        /// Releases the slot that ChooseSourceAndLog charged for row b and logs the adapter before
        /// and after. It indexes Devices by DeviceIndex directly, so it expects a row for which
        /// an Auto branch picked a device.
        /// </summary>
        private void LogSlotState(int b)
        {
            // Reads Devices[DeviceIndex] with no check. A DeviceIndex of -1 from a Software row or
            // a failed search would go out of range here.
            var d = DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex];
            // First log: the adapter now held by the row, the same fields ChooseSourceAndLog
            // logged when it assigned it.
            DiagnosticLog.WriteLog(BorderFlags.Info,
                ByteText.Decode(new byte[] { 126, 59, 91, 95, 125, 37, 40, 63, 58, 34, 35, 35, 125, 40, 32, 33, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 94, 125, 41, 40, 96, 58, 42, 63, 34, 39 }) + Environment.NewLine
                + ByteText.Decode(new byte[] { 124, 62, 33, 36, 95, 42, 91, 124, 59, 38, 63, 95, 125, 44, 96, 42, 10 }) + b.ToString()
                + ByteText.Decode(new byte[] { 94, 13, 13, 94, 58, 38, 126, 60, 58, 62, 36, 36, 93, 63, 125, 93, 123, 33 }) + fileGroups[b].Context.Adapter.VendorId.ToString(ByteText.Decode(new byte[] { 126, 10 }))
                + ByteText.Decode(new byte[] { 94, 13, 13, 93, 9, 38, 126, 35, 59, 94, 62, 35, 125, 63, 125, 93, 123, 33 }) + fileGroups[b].Context.Adapter.DeviceId.ToString(ByteText.Decode(new byte[] { 126, 10 }))
                + ByteText.Decode(new byte[] { 94, 13, 13, 94, 95, 42, 126, 91, 124, 94, 91, 92, 39 }) + fileGroups[b].Context.Adapter.SubSystemId.ToString(ByteText.Decode(new byte[] { 126, 10 }))
                + ByteText.Decode(new byte[] { 94, 13, 13, 94, 93, 38, 126, 35, 123, 33 }) + fileGroups[b].Context.Adapter.Revision.ToString(ByteText.Decode(new byte[] { 126, 10 }))
                + ByteText.Decode(new byte[] { 94, 13, 13, 94, 95, 63, 126, 60, 58, 62, 63, 36, 13, 61, 9 }) + fileGroups[b].Context.Adapter.Index.ToString());
            // Second log: the device entry's own adapter and its PrimarySlot count, taken before
            // any decrement. It logs the primary count whatever the row's kind.
            DiagnosticLog.WriteLog(BorderFlags.Info,
                ByteText.Decode(new byte[] { 9, 62, 63, 36, 58, 39, 126, 92, 58, 34, 93, 35, 41, 38, 92, 94, 61, 10, 44, 13 }) + fileGroups[b].DeviceIndex.ToString()
                + ByteText.Decode(new byte[] { 94, 13, 13, 94, 58, 38, 126, 60, 58, 62, 36, 36, 93, 63, 125, 93, 123, 33 }) + d.Adapter.VendorId.ToString(ByteText.Decode(new byte[] { 126, 10 }))
                + ByteText.Decode(new byte[] { 94, 13, 13, 93, 9, 38, 126, 35, 59, 94, 62, 35, 125, 63, 125, 93, 123, 33 }) + d.Adapter.DeviceId.ToString(ByteText.Decode(new byte[] { 126, 10 }))
                + ByteText.Decode(new byte[] { 94, 13, 13, 94, 95, 42, 126, 91, 124, 94, 91, 92, 39 }) + d.Adapter.SubSystemId.ToString(ByteText.Decode(new byte[] { 126, 10 }))
                + ByteText.Decode(new byte[] { 94, 13, 13, 94, 93, 38, 126, 35, 123, 33 }) + d.Adapter.Revision.ToString(ByteText.Decode(new byte[] { 126, 10 }))
                + ByteText.Decode(new byte[] { 94, 13, 13, 94, 95, 63, 126, 60, 58, 62, 63, 36, 13, 61, 9 }) + d.Adapter.Index.ToString()
                + ByteText.Decode(new byte[] { 94, 13, 13, 94, 125, 41, 40, 124, 59, 38, 32, 33, 95, 40, 40, 34, 59, 38, 39, 92, 39 }) + d.PrimarySlot.ActiveCount.ToString());
            // Only the two System* kinds charged a slot, so only they release one. Other kinds
            // just get the two logs above.
            if (fileGroups[b].Context.Encoder == SourceKind.SystemPrimary)
            {
                // Undoes the increment from the primary branch of ChooseSourceAndLog. The
                // follow-up log reads the count back from the Devices list.
                d.PrimarySlot.ActiveCount--;
                DiagnosticLog.WriteLog(BorderFlags.Info,
                    ByteText.Decode(new byte[] { 9, 62, 63, 35, 95, 41, 32, 94, 59, 34, 63, 35, 41, 42, 96, 39, 93, 96, 95, 95, 63, 41, 40, 33, 124, 94, 36, 95, 9, 38, 126, 37, 123, 33 }) + b.ToString()
                    + ByteText.Decode(new byte[] { 94, 13, 13, 93, 9, 38, 126, 35, 59, 94, 62, 35, 125, 63, 126, 60, 58, 62, 63, 36, 13, 61, 9 }) + fileGroups[b].DeviceIndex.ToString()
                    + ByteText.Decode(new byte[] { 94, 13, 13, 94, 125, 41, 40, 124, 59, 38, 32, 33, 95, 40, 40, 34, 59, 38, 39, 92, 39 }) + DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex].PrimarySlot.ActiveCount.ToString());
            }
            else if (fileGroups[b].Context.Encoder == SourceKind.SystemSecondary)
            {
                // Undoes the secondary-slot increment in the same way.
                d.SecondarySlot.ActiveCount--;
                DiagnosticLog.WriteLog(BorderFlags.Info,
                    ByteText.Decode(new byte[] { 9, 62, 63, 35, 95, 41, 32, 94, 59, 34, 63, 35, 41, 42, 96, 39, 93, 96, 95, 95, 63, 41, 40, 33, 124, 94, 36, 95, 9, 38, 126, 37, 123, 33 }) + b.ToString()
                    + ByteText.Decode(new byte[] { 94, 13, 13, 93, 9, 38, 126, 35, 59, 94, 62, 35, 125, 63, 126, 60, 58, 62, 63, 36, 13, 61, 9 }) + fileGroups[b].DeviceIndex.ToString()
                    + ByteText.Decode(new byte[] { 94, 13, 13, 94, 125, 41, 40, 124, 59, 38, 32, 33, 95, 40, 40, 34, 59, 38, 39, 92, 39 }) + DeviceProfile.Entries.Devices[fileGroups[b].DeviceIndex].SecondarySlot.ActiveCount.ToString());
            }
        }

   
        /// <summary>
        /// Handles a file-info message. The payload is a NativeSettings struct followed by four
        /// UTF-16 byte runs in fixed order: Title, Description, Extra, then OutputPath. Each run is
        /// as long as its Length field says. The Step field then picks how the row's cells and
        /// state change.
        /// </summary>
        private void ApplyFileInfoPacket(NativeMessage b)
        {
            var d = new NativeDefinitions.NativeSettings();
            Marshal.PtrToStructure(b.DataPointer, d);
            // While stopping, every step but Step11 is refused with Error10 and no strings are
            // read. A Step11 message still gets through and marks the row Canceled.
            if (runMode == RunMode.Stopping && d.Step != NativeDefinitions.StepKind.Step11)
            {
                SendActionCode(d.RowIndex, NativeDefinitions.ErrorKind.Error10);
            }
            else
            {
                // The string runs start right after the marshalled struct, so the read offset
                // begins at its size. Each byte read moves it on by one.
                var e = Marshal.SizeOf(d);
                var f = "";
                var g = "";
                var i = "";
                // A length of 0 skips its run and leaves that string "". Example: TitleLength 10
                // reads 10 bytes, gives 5 UTF-16 characters, and leaves the offset 10 bytes
                // further on.
                if (d.TitleLength > 0)
                {
                    var k = new byte[d.TitleLength];
                    for (var l = 0; l < k.Length; l++)
                    {
                        k[l] = Marshal.ReadByte(b.DataPointer, e);
                        e++;
                    }
                    f = Encoding.Unicode.GetString(k);
                }
                if (d.DescriptionLength > 0)
                {
                    var n = new byte[d.DescriptionLength];
                    for (var o = 0; o < n.Length; o++)
                    {
                        n[o] = Marshal.ReadByte(b.DataPointer, e);
                        e++;
                    }
                    g = Encoding.Unicode.GetString(n);
                }
                // Extra is decoded and dropped, but its bytes must still be stepped over. Without
                // that, OutputPath would be read from the wrong offset.
                if (d.ExtraLength > 0)
                {
                    var r = new byte[d.ExtraLength];
                    for (var s = 0; s < r.Length; s++)
                    {
                        r[s] = Marshal.ReadByte(b.DataPointer, e);
                        e++;
                    }
                    Encoding.Unicode.GetString(r);
                }
                if (d.OutputPathLength > 0)
                {
                    var u = new byte[d.OutputPathLength];
                    for (var v = 0; v < u.Length; v++)
                    {
                        u[v] = Marshal.ReadByte(b.DataPointer, e);
                        e++;
                    }
                    i = Encoding.Unicode.GetString(u);
                }
                // Step0 fills in a newly described row. Step7, Step8 and Step11 set a fixed state.
                // Every other step counts as a stop and may leave a negative marker in the
                // progress cell.
                switch (d.Step)
                {
                    case NativeDefinitions.StepKind.Step0:
                        DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 125, 124, 63, 35, 95, 42, 63, 33, 60, 124, 13, 35, 41, 41, 40, 92, 59, 42, 63, 95, 125, 13, 40, 61, 59, 38, 38, 36, 9, 33, 32, 94, 60, 59, 39, 35, 37, 42, 96, 9, 10 }) + d.RowIndex.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 10 })) + ByteText.Decode(new byte[] { 94, 93, 42, 91, 10, 33, 40, 34, 58, 59, 62, 35, 125, 41, 40, 32, 10 }));
                        // Stores the full output path on the row; the grid shows only its file
                        // name.
                        fileGroups[d.RowIndex].OutputPath = i;
                        fileGrid[columnFormat.Index, d.RowIndex].Value = Path.GetFileName(i);
                        // Rows whose first file has this one extension skip the duration,
                        // resolution and check cells and the progress reset. They get only
                        // frame-rate and channel text. The row must have at least one entry in
                        // Files.
                        if (Path.GetExtension(fileGroups[d.RowIndex].Files[0].SourcePath) != ByteText.Decode(new byte[] { 94, 38, 13, 35, 9, 39, 9 }))
                        {
                            fileGrid[columnDuration.Index, d.RowIndex].Value = f;
                            fileGrid[columnResolution.Index, d.RowIndex].Value = g;
                            fileGrid[columnResolution.Index, d.RowIndex].ToolTipText = g;
                            fileGrid[columnSelected.Index, d.RowIndex].Value = d.IsChecked ? CheckState.Checked : CheckState.Unchecked;

                            fileGrid[columnFrameRate.Index, d.RowIndex].Value = ByteText.Decode(new byte[] { 95, 10, 42, 92, 10, 58, 10 });
                            fileGrid[columnAudio.Index, d.RowIndex].Value = ByteText.Decode(new byte[] { 95, 10, 42, 92, 10, 58, 10 });
                            fileGrid[columnChannels.Index, d.RowIndex].Value = ByteText.Decode(new byte[] { 95, 10, 13, 95, 58, 41, 92, 32, 10 });
                            // Progress starts at 0 here. ApplyProgressReport only moves the cell
                            // forward from this value.
                            fileGrid[progressGridModel.Index, d.RowIndex].Value = 0;
                        }
                        else
                        {
                            fileGrid[columnFrameRate.Index, d.RowIndex].Value = ByteText.Decode(new byte[] { 95, 10, 42, 92, 10, 58, 10 });
                            fileGrid[columnChannels.Index, d.RowIndex].Value = ByteText.Decode(new byte[] { 95, 10, 13, 95, 58, 41, 92, 32, 10 });
                        }
                        fileGrid[columnSampleRate.Index, d.RowIndex].Value = ByteText.Decode(new byte[] { 95, 10, 13, 93, 39, 13, 13 });
                        // Inside this case Step is always Step0, so the row becomes Ready.
                        fileGroups[d.RowIndex].State = d.Step == NativeDefinitions.StepKind.Step0 ? ItemState.Ready : ItemState.Queued;
                        break;
                    // Marks the row Stopped and answers with Error09, the same reply the default
                    // branch sends.
                    case NativeDefinitions.StepKind.Step7:
                        fileGroups[d.RowIndex].State = ItemState.Stopped;
                        SendActionCode(d.RowIndex, NativeDefinitions.ErrorKind.Error09);
                        break;
                    // Skipped and Canceled only change state; neither sends a reply.
                    case NativeDefinitions.StepKind.Step8:
                        fileGroups[d.RowIndex].State = ItemState.Skipped;
                        break;
                    case NativeDefinitions.StepKind.Step11:
                        fileGroups[d.RowIndex].State = ItemState.Canceled;
                        break;
                    // Every step not handled above ends Stopped with an Error09 reply. Steps 1, 2,
                    // 3, 9, 10 and 12 also log and put their own negative number in the progress
                    // cell. Any other step leaves that cell as it was.
                    default:
                        if (Path.GetExtension(fileGroups[d.RowIndex].Files[0].SourcePath) != ByteText.Decode(new byte[] { 94, 38, 13, 35, 9, 39, 9 }))
                        {
                            // Refreshes the resolution text from Description, again skipped for
                            // rows with that extension.
                            fileGrid[columnResolution.Index, d.RowIndex].Value = g;
                        }
                        if (d.Step == NativeDefinitions.StepKind.Step1)
                        {
                            DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 125, 124, 63, 35, 95, 42, 63, 33, 60, 124, 13, 35, 41, 41, 40, 92, 59, 42, 63, 95, 125, 13, 40, 61, 59, 38, 38, 36, 9, 33, 32, 94, 60, 59, 39, 35, 37, 42, 96, 9, 10 }) + d.RowIndex.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 10 })) + ByteText.Decode(new byte[] { 94, 93, 42, 91, 10, 62, 32, 96, 59, 94, 35, 95, 125, 38, 10 }));
                            // Each listed step writes its own negative value (-2, -10, -8, -6, -7,
                            // -13) into the progress cell. A later non-negative percent overwrites
                            // it.
                            fileGrid[progressGridModel.Index, d.RowIndex].Value = -2;
                        }
                        else if (d.Step == NativeDefinitions.StepKind.Step2)
                        {
                            DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 125, 124, 63, 35, 95, 42, 63, 33, 60, 124, 13, 35, 41, 41, 40, 92, 59, 42, 63, 95, 125, 13, 40, 61, 59, 38, 38, 36, 9, 33, 32, 94, 60, 59, 39, 35, 37, 42, 96, 9, 10 }) + d.RowIndex.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 10 })) + ByteText.Decode(new byte[] { 94, 93, 42, 91, 10, 62, 126, 63, 60, 124, 36, 36, 93 }));
                            fileGrid[progressGridModel.Index, d.RowIndex].Value = -10;
                        }
                        else if (d.Step == NativeDefinitions.StepKind.Step3)
                        {
                            DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 125, 124, 63, 35, 95, 42, 63, 33, 60, 124, 13, 35, 41, 41, 40, 92, 59, 42, 63, 95, 125, 13, 40, 61, 59, 38, 38, 36, 9, 33, 32, 94, 60, 59, 39, 35, 37, 42, 96, 9, 10 }) + d.RowIndex.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 10 })) + ByteText.Decode(new byte[] { 94, 93, 42, 91, 10, 34, 92, 124, 59, 34, 63, 33, 44, 42, 126, 33, 10 }));
                            fileGrid[progressGridModel.Index, d.RowIndex].Value = -8;
                        }
                        else if (d.Step == NativeDefinitions.StepKind.Step9)
                        {
                            DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 125, 124, 63, 35, 95, 42, 63, 33, 60, 124, 13, 35, 41, 41, 40, 92, 59, 42, 63, 95, 125, 13, 40, 61, 59, 38, 38, 36, 9, 33, 32, 94, 60, 59, 39, 35, 37, 42, 96, 9, 10 }) + d.RowIndex.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 10 })) + ByteText.Decode(new byte[] { 94, 93, 42, 91, 10, 62, 126, 60, 58, 59, 36, 35, 9, 38, 126, 63, 124, 38, 36, 36, 9, 62, 32, 61, 60, 34, 36, 95, 9 }));
                            fileGrid[progressGridModel.Index, d.RowIndex].Value = -6;
                        }
                        else if (d.Step == NativeDefinitions.StepKind.Step10)
                        {
                            DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 125, 124, 63, 35, 95, 42, 63, 33, 60, 124, 13, 35, 41, 41, 40, 92, 59, 42, 63, 95, 125, 13, 40, 61, 59, 38, 38, 36, 9, 33, 32, 94, 60, 59, 39, 35, 37, 42, 96, 9, 10 }) + d.RowIndex.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 10 })) + ByteText.Decode(new byte[] { 94, 93, 42, 91, 10, 62, 126, 60, 58, 59, 36, 35, 9, 38, 126, 63, 125, 38, 63, 36, 93, 41, 40, 124, 59, 42, 36, 93, 125, 41, 32, 63, 59, 42, 38, 10 }));
                            fileGrid[progressGridModel.Index, d.RowIndex].Value = -7;
                        }
                        else if (d.Step == NativeDefinitions.StepKind.Step12)
                        {
                            DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 125, 124, 63, 35, 95, 42, 63, 33, 60, 124, 13, 35, 41, 41, 40, 92, 59, 42, 63, 95, 125, 13, 40, 61, 59, 38, 38, 36, 9, 33, 32, 94, 60, 59, 39, 35, 37, 42, 96, 9, 10 }) + d.RowIndex.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 10 })) + ByteText.Decode(new byte[] { 94, 93, 42, 91, 10, 62, 126, 37, 125, 62, 35, 93, 41, 40, 40, 33, 9, 38, 36, 36, 125, 40, 32, 93, 10 }));
                            fileGrid[progressGridModel.Index, d.RowIndex].Value = -13;
                        }
                        // Placed after the if-chain, so it runs for every unlisted step as well as
                        // the listed ones.
                        fileGroups[d.RowIndex].State = ItemState.Stopped;
                        SendActionCode(d.RowIndex, NativeDefinitions.ErrorKind.Error09);
                        break;
                }
            }
        }
        
        
        /// <summary>
        /// Reads the same NativeSettings layout as ApplyFileInfoPacket but only the first three
        /// runs. It writes Title and Description straight into the duration and resolution cells.
        /// There is no runMode check and no state change, and a run of length 0 leaves its cell
        /// untouched.
        /// </summary>
        private void ApplyFileNameData(NativeMessage b)
        {
            var d = new NativeDefinitions.NativeSettings();
            Marshal.PtrToStructure(b.DataPointer, d);
            var e = Marshal.SizeOf(d);
            if (d.TitleLength > 0)
            {
                var f = new byte[d.TitleLength];
                for (var g = 0; g < f.Length; g++)
                {
                    f[g] = Marshal.ReadByte(b.DataPointer, e);
                    e++;
                }
                fileGrid[columnDuration.Index, d.RowIndex].Value = Encoding.Unicode.GetString(f);
            }
            if (d.DescriptionLength > 0)
            {
                var i = new byte[d.DescriptionLength];
                for (var l = 0; l < i.Length; l++)
                {
                    i[l] = Marshal.ReadByte(b.DataPointer, e);
                    e++;
                }
                fileGrid[columnResolution.Index, d.RowIndex].Value = Encoding.Unicode.GetString(i);
            }
            if (d.ExtraLength > 0)
            {
                var o = new byte[d.ExtraLength];
                for (var s = 0; s < o.Length; s++)
                {
                    o[s] = Marshal.ReadByte(b.DataPointer, e);
                    e++;
                }
                // Extra is decoded and dropped. OutputPath, which would follow it, is not read
                // here.
                Encoding.Unicode.GetString(o);
            }
            // The check box is set from IsChecked on every call, even when no strings were sent.
            fileGrid[columnSelected.Index, d.RowIndex].Value = d.IsChecked ? CheckState.Checked : CheckState.Unchecked;
        }

        
        
        /// <summary>
        /// Sets a row's output path from a NativeSize struct followed by NameLength bytes of
        /// UTF-16. While stopping, it answers Error10 and changes nothing.
        /// </summary>
        private void ApplyNameUpdate(NativeMessage b)
        {
            var d = new NativeDefinitions.NativeSize();
            Marshal.PtrToStructure(b.DataPointer, d);
            if (runMode == RunMode.Stopping)
            {
                SendActionCode(d.RowIndex, NativeDefinitions.ErrorKind.Error10);
            }
            else
            {
                var e = Marshal.SizeOf(d);
                var f = "";
                // There is no length guard here. NameLength 0 gives an empty array, so OutputPath
                // becomes "" and the grid shows "".
                var g = new byte[d.NameLength];
                for (var i = 0; i < g.Length; i++)
                {
                    g[i] = Marshal.ReadByte(b.DataPointer, e);
                    e++;
                }
                f = Encoding.Unicode.GetString(g);
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 125, 124, 63, 35, 95, 42, 63, 58, 59, 42, 36, 36, 10, 13, 40, 96, 60, 96, 39, 123, 125, 41, 32, 94, 9, 38, 33, 35, 37, 38, 125, 60, 58, 94, 35, 35, 125, 125, 10 }) + d.RowIndex.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 10 })) + ByteText.Decode(new byte[] { 94, 93 }));
                // Keeps the full path on the row and shows only its file name, as the Step0 branch
                // of ApplyFileInfoPacket does.
                fileGroups[d.RowIndex].OutputPath = f;
                fileGrid[columnFormat.Index, d.RowIndex].Value = Path.GetFileName(f);
            }
        }

        
        
        /// <summary>
        /// Spreads one NativeDetails message over the row's time, rate and size cells. Rows whose
        /// first file has the special extension skip the second time cell and the progress bar.
        /// </summary>
        private void ApplyDetailPacket(NativeMessage b)
        {
            var d = new NativeDefinitions.NativeDetails();
            Marshal.PtrToStructure(b.DataPointer, d);
            // Here d.Index is the row number; it indexes fileGroups and fileGrid alike.
            SetTimeCell(columnFrameRate.Index, d.Index, d.Left);
            UpdateRate(d.Index, d.Rate, d.Priority);
            UpdateSizes(d.Index, d.Limit, d.Total, d.Balance);
            if (Path.GetExtension(fileGroups[d.Index].Files[0].SourcePath) != ByteText.Decode(new byte[] { 94, 38, 13, 35, 9, 39, 9 }))
            {
                SetTimeCell(columnAudio.Index, d.Index, d.Top);
                SetProgress(d.Index, d.Percent);
            }
        }
        
        /// <summary>
        /// Marks that the row has reported progress and moves the bar only forward. Example: with
        /// the cell at 40, a Percent of 35 is ignored and a Percent of 40 or more is applied.
        /// </summary>
        private void ApplyProgressReport(NativeMessage b)
        {
            var d = new NativeDefinitions.NativeDetails();
            Marshal.PtrToStructure(b.DataPointer, d);
            fileGroups[d.Index].ProgressReported = true;
            // The cast needs the cell to hold a boxed int. The negative markers written elsewhere
            // are below any Percent of 0 or more, so a report replaces them.
            if ((int) fileGrid[progressGridModel.Index, d.Index].Value <= d.Percent)
            {
                SetProgress(d.Index, d.Percent);
            }
        }

        /// <summary>
        /// Handles a code sent back for row b. It usually sets the row's state, may write a
        /// negative marker into the progress cell, and for some codes replies through
        /// SendActionCode. Codes not named in a case are ignored.
        /// </summary>
        private void HandleActionCode(int b, NativeDefinitions.ErrorKind d)
        {
            switch (d)
            {
                case NativeDefinitions.ErrorKind.Error05:
                    {
                        var e = -1;
                        // int.TryParse writes 0 into e when parsing fails, so the -1 set just
                        // above never survives. e is the row's current progress value.
                        int.TryParse(fileGrid[progressGridModel.Index, b].Value.ToString(), out e);
                        DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 125, 124, 63, 35, 95, 42, 63, 33, 60, 124, 13, 35, 41, 41, 40, 92, 59, 42, 63, 95, 125, 13, 40, 61, 59, 38, 39, 123, 93, 40, 40, 58, 94, 10 }) + b.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 10 })) + ByteText.Decode(new byte[] { 94, 93, 42, 91, 10, 13, 126, 91, 59, 42, 38, 123, 9, 38, 126, 93, 94, 10 }) + e.ToString() + ByteText.Decode(new byte[] { 93, 33, 33, 13 }));
                        fileGroups[b].State = ItemState.Stopped;
                        // A first failure at 10% or more jumps straight from 0 to 2. Example:
                        // failing at 5% gives 1 and keeps the progress cell; failing at 50% gives
                        // 2.
                        fileGroups[b].RetryCount += 1;
                        if (fileGroups[b].RetryCount == 1 && e >= 10)
                        {
                            fileGroups[b].RetryCount += 1;
                        }
                        // The -3 marker and cleared progress text are skipped only on a first
                        // failure that counted once, and never for rows with the special
                        // extension.
                        if (Path.GetExtension(fileGroups[b].Files[0].SourcePath) == ByteText.Decode(new byte[] { 94, 38, 13, 35, 9, 39, 9 }) || fileGroups[b].RetryCount != 1)
                        {
                            fileGrid[progressGridModel.Index, b].Value = -3;
                            fileGrid[columnProgress.Index, b].Value = "";
                        }
                        // Every Error05 ends with an Error09 reply, whatever the retry count.
                        SendActionCode(b, NativeDefinitions.ErrorKind.Error09);
                    }
                    break;
                // Sets Aborted and answers with Error10, where most other stops here answer with
                // Error09.
                case NativeDefinitions.ErrorKind.Error04:
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 125, 124, 63, 35, 95, 42, 63, 33, 60, 124, 13, 35, 41, 41, 40, 92, 59, 42, 63, 95, 125, 13, 40, 61, 59, 38, 39, 123, 93, 40, 40, 58, 94, 10 }) + b.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 10 })) + ByteText.Decode(new byte[] { 94, 93, 42, 91, 10, 13, 40, 61, 59, 34, 37, 95, 37, 38, 126, 33, 58, 34, 63, 10 }));
                    fileGroups[b].State = ItemState.Stopped;
                    fileGroups[b].Aborted = true;
                    fileGrid[columnProgress.Index, b].Value = "";
                    SendActionCode(b, NativeDefinitions.ErrorKind.Error10);
                    break;
                // Writes the same -10 marker that Step2 writes in ApplyFileInfoPacket, then
                // replies with Error09.
                case NativeDefinitions.ErrorKind.Error06:
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 125, 124, 63, 35, 95, 42, 63, 33, 60, 124, 13, 35, 41, 41, 40, 92, 59, 42, 63, 95, 125, 13, 40, 61, 59, 38, 39, 123, 93, 40, 40, 58, 94, 10 }) + b.ToString(ByteText.Decode(new byte[] { 95, 10, 37, 10 })) + ByteText.Decode(new byte[] { 94, 93, 42, 91, 10, 62, 126, 63, 60, 124, 36, 36, 93 }));
                    fileGroups[b].State = ItemState.Stopped;
                    fileGrid[progressGridModel.Index, b].Value = -10;
                    fileGrid[columnProgress.Index, b].Value = "";
                    SendActionCode(b, NativeDefinitions.ErrorKind.Error09);
                    break;
                // Error07 only marks the row Stopped. It sends no reply and leaves the grid alone.
                case NativeDefinitions.ErrorKind.Error07:
                    fileGroups[b].State = ItemState.Stopped;
                    break;
                // Error11 and Error12 only write -12 or -1 into the progress cell; row state stays
                // as it is.
                case NativeDefinitions.ErrorKind.Error11:
                    fileGrid[progressGridModel.Index, b].Value = -12;
                    break;
                case NativeDefinitions.ErrorKind.Error12:
                    fileGrid[progressGridModel.Index, b].Value = -1;
                    break;
                // Logs only when more than two failures have built up, then clears the count on
                // every Error14.
                case NativeDefinitions.ErrorKind.Error14:
                    {
                        if (fileGroups[b].FailureCount > 2)
                        {
                            DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.Decode(new byte[] { 125, 124, 63, 35, 95, 42, 63, 13, 60, 124, 36, 35, 95, 38, 126, 32, 60, 59, 96, 35, 13, 38, 126, 92, 59, 58, 42, 91, 10, 63, 126, 60, 58, 62, 63, 36, 13, 61, 9 }) + b.ToString() + ByteText.Decode(new byte[] { 94, 13, 13, 93, 95, 13, 38, 42, 10 }) + fileGroups[b].FailureCount.ToString());
                        }
                        fileGroups[b].FailureCount = 0;
                    }
                    break;
                // These codes, and any code not listed, are received and deliberately ignored.
                case NativeDefinitions.ErrorKind.Error08:
                case NativeDefinitions.ErrorKind.Error09:
                case NativeDefinitions.ErrorKind.Error10:
                case NativeDefinitions.ErrorKind.Error13:
                default:
                    break;
            }
        }
    }
}
