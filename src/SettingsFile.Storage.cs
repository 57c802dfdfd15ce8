using System;

namespace App
{
    /// <summary>
    /// The parts of SettingsFile that write settings blocks into a component's storage through
    /// ShellNative. They run on Windows only.
    /// </summary>
    internal partial class SettingsFile
    {
        /// <summary>
        /// Packs encoder options into a native structure and writes it to storage under the
        /// device-settings id. Returns the result of that write. The peak bitrate and rate-control
        /// flag are set only for variable bitrate; in every other mode they stay 0.
        /// </summary>
        internal static IntPtr CreateDeviceSettings(CaptureContext context, ConfigSnapshot snapshot, IntPtr storage)
        {
            IterationState state = default(IterationState);
            state.Style = context.Style;
            if (context.RateMode == ChannelMode.VariableBitrate)
            {
                state.RateControl = 1;
                state.PeakBitrate = context.PeakBitrate;
            }
            state.Usage = context.Usage;
            state.Bitrate = context.Bitrate;
            state.KeyFrameInterval = context.KeyFrameInterval;
            state.GopLength = context.GopLength;
            state.AspectX = context.AspectX;
            state.AspectY = context.AspectY;
            state.Profile = context.Profile;
            state.Preset = context.Preset;
            state.Level = context.Level;
            int major = 0, minor = 0, build = 0;
            VersionReader.GetProductVersion(EncoderGuidSet.DeviceSettingsId, out major, out minor, out build);
            // On a product version of 12.3 or lower, only on or off is written and the depth is
            // always 0. For example, 12.3 is handled here, while 12.4 and 13.0 take the mapped
            // path below. A channel value not listed there leaves both fields at 0.
            if (major < 12 || (major == 12 && minor <= 3))
            {
                if (context.Channels == 0)
                {
                    state.ChannelState = 0;
                    state.ChannelDepth = 0;
                }
                else
                {
                    state.ChannelState = ChannelSwitch.On;
                    state.ChannelDepth = 0;
                }
            }
            else
            {
                switch (context.Channels)
                {
                    case 0:
                        {
                            state.ChannelState = 0;
                            state.ChannelDepth = 0;
                            break;
                        }
                    case AudioChannels.Basic:
                        {
                            state.ChannelState = ChannelSwitch.On;
                            state.ChannelDepth = 0;
                            break;
                        }
                    case AudioChannels.Depth2:
                        {
                            state.ChannelState = ChannelSwitch.On;
                            state.ChannelDepth = DepthLevel.Two;
                            break;
                        }
                    case AudioChannels.Depth4:
                        {
                            state.ChannelState = ChannelSwitch.On;
                            state.ChannelDepth = DepthLevel.Four;
                            break;
                        }
                    case AudioChannels.Depth8:
                        {
                            state.ChannelState = ChannelSwitch.On;
                            state.ChannelDepth = DepthLevel.Eight;
                            break;
                        }
                    case AudioChannels.Depth16:
                        {
                            state.ChannelState = ChannelSwitch.On;
                            state.ChannelDepth = DepthLevel.Sixteen;
                            break;
                        }
                }
            }
            return ShellNative.WriteBytesToStorageAt(StructToBytes(state), EncoderGuidSet.DeviceSettingsId, storage);
        }

        /// <summary>
        /// Writes the runtime resize size. When resize is off, width and height are 0.
        /// </summary>
        internal static IntPtr CreateExtraSettings(ConfigSnapshot snapshot, IntPtr storage)
        {
            StatusBlock block = default(StatusBlock);
            if (snapshot.Runtime.Resize.Enabled)
            {
                block.Width = snapshot.Runtime.Resize.Width;
                block.Height = snapshot.Runtime.Resize.Height;
            }
            return ShellNative.WriteBytesToStorageAt(StructToBytes(block), EncoderGuidSet.ExtraSettingsId, storage);
        }

        internal static IntPtr CreateWindowSettings(CaptureTarget target, IntPtr storage)
        {
            return ShellNative.WriteBytesToStorageAt(StructToBytes(new TargetBlock
            {
                Kind = target.Kind,
                Channels = target.Channels,
                SampleRate = target.SampleRate,
                Bitrate = target.Bitrate
            }), EncoderGuidSet.WindowSettingsId, storage);
        }

        internal static IntPtr CreateAudioSettings(FrameSettings frame, IntPtr storage)
        {
            return ShellNative.WriteBytesToStorageAt(StructToBytes(new FrameBlock { Format = frame.Format }), EncoderGuidSet.AudioSettingsId, storage);
        }
    }
}
