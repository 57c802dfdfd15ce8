using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// The encoder settings block that CreateDeviceSettings writes into the encoder's storage.
	/// The field order is inferred from the order the code fills it in.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct IterationState
	{
		internal EditorStyle Style;
		/// <summary>
		/// 1 for variable bitrate, else 0.
		/// </summary>
		internal uint RateControl;
		internal uint PeakBitrate;
		internal uint Usage;
		internal uint Bitrate;
		internal uint KeyFrameInterval;
		internal uint GopLength;
		internal ushort AspectX;
		internal ushort AspectY;
		internal ModeCode Profile;
		internal PresetCode Preset;
		internal LevelKind Level;
		internal ChannelSwitch ChannelState;
		internal DepthLevel ChannelDepth;
	}
}
