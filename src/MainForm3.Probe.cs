using System;

namespace App
{
    public partial class MainForm3
    {
        /// <summary>
        /// Probes one encoder for the device entry and records what it can do: the H.264
        /// encoders fill the entry's primary capabilities, the others its secondary ones. An
        /// encoder that cannot be created leaves the entry as it was.
        /// </summary>
        private void ProbeEncoder(Guid encoderId, DeviceContext item)
        {
            ExtendedPropertyFlags properties;
            PropertyFlags features;
            ExtendedFeatureFlags formats;
            if (!this.StartEncoderSession(encoderId, item, out properties, out features, out formats))
            {
                return;
            }
            if (encoderId == EncoderGuidSet.H264EncoderA || encoderId == EncoderGuidSet.H264EncoderB || encoderId == EncoderGuidSet.H264EncoderC || encoderId == EncoderGuidSet.H264EncoderD)
            {
                item.PrimaryCaps.Mask |= properties;
                item.PrimaryCaps.Features |= features;
            }
            else
            {
                item.SecondaryCaps.Mask |= properties;
                item.SecondaryCaps.Features |= features;
            }
        }

        /// <summary>
        /// Checks whether the system's media service supports hardware encoding; the start
        /// probes (ProbeRestart) run at registration only when it does.
        /// </summary>
        private void DetectHardwareSupport()
        {
            bool hardware;
            bool available;
            this.DetectSupport(out hardware, out available);
            DeviceProfile.Entries.Driver.ProbesEnabled = hardware && available;
        }

        /// <summary>
        /// Runs the restart probe; the start probes stay on only when it confirmed a start.
        /// </summary>
        private void ProbeRestart()
        {
            bool started;
            this.TryRestartCapture(null, out started);
            DeviceProfile.Entries.Driver.ProbesEnabled = started;
        }

        /// <summary>
        /// The AMD probe: whether the vendor's encoder starts.
        /// </summary>
        private void ProbeAmd(ref DeviceOptions options)
        {
            options.Hardware = this.TryStartCapture();
        }

        /// <summary>
        /// Whether an Intel device is to be probed: only when one is registered.
        /// </summary>
        private bool ShouldProbeIntel()
        {
            return this.HasDeviceInRegistry();
        }

        /// <summary>
        /// The Intel probe: whether the vendor's encoder starts.
        /// </summary>
        private void ProbeIntel(ref DeviceOptions options)
        {
            options.Hardware = this.TryStartTypedCapture(EditorStyle.vim);
        }

        /// <summary>
        /// Records, from the adapter's loaded vendor module, where its components are.
        /// </summary>
        private void ReadInstallDirectory(IntPtr adapter, DeviceContext item)
        {
            this.SetInstallDirectory(item);
        }

        /// <summary>
        /// Turns GPU use off in the options of a device.
        /// </summary>
        private void DisableGpu(ref DeviceOptions options)
        {
            options.GpuDisabled = true;
        }
    }
}
