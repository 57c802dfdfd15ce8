using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace App
{
	/// <summary>
	/// Program-wide state: the device list with what each encoder can do, the window's DPI,
	/// place and size, the folders the user chose, the device lists the dialogs offer and the
	/// configuration document. The mask and feature lookups take an encoder kind; the primary
	/// kinds read a device's primary (H.264) capabilities and slot, the others the secondary ones.
	/// </summary>
	internal static class DeviceProfile
	{
		internal static ProfileEntries Entries = new ProfileEntries();
		internal static BorderFlags Mode;
		internal static FontWeight OsLevel;

		/// <summary>
		/// ScaleX is the screen DPI, ScaleY the DPI the layout was last scaled to (0 before the
		/// first pass) and DpiX the DPI the layout was designed at.
		/// </summary>
		internal static float ScaleX;
		internal static float ScaleY;
		internal static float DpiX = 96f;
		internal static Point Origin;
		internal static Size Extent;
		internal static string LookupTemplate = "";
		internal static XmlDocument ConfigDocument = new XmlDocument();
		internal static bool IsInitialized;
		internal static bool IsLoaded;

		internal static string SourcePath = "";
		internal static string OutputPath = "";
		internal static string ConfigPath = "";
		internal static string CachePath = "";
		internal static string TempPath = "";
		internal static string ProfilePath = "";
		internal static string LogPath = "";
		internal static string BackupPath = "";

		/// <summary>
		/// The devices the options dialog offers for each of its three device choices, in two
		/// sets each (one per architecture). No part of the program fills them, so they stay empty
		/// and the dialog offers no device beyond its default.
		/// </summary>
		internal static List<DeviceEntry> PrimaryRules = new List<DeviceEntry>();
		internal static List<DeviceEntry> PreferredRules = new List<DeviceEntry>();
		internal static List<DeviceEntry> SecondaryRules = new List<DeviceEntry>();
		internal static List<DeviceEntry> DeferredRules = new List<DeviceEntry>();
		internal static List<DeviceEntry> TertiaryRules = new List<DeviceEntry>();
		internal static List<DeviceEntry> RetiredRules = new List<DeviceEntry>();

		/// <summary>
		/// True for the kinds that use a device's secondary capabilities and slot.
		/// </summary>
		private static bool IsSecondary(SourceKind kind)
		{
			switch (kind)
			{
				case SourceKind.AmdAlt:
				case SourceKind.IntelAlt:
				case SourceKind.NvidiaAlt:
				case SourceKind.SoftwareAlt:
				case SourceKind.SoftwareLegacy:
				case SourceKind.SystemSecondary:
					return true;
			}
			return false;
		}

		private static EncoderCaps CapsOf(DeviceContext device, SourceKind kind)
		{
			return IsSecondary(kind) ? device.SecondaryCaps : device.PrimaryCaps;
		}

		/// <summary>
		/// True when both name the same adapter: vendor, device, subsystem, revision and index.
		/// </summary>
		internal static bool MatchesKey(OutputQuery entry, OutputQuery key)
		{
			return entry.VendorId == key.VendorId && entry.DeviceId == key.DeviceId && entry.SubSystemId == key.SubSystemId && entry.Revision == key.Revision && entry.Index == key.Index;
		}

		/// <summary>
		/// Flags the kind's slot of every adapter entry that matches the adapter (every adapter
		/// entry when the adapter is empty): on or off, and with the entry's capability for the
		/// kind. The automatic kinds pick among the slots flagged on with a capability.
		/// </summary>
		internal static void SetFlag(SourceKind kind, OutputQuery adapter, bool enabled)
		{
			for (int i = 0; i < Entries.Devices.Count; i++)
			{
				DeviceContext device = Entries.Devices[i];
				if (device.Adapter.VendorId == 0 || (adapter.VendorId != 0 && !MatchesKey(device.Adapter, adapter)))
				{
					continue;
				}
				EncoderSlot slot = IsSecondary(kind) ? device.SecondarySlot : device.PrimarySlot;
				slot.Disabled = !enabled;
				slot.Capability = (uint)CapsOf(device, kind).Mask;
				if (IsSecondary(kind))
				{
					device.SecondarySlot = slot;
				}
				else
				{
					device.PrimarySlot = slot;
				}
			}
		}

		/// <summary>
		/// The kind's capabilities of the adapter entry that matches the adapter, or 0.
		/// </summary>
		internal static ExtendedPropertyFlags FindPrimaryMask(SourceKind kind, OutputQuery adapter)
		{
			DeviceContext device = FindDevice(adapter);
			return device == null ? 0 : CapsOf(device, kind).Mask;
		}

		internal static PropertyFlags FindPrimaryIndex(SourceKind kind, OutputQuery adapter)
		{
			DeviceContext device = FindDevice(adapter);
			return device == null ? 0 : CapsOf(device, kind).Features;
		}

		/// <summary>
		/// The kind's capabilities of entry 0, the encoders that need no adapter, or 0.
		/// </summary>
		internal static ExtendedPropertyFlags FindMaskByType(SourceKind kind)
		{
			return Entries.Devices.Count == 0 ? 0 : CapsOf(Entries.Devices[0], kind).Mask;
		}

		internal static PropertyFlags FindIndexByType(SourceKind kind)
		{
			return Entries.Devices.Count == 0 ? 0 : CapsOf(Entries.Devices[0], kind).Features;
		}

		/// <summary>
		/// The kind's capabilities of all adapter entries whose slot for the kind is on, combined.
		/// </summary>
		internal static ExtendedPropertyFlags CombineMasks(SourceKind kind)
		{
			return CombineCaps(kind).Mask;
		}

		internal static PropertyFlags CombineIndexes(SourceKind kind)
		{
			return CombineCaps(kind).Features;
		}

		private static EncoderCaps CombineCaps(SourceKind kind)
		{
			EncoderCaps combined = new EncoderCaps();
			for (int i = 0; i < Entries.Devices.Count; i++)
			{
				if (IsUsable(Entries.Devices[i], kind))
				{
					EncoderCaps caps = CapsOf(Entries.Devices[i], kind);
					combined.Mask |= caps.Mask;
					combined.Features |= caps.Features;
				}
			}
			return combined;
		}

		private static bool IsUsable(DeviceContext device, SourceKind kind)
		{
			EncoderSlot slot = IsSecondary(kind) ? device.SecondarySlot : device.PrimarySlot;
			return device.Adapter.VendorId != 0 && !slot.Disabled;
		}

		private static DeviceContext FindDevice(OutputQuery adapter)
		{
			for (int i = 0; i < Entries.Devices.Count; i++)
			{
				if (MatchesKey(Entries.Devices[i].Adapter, adapter))
				{
					return Entries.Devices[i];
				}
			}
			return null;
		}

		/// <summary>
		/// A copy of entry 0, or an empty entry when the list is empty.
		/// </summary>
		internal static DeviceContext CreateFromFirstEntry()
		{
			return Entries.Devices.Count == 0 ? new DeviceContext() : Entries.Devices[0].Copy();
		}

		/// <summary>
		/// A copy of the entry for the adapter, or an empty entry when none matches.
		/// </summary>
		internal static DeviceContext CreateFromKey(OutputQuery adapter)
		{
			DeviceContext device = FindDevice(adapter);
			return device == null ? new DeviceContext() : device.Copy();
		}

		/// <summary>
		/// An entry with no adapter whose capabilities for the kind are those of all usable
		/// adapter entries combined.
		/// </summary>
		internal static DeviceContext BuildCombinedEntry(SourceKind kind)
		{
			DeviceContext device = new DeviceContext();
			EncoderCaps caps = CombineCaps(kind);
			if (IsSecondary(kind))
			{
				device.SecondaryCaps = caps;
			}
			else
			{
				device.PrimaryCaps = caps;
			}
			return device;
		}
	}
}
