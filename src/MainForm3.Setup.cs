using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace App
{
    public partial class MainForm3 : Form
    {
        /// <summary>
        /// Reads the input and output media-type GUIDs of a filter from its registry data. Every
        /// out value has a default before the try, so callers get zero counts, empty lists and
        /// EntryFlags.Many when a key is absent or parsing throws.
        /// </summary>
        private void ReadClsidRegistry(string clsid, bool useAlternateKey, out int inputCount, out List<Guid> inputTypes, out int outputCount, out List<Guid> outputTypes, out EntryFlags pinFlags)
        {
            RegistryKey registryKey = null;
            byte[] data = null;
            int offset = 0;
            object value = null;
            bool isInput = false;
            inputCount = 0;
            inputTypes = new List<Guid>();
            outputCount = 0;
            outputTypes = new List<Guid>();
            // If no pin is parsed, EntryFlags.Many is what the caller sees.
            pinFlags = EntryFlags.Many;
            try
            {
                // A bare 36-character GUID gets wrapped here, making it 38 characters long. The
                // Substring(1, 36) fallback below depends on exactly one character on each side.
                if (clsid.Length == 36)
                {
                    clsid = ByteText.lot(new byte[] { 61, 58 }) + clsid + ByteText.lot(new byte[] { 61, 33 });
                }
                int typeOffset;
                int pinCount;
                if (useAlternateKey)
                {
                    registryKey = Registry.ClassesRoot.OpenSubKey(StringTable.LookupStrings.LookupText04 + clsid, false);
                }
                else
                {
                    registryKey = Registry.ClassesRoot.OpenSubKey(StringTable.LookupStrings.acce + clsid, false);
                }
                if (registryKey == null)
                {
                    // Read as "64-bit process and not the alternate key". Only that case uses the
                    // acch prefix; every other combination falls back to LookupText05.
                    if (!(IntPtr.Size != 8 || useAlternateKey))
                    {
                        registryKey = Registry.CurrentUser.OpenSubKey(StringTable.LookupStrings.acch + clsid, false);
                    }
                    else
                    {
                        registryKey = Registry.CurrentUser.OpenSubKey(StringTable.LookupStrings.LookupText05 + clsid, false);
                    }
                }
                if (registryKey != null)
                {
                    // If this value is missing, data is null and BitConverter throws. The bare
                    // catch then returns whatever has been counted so far.
                    data = (byte[])registryKey.GetValue(ByteText.lot(new byte[] { 9, 38, 33, 35, 37, 42, 92, 94, 60, 124, 91, 95, 91, 42, 92, 96, 10 }));
                    // The pin count is read from the 4 bytes that start 8 bytes into the value.
                    offset += 8;
                    pinCount = BitConverter.ToInt32(data, offset);
                    if (pinCount > 0)
                    {
                        for (int pinIndex = 0; pinIndex < pinCount; pinIndex++)
                        {
                            // Moves offset to just past the next three-byte pin marker. If no
                            // marker is found, offset stays where it was. The scan + 2 lookahead
                            // can run past the end of the array near its tail, and the catch ends
                            // the parse.
                            for (int scan = offset; scan < data.Length; scan++)
                            {
                                if (data[scan] == 112 && data[scan + 1] == 105 && data[scan + 2] == 51)
                                {
                                    offset = scan + 3;
                                    break;
                                }
                            }
                            // The pin's flags are the first 4 bytes after the marker. Only the
                            // Output bit decides which side the pin's types go to.
                            pinFlags = (EntryFlags)BitConverter.ToInt32(data, offset);
                            if ((pinFlags & EntryFlags.Output) == EntryFlags.Output)
                            {
                                isInput = false;
                                outputCount = outputCount + 1;
                            }
                            else
                            {
                                isInput = true;
                                inputCount = inputCount + 1;
                            }
                            // The media-type count sits 8 bytes past the flags.
                            offset += 8;
                            int mediaTypeCount = BitConverter.ToInt32(data, offset);
                            if (mediaTypeCount > 0)
                            {
                                // Stops one byte before the three-byte type marker. The first step
                                // of the loop below adds 8 to that, landing on the first
                                // type-offset field.
                                for (int scan = offset; scan < data.Length; scan++)
                                {
                                    if (data[scan] == 116 && data[scan + 1] == 121 && data[scan + 2] == 51)
                                    {
                                        offset = scan - 1;
                                        break;
                                    }
                                }
                                for (int typeIndex = 0; typeIndex < mediaTypeCount; typeIndex++)
                                {
                                    // Each media type holds two 4-byte offsets into the same
                                    // buffer. Part 0 is reached with +8 and part 1 with +4. Both
                                    // GUIDs are decoded, but only part 0's GUID is kept.
                                    for (int part = 0; part < 2; part++)
                                    {
                                        if (part == 0)
                                        {
                                            offset += 8;
                                        }
                                        else
                                        {
                                            offset += 4;
                                        }
                                        // typeOffset is an absolute position in data, not a
                                        // relative one. A GUID is 16 bytes read from there: an
                                        // Int32, two Int16s, then 8 single bytes.
                                        typeOffset = BitConverter.ToInt32(data, offset);
                                        Guid item = new Guid(BitConverter.ToInt32(data, typeOffset), BitConverter.ToInt16(data, typeOffset + 4), BitConverter.ToInt16(data, typeOffset + 6), data[typeOffset + 8], data[typeOffset + 9], data[typeOffset + 10], data[typeOffset + 11], data[typeOffset + 12], data[typeOffset + 13], data[typeOffset + 14], data[typeOffset + 15]);
                                        if (part == 0)
                                        {
                                            if (isInput)
                                            {
                                                inputTypes.Add(item);
                                            }
                                            else
                                            {
                                                outputTypes.Add(item);
                                            }
                                        }
                                    }
                                    // This skips the trailing 4-byte field of the type record, so
                                    // the next typeIndex starts at the right place.
                                    offset += 4;
                                }
                            }
                        }
                    }
                    // Once the first key is found, the second layout below is never tried, even if
                    // no pins were parsed.
                    return;
                }
                // Strips the wrapping characters back to the bare 36-character GUID for the second
                // set of keys.
                clsid = clsid.Substring(1, 36);
                if (useAlternateKey)
                {
                    registryKey = Registry.ClassesRoot.OpenSubKey(StringTable.LookupStrings.LookupText08 + clsid, false);
                }
                else
                {
                    registryKey = Registry.ClassesRoot.OpenSubKey(StringTable.LookupStrings.acci + clsid, false);
                }
                if (registryKey != null)
                {
                    value = registryKey.GetValue(ByteText.lot(new byte[] { 124, 94, 36, 123, 10, 42, 126, 33, 125, 62, 41, 36, 10, 38, 126, 32, 10 }));
                    if (value != null)
                    {
                        // The counts are fixed at 1 in this layout. Each value describes one side
                        // as a whole, not a list of pins.
                        inputCount = 1;
                        data = (byte[])value;
                        // The value is a flat list of 32-byte pairs, each made of two GUIDs, and
                        // only the first GUID of each pair is kept. For example, 64 bytes give 2
                        // input types. A length that is not a multiple of 32 makes the last read
                        // throw, and the catch then returns the types read so far.
                        while (offset < data.Length)
                        {
                            for (int part = 0; part < 2; part++)
                            {
                                Guid item2 = new Guid(BitConverter.ToInt32(data, offset), BitConverter.ToInt16(data, offset + 4), BitConverter.ToInt16(data, offset + 6), data[offset + 8], data[offset + 9], data[offset + 10], data[offset + 11], data[offset + 12], data[offset + 13], data[offset + 14], data[offset + 15]);
                                if (part == 0)
                                {
                                    inputTypes.Add(item2);
                                }
                                offset += 16;
                            }
                        }
                    }
                    value = registryKey.GetValue(ByteText.lot(new byte[] { 124, 42, 39, 36, 9, 41, 92, 34, 60, 62, 125, 123, 63, 41, 92, 94, 60, 58 }));
                    if (value != null)
                    {
                        outputCount = 1;
                        data = (byte[])value;
                        // offset is reused from the input loop, so it must go back to 0 before the
                        // output value is parsed.
                        offset = 0;
                        while (offset < data.Length)
                        {
                            for (int part = 0; part < 2; part++)
                            {
                                Guid item3 = new Guid(BitConverter.ToInt32(data, offset), BitConverter.ToInt16(data, offset + 4), BitConverter.ToInt16(data, offset + 6), data[offset + 8], data[offset + 9], data[offset + 10], data[offset + 11], data[offset + 12], data[offset + 13], data[offset + 14], data[offset + 15]);
                                if (part == 0)
                                {
                                    outputTypes.Add(item3);
                                }
                                offset += 16;
                            }
                        }
                    }
                    // The finally block below closes the key again. This relies on Close being
                    // harmless when repeated.
                    registryKey.Close();
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                if (registryKey != null)
                {
                    registryKey.Close();
                }
            }
        }

        /// <summary>
        /// Blocks the calling thread, in 10 ms steps, until cancelRequested turns true. Nothing in
        /// this method sets it, so another thread must set it or this never returns.
        /// </summary>
        private void WaitForInit()
        {
            if (!cancelRequested)
            {
                while (!cancelRequested)
                {
                    Thread.Sleep(10);
                }
            }
        }

        private void StartFileWorker()
        {
            // fileCopyDone is checked first, so the copy runs at most once per successful start
            // and is never restarted after it has finished.
            if (!fileCopyDone && !cleanupWorker.IsBusy)
            {
                cleanupWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the cleanupWorker background worker. fileCopyDone is set in the finally block, so waiters
        /// are released even when the copy fails.
        /// </summary>
        private void CopyComponentFiles(object sender, DoWorkEventArgs e)
        {
            string tempPath = Path.GetTempPath();
            try
            {
                // Picks the component architecture from the size of the running process, not the
                // OS. Only the 64-bit path calls ErrorFormatter.tat first.
                if (IntPtr.Size == 8)
                {
                    ErrorFormatter.tat();
                    DriverInstaller.SetArchitecture(DriverInstaller.InstallArch.X64);
                }
                else
                {
                    DriverInstaller.SetArchitecture(DriverInstaller.InstallArch.X86);
                }
                // Both files go to the user's temp folder, Primary first and then Secondary.
                DriverInstaller.WriteComponent(Path.Combine(tempPath, DriverInstaller.FileNames.PrimaryFile), DriverInstaller.ReadComponent(DriverInstaller.InstallStep.Primary));
                DriverInstaller.WriteComponent(Path.Combine(tempPath, DriverInstaller.FileNames.SecondaryFile), DriverInstaller.ReadComponent(DriverInstaller.InstallStep.Secondary));
            }
            catch (Exception ex)
            {
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 94, 36, 95, 63, 42, 92, 124, 58, 94, 35, 95, 63, 44, 32, 94, 9, 62, 35, 95, 37, 9, 92, 95, 58, 94, 33, 35, 37, 38, 126, 93, 123, 9, 13, 10 }) + ex.Message);
                // This message box is shown from the worker thread, not the UI thread.
                MessageBox.Show(ByteText.lot(new byte[] { 124, 94, 36, 95, 63, 42, 92, 124, 58, 94, 35, 95, 63, 44, 32, 94, 9, 62, 35, 95, 37, 9, 92, 95, 58, 94, 33, 35, 37, 38, 126, 93, 94, 37 }), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                fileCopyDone = true;
            }
        }

        /// <summary>
        /// Waits only while the worker is busy. If the worker never started, this returns at once,
        /// even when fileCopyDone is still false.
        /// </summary>
        private void WaitForFileCopy()
        {
            if (cleanupWorker.IsBusy)
            {
                while (!fileCopyDone)
                {
                    Thread.Sleep(10);
                }
            }
        }

        private void ReservedStep()
        {
        }

        private void StartRegisterWorker()
        {
            // isBusy is set to true only when registration ends, so here it means "registration
            // already finished" and keeps it from running twice.
            if (!isBusy)
            {
                if (!registerWorker.IsBusy)
                {
                    registerWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on registerWorker. The order matters: OS flags, then system and adapter logging,
        /// then a default DeviceContext entry, then the per-source flags and the settings. The
        /// finally block always resets session state and sets isBusy, which releases
        /// WaitForRegistration even after an exception.
        /// </summary>
        private void RegisterComponents(object sender, DoWorkEventArgs e)
        {
            try
            {
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 126, 59, 96, 35, 13, 38, 126, 92, 59, 59, 124, 36, 63, 41, 40, 33, 58, 34, 35, 34, 39 }));
                ComHelpers.ApplyOsVersionFlags();
                LogSystemInfo();
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 126, 59, 96, 35, 13, 38, 126, 92, 59, 59, 124, 35, 44, 38, 32, 33, 60, 42, 13, 36, 93, 38, 125, 94, 59, 38, 62, 35, 44, 38, 92, 94, 60, 124, 60, 13 }));
                // This first entry carries the encoder sets that do not depend on an adapter. It
                // is added to Devices before any adapter is enumerated, so it is always entry 0 when
                // enumeration runs here.
                DeviceContext item = new DeviceContext();
                ProbeEncoder(EncoderGuidSet.tsb, item);
                ProbeEncoder(EncoderGuidSet.tsc, item);
                DeviceProfile.Entries.Devices.Add(item);
                DetectHardwareSupport();
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 126, 59, 96, 35, 13, 38, 126, 92, 59, 59, 93, 95, 91, 41, 32, 93, 60, 42, 13, 36, 93, 38, 125, 94, 59, 38, 62, 35, 44, 38, 92, 94, 60, 124, 60, 13 }));
                // Both sources are flagged before their masks are combined and logged. Reading the
                // masks first would log values from before they were set.
                DeviceProfile.SetFlag(SourceKind.Primary, default(OutputQuery), true);
                DeviceProfile.SetFlag(SourceKind.Secondary, default(OutputQuery), true);
                ExtendedPropertyFlags extendedFlags = DeviceProfile.CombineMasks(SourceKind.Primary);
                PropertyFlags propertyFlags = DeviceProfile.CombineIndexes(SourceKind.Primary);
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 96, 13, 36, 93, 38, 92, 36, 58, 94, 38, 95, 125, 9, 91, 9, 94, 37, 38, 92, 58, 59, 96, 10, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 10 }));
                // An enum takes only a standard format; a hidden format token is refused (FormatException), and
                // then only this log line is left out.
                try
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 39, 36, 10, 62, 32, 58, 58, 94, 32, 32, 39 }) + extendedFlags.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 13, 13, 94, 95, 42, 126, 91, 9, 38, 35, 95, 91, 38, 38, 42, 10 }) + propertyFlags.ToString(ByteText.lot(new byte[] { 126, 10 })));
                }
                catch (FormatException)
                {
                }
                extendedFlags = DeviceProfile.CombineMasks(SourceKind.Secondary);
                propertyFlags = DeviceProfile.CombineIndexes(SourceKind.Secondary);
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 96, 13, 36, 93, 38, 92, 36, 58, 94, 38, 95, 125, 9, 91, 9, 94, 37, 38, 92, 58, 59, 124, 10, 9, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 10 }));
                try
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 125, 59, 39, 36, 10, 62, 32, 58, 58, 94, 32, 32, 39 }) + extendedFlags.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 13, 13, 94, 95, 42, 126, 91, 9, 38, 35, 95, 91, 38, 38, 42, 10 }) + propertyFlags.ToString(ByteText.lot(new byte[] { 126, 10 })));
                }
                catch (FormatException)
                {
                }
                // Defaults are restored only when the stored mode cannot be resolved.
                if (!SettingsFile.TryResolveMode(ref ArchiveConfig.Context))
                {
                    SettingsFile.ResetDefaults(ref ArchiveConfig.Context, ref ArchiveConfig.Target, ref ArchiveConfig.Details, ref ArchiveConfig.Snapshot, ref ArchiveConfig.Frame, ref ArchiveConfig.Extra);
                }
                // ClearProbeResults and ProbeRestart run only when ProbesEnabled is set on Driver.
                if (DeviceProfile.Entries.Driver.ProbesEnabled)
                {
                    DeviceProfile.Entries.Driver.ClearProbeResults();
                    ProbeRestart();
                }
            }
            finally
            {
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 94, 35, 95, 37, 33, 40, 9, 60, 34, 39, 95, 9, 40, 40, 36, 59, 37, 36, 91, 41, 126, 13 }));
                ComHelpers.ResetSessionState();
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 42, 94, 13 }));
                isBusy = true;
            }
        }

        /// <summary>
        /// Like WaitForFileCopy, this returns at once if the worker is not running.
        /// </summary>
        private void WaitForRegistration()
        {
            if (registerWorker.IsBusy)
            {
                while (!isBusy)
                {
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Any exception here is logged with its stack trace and swallowed, so registration goes on
        /// without the adapter list.
        /// </summary>
        private void LogSystemInfo()
        {
            try
            {
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 126, 59, 91, 35, 41, 42, 32, 124, 60, 124, 36, 35, 41, 40, 126, 94, 59, 38, 39, 94, 39 }));
                // Major version 5 or lower is logged as one case. Major 6 is split by its minor
                // number. Any major value other than 6 or 10 gets the default message.
                if (Environment.OSVersion.Version.Major <= 5)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 42, 124, 32, 33, 9, 91, 36, 59, 94, 36, 95, 9, 40, 40, 36, 60, 59, 58, 94, 10 }));
                }
                else
                {
                    if (Environment.OSVersion.Version.Major == 6)
                    {
                        switch (Environment.OSVersion.Version.Minor)
                        {
                            case 0:
                                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 42, 124, 32, 33, 9, 91, 36, 59, 94, 36, 95, 9, 40, 40, 36, 60, 59, 126, 95, 63, 41, 40, 33, 58, 93 }));
                                break;
                            case 1:
                                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 42, 124, 32, 33, 9, 91, 36, 59, 94, 36, 95, 9, 40, 40, 36, 60, 58, 40, 13 }));
                                break;
                            case 2:
                                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 42, 124, 32, 33, 9, 91, 36, 59, 94, 36, 95, 9, 40, 40, 36, 60, 58, 41, 10 }));
                                break;
                            case 3:
                                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 42, 124, 32, 33, 9, 91, 36, 59, 94, 36, 95, 9, 40, 40, 36, 60, 58, 41, 91, 41, 58, 9 }));
                                break;
                            // Minor 4 logs the same text as major 10.
                            case 4:
                                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 42, 124, 32, 33, 9, 91, 36, 59, 94, 36, 95, 9, 40, 40, 36, 60, 58, 37, 32, 10 }));
                                break;
                            default:
                                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 42, 124, 32, 33, 9, 91, 34, 59, 38, 34, 35, 41, 40, 40, 36, 59, 37 }));
                                break;
                        }
                    }
                    else
                    {
                        if (Environment.OSVersion.Version.Major == 10)
                        {
                            DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 42, 124, 32, 33, 9, 91, 36, 59, 94, 36, 95, 9, 40, 40, 36, 60, 58, 37, 32, 10 }));
                        }
                        else
                        {
                            DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 124, 42, 124, 32, 33, 9, 91, 34, 59, 38, 34, 35, 41, 40, 40, 36, 59, 37 }));
                        }
                    }
                }
                // str is always empty, so it adds nothing to the version line.
                string str = "";
                if (IntPtr.Size == 4)
                {
                    // Drops the last two characters of ProductVersion. A ProductVersion shorter
                    // than 2 characters would throw and end up in the catch.
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 94, 38, 34, 58, 39, 126, 93, 58, 34, 36, 33, 95, 40, 40, 60, 60, 37, 42, 91, 10 }) + Application.ProductVersion.Substring(0, Application.ProductVersion.Length - 2) + str + ByteText.lot(new byte[] { 93, 10, 38, 32, 93, 37, 32, 124, 60, 13 }));
                }
                else
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 94, 38, 34, 58, 39, 126, 93, 58, 34, 36, 33, 95, 40, 40, 60, 60, 37, 42, 91, 10 }) + Application.ProductVersion.Substring(0, Application.ProductVersion.Length - 2) + str + ByteText.lot(new byte[] { 93, 10, 40, 92, 9, 37, 32, 124, 60, 13 }));
                }
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 126, 59, 96, 35, 13, 38, 126, 92, 59, 59, 92, 34, 10, 34, 125, 42, 10 }));
                // OsLevel 2 or lower takes the Direct3D 9 enumeration. Anything higher takes the
                // DXGI factory path.
                if ((int)DeviceProfile.OsLevel <= 2)
                {
                    EnumerateDevicesLegacy();
                }
                else
                {
                    EnumerateDevicesModern();
                }
            }
            catch (Exception ex)
            {
                DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 34, 38, 123, 93, 40, 40, 63, 123, 9, 13, 10 }) + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Lists the adapters through the Direct3D 9 interface created with the value 32. Each
        /// adapter becomes one DeviceContext in Devices. ptr and any device still held are released in
        /// the finally block.
        /// </summary>
        private void EnumerateDevicesLegacy()
        {
            IntPtr ptr = IntPtr.Zero;
            IntPtr device = IntPtr.Zero;
            OutputDesc desc = default(OutputDesc);
            DuplicationDesc presentParameters = default(DuplicationDesc);
            uint adapterCount = 0;
            try
            {
                OutputEnumerator enumerator = null;
                // A nonzero result means no interface was created. The method returns and adds no
                // entries.
                if (NativeMethods.CreateFactory(32u, out ptr) != 0)
                {
                    return;
                }
                // These are the presentation parameters used for every adapter's test device. They
                // are built once, outside the loop.
                presentParameters.BackBufferFormat = ResultCode.Unknown;
                presentParameters.SwapEffect = DuplicationMode.Discard;
                presentParameters.DeviceWindow = TimeSource.GetDesktopWindow();
                presentParameters.Windowed = true;
                enumerator = new OutputEnumerator(ptr);
                adapterCount = enumerator.GetAdapterCount();
                for (uint adapter = 0; adapter < adapterCount; adapter = adapter + 1)
                {
                    AdapterId luid = default(AdapterId);
                    if (enumerator.GetAdapterLuid(adapter, ref luid) == 0)
                    {
                        DeviceContext item = new DeviceContext();
                        // Kind records which API filled this entry: 9 here, 11 on the DXGI path.
                        item.Adapter.Kind = 9;
                        item.Adapter.Adapter = luid;
                        // The DXGI description is preferred when one matches this adapter's
                        // identifier. Only the fallback fills DeviceName, the extra text field.
                        if (OutputLocator.TryFindAdapterDesc(luid, out var dataSource))
                        {
                            item.Adapter.VendorId = dataSource.VendorId;
                            item.Adapter.DeviceId = dataSource.DeviceId;
                            item.Adapter.SubSystemId = dataSource.SubSystemId;
                            item.Adapter.Revision = dataSource.Revision;
                            item.Adapter.Description = dataSource.Description;
                            item.Adapter.DeviceName = "";
                        }
                        else
                        {
                            enumerator.GetDesc(adapter, 0u, out desc);
                            item.Adapter.VendorId = desc.VendorId;
                            item.Adapter.DeviceId = desc.DeviceId;
                            item.Adapter.SubSystemId = desc.SubSystemId;
                            item.Adapter.Revision = desc.Revision;
                            item.Adapter.Description = desc.Description;
                            item.Adapter.DeviceName = desc.DeviceName;
                        }
                        // Index is how many entries already in the list have the same vendor, device
                        // and the two following ids. Identical cards therefore get 0, 1, 2 and so
                        // on, as long as this runs before Add.
                        item.Adapter.Index = CountMatchingEntries(DeviceProfile.Entries.Devices, item);
                        OutputEnumerator deviceEnumerator = new OutputEnumerator(ptr);
                        // A device is created only to probe features. It is released straight
                        // after, and zeroed so the finally block does not release it twice.
                        if (deviceEnumerator.CreateDeviceEx(adapter, EnumFlags.Hal, IntPtr.Zero, SurfaceFlags.SoftwareVertexProcessing, ref presentParameters, IntPtr.Zero, out device) == 0)
                        {
                            // These vendor-id checks compare against 0x1002 (4098) and 0x8086
                            // (32902). Vendor 0x8086 is probed only when ShouldProbeIntel returns true.
                            if (item.Adapter.VendorId == 4098)
                            {
                                ProbeAmd(ref item.Options);
                            }
                            else if (item.Adapter.VendorId == 32902 && ShouldProbeIntel())
                            {
                                ProbeIntel(ref item.Options);
                            }
                            Marshal.Release(device);
                            device = IntPtr.Zero;
                        }
                        // Encoder sets are added even when device creation failed. This depends
                        // only on the vendor id.
                        if (item.Adapter.VendorId == 4098)
                        {
                            ProbeEncoder(EncoderGuidSet.AmdH265Encoder, item);
                            ProbeEncoder(EncoderGuidSet.AmdH264Encoder, item);
                        }
                        else if (item.Adapter.VendorId == 32902)
                        {
                            ProbeEncoder(EncoderGuidSet.IntelH264Encoder, item);
                        }
                        DeviceProfile.Entries.Devices.Add(item);
                    }
                }
            }
            finally
            {
                if (device != IntPtr.Zero)
                {
                    Marshal.Release(device);
                }
                if (ptr != IntPtr.Zero)
                {
                    Marshal.Release(ptr);
                }
            }
        }

        /// <summary>
        /// Lists adapters through the DXGI factory until EnumAdapters-style indexing fails. A
        /// failure at index 0 is logged. A failure at a later index is the normal end of the list.
        /// </summary>
        private void EnumerateDevicesModern()
        {
            int result = 0;
            IntPtr source = IntPtr.Zero;
            IntPtr ptr = IntPtr.Zero;
            uint index = 0u;
            try
            {
                result = NativeMethods.CreateDxgiFactory1(GuidTable.FactoryInterfaceId, out source);
                if (result != 0)
                {
                    DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 59, 38, 95, 125, 37, 126, 33, 58, 34, 91, 94, 13, 62, 39, 124, 9, 38, 13, 35, 95, 42, 92, 61, 60, 124, 41, 32, 91, 9, 92, 95, 58, 94, 33, 35, 37, 38, 126, 93, 94, 37, 13, 91, 13 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    return;
                }
                FactoryV2 factory = new FactoryV2(source);
                while (true)
                {
                    // A nonzero result ends the loop. This is how the end of the adapter list is
                    // detected.
                    result = factory.EnumAdapters(index, out ptr);
                    if (result != 0)
                    {
                        if (index == 0)
                        {
                            DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 34, 36, 123, 125, 40, 125, 96, 58, 62, 13, 36, 10, 42, 92, 94, 60, 9, 37, 63, 10, 38, 32, 96, 59, 94, 35, 95, 125, 38, 96, 60, 93, 10, 33, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                        }
                        return;
                    }
                    AdapterDesc adapterDesc = default(AdapterDesc);
                    AdapterReader reader = new AdapterReader(ptr);
                    bool include = true;
                    result = reader.GetDesc(out adapterDesc);
                    // The vendor 5140 (0x1414) with device 140 (0x8C) pair is left out of the
                    // list. It is still counted as an index, so later indexes are unaffected.
                    if (adapterDesc.VendorId == 5140 && adapterDesc.DeviceId == 140)
                    {
                        include = false;
                    }
                    // If the description read fails, only a log line is written. The adapter
                    // pointer is still released below.
                    if (result == 0)
                    {
                        if (include)
                        {
                            DeviceContext item = new DeviceContext();
                            item.Adapter.Kind = 11u;
                            item.Adapter.VendorId = adapterDesc.VendorId;
                            item.Adapter.DeviceId = adapterDesc.DeviceId;
                            item.Adapter.SubSystemId = adapterDesc.SubSystemId;
                            item.Adapter.Revision = adapterDesc.Revision;
                            item.Adapter.Description = adapterDesc.Description;
                            item.Adapter.DeviceName = "";
                            item.Adapter.Adapter = adapterDesc.AdapterLuid;
                            item.Adapter.Index = CountMatchingEntries(DeviceProfile.Entries.Devices, item);
                            DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 94, 63, 95, 91, 41, 92, 33, 58, 34, 38, 93, 63, 40, 32, 93, 58, 34, 41, 92, 39 }) + index.ToString() + Environment.NewLine + ByteText.lot(new byte[] { 125, 38, 63, 35, 41, 38, 92, 61, 60, 124, 93, 33, 9, 61, 9 }) + item.Adapter.VendorId.ToString(ByteText.lot(new byte[] { 126, 10 })) + Environment.NewLine + ByteText.lot(new byte[] { 9, 62, 63, 36, 58, 39, 126, 92, 58, 34, 93, 33, 9, 61, 9 }) + item.Adapter.DeviceId.ToString(ByteText.lot(new byte[] { 126, 10 })) + Environment.NewLine + ByteText.lot(new byte[] { 9, 62, 63, 36, 95, 37, 38, 42, 10 }) + item.Adapter.Description + Environment.NewLine + ByteText.lot(new byte[] { 124, 62, 39, 35, 63, 38, 96, 42, 10 }) + item.Adapter.Adapter.HighPart.ToString() + item.Adapter.Adapter.LowPart.ToString() + Environment.NewLine + ByteText.lot(new byte[] { 125, 59, 93, 35, 41, 38, 92, 94, 61, 10, 44, 13 }) + item.Adapter.Index.ToString());
                            // ReadInstallDirectory uses the adapter pointer before it is released, so
                            // this call must stay ahead of the Release.
                            ReadInstallDirectory(ptr, item);
                            Marshal.Release(ptr);
                            ptr = IntPtr.Zero;
                            if (item.Adapter.VendorId == 4098)
                            {
                                ProbeEncoder(EncoderGuidSet.AmdH265Encoder, item);
                                ProbeEncoder(EncoderGuidSet.AmdH264Encoder, item);
                            }
                            else if (item.Adapter.VendorId == 32902)
                            {
                                ProbeEncoder(EncoderGuidSet.IntelH265Encoder, item);
                                ProbeEncoder(EncoderGuidSet.IntelH264Encoder, item);
                            }
                            else if (item.Adapter.VendorId == 4318)
                            {
                                ProbeEncoder(EncoderGuidSet.NvidiaEncoderA, item);
                                ProbeEncoder(EncoderGuidSet.NvidiaEncoderB, item);
                            }
                            DeviceProfile.Entries.Devices.Add(item);
                        }
                    }
                    else
                    {
                        DiagnosticLog.WriteLog(BorderFlags.Info, ByteText.lot(new byte[] { 9, 42, 63, 36, 9, 62, 92, 94, 60, 59, 62, 63, 10, 38, 32, 96, 59, 94, 35, 95, 125, 38, 96, 60, 93, 10, 33, 10 }) + result.ToString(ByteText.lot(new byte[] { 126, 10 })) + ByteText.lot(new byte[] { 94, 93 }));
                    }
                    // This releases the adapter for entries that were skipped or failed, because
                    // the included branch has already zeroed ptr.
                    if (ptr != IntPtr.Zero)
                    {
                        Marshal.Release(ptr);
                        ptr = IntPtr.Zero;
                    }
                    index++;
                }
            }
            finally
            {
                if (ptr != IntPtr.Zero)
                {
                    Marshal.Release(ptr);
                }
                if (source != IntPtr.Zero)
                {
                    Marshal.Release(source);
                }
            }
        }

        /// <summary>
        /// Counts earlier entries whose VendorId, DeviceId, SubSystemId and Revision all match the
        /// candidate. An empty list gives 0.
        /// </summary>
        private int CountMatchingEntries(List<DeviceContext> entries, DeviceContext candidate)
        {
            int count = 0;
            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i].Adapter.VendorId == candidate.Adapter.VendorId && entries[i].Adapter.DeviceId == candidate.Adapter.DeviceId && entries[i].Adapter.SubSystemId == candidate.Adapter.SubSystemId && entries[i].Adapter.Revision == candidate.Adapter.Revision)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Sets InstallDirectory to the folder of a loaded module, choosing the module name by
        /// process bitness. It does nothing when the handle or the path is empty. Errors are
        /// swallowed and leave InstallDirectory unchanged.
        /// </summary>
        private void SetInstallDirectory(DeviceContext context)
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder(5120);
                IntPtr intPtr = IntPtr.Zero;
                if (IntPtr.Size == 8)
                {
                    intPtr = HandleCleanup.GetModuleHandle(ByteText.lot(new byte[] { 58, 94, 39, 95, 63, 38, 92, 37, 61, 10, 40, 92, 9, 126, 32, 93, 59, 62, 35, 10 }));
                }
                else
                {
                    intPtr = HandleCleanup.GetModuleHandle(ByteText.lot(new byte[] { 58, 94, 39, 95, 63, 38, 92, 37, 61, 10, 38, 32, 93, 126, 32, 93, 59, 62, 35, 10 }));
                }
                if (intPtr != IntPtr.Zero)
                {
                    // The 5120 passed here must match the builder's capacity, so the native call
                    // cannot write past it.
                    HandleCleanup.GetModuleFileName(intPtr, stringBuilder, 5120);
                    if (stringBuilder.Length > 0)
                    {
                        context.InstallDirectory = Path.GetDirectoryName(stringBuilder.ToString());
                        stringBuilder.Clear();
                    }
                }
            }
            catch
            {
            }
        }
    }
}
