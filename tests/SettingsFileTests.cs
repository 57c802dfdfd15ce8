using System;
using System.IO;
using System.Text;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// Saving and loading profiles, defaults and resolving the stored encoder. The tests that
	/// fill DeviceProfile share its static device list, so they stay in this one class.
	/// </summary>
	public class SettingsFileTests : IDisposable
	{
		private readonly TempConfigHome home = new TempConfigHome();
		private readonly string name = Guid.NewGuid().ToString("N");

		/// <summary>The file that SettingsFile.Save and Load use for the name.</summary>
		private static string PathOf(string fileName)
		{
			return TestHelpers.ProfilePrefix() + fileName;
		}

		public void Dispose()
		{
			this.home.Dispose();
			DeviceProfile.Entries.Devices.Clear();
		}

		private static string Element(byte[] tag, string text)
		{
			string token = ByteText.Decode(tag);
			return "<" + token + ">" + text + "</" + token + ">";
		}

		/// <summary>
		/// Writes a profile whose first section holds the given elements and that has no other
		/// section, as Load finds it.
		/// </summary>
		private void WriteFirstSection(params string[] elements)
		{
			string root = ByteText.Decode(new byte[] {60, 96, 38, 95, 125, 41, 40, 94, 60, 13, 36, 36, 58, 39, 126, 93, 58, 34, 36, 33, 125, 40, 32, 92, 9, 59, 36, 35, 41, 38, 32, 124, 58, 41});
			SettingsFile.WriteCompressedBytes(PathOf(this.name), Encoding.UTF8.GetBytes("<" + root + ">" + string.Concat(elements) + "</" + root + ">"));
		}

		private static readonly byte[] EncoderTag = {58, 34, 36, 95, 95, 40, 40, 93, 58, 34, 38, 94, 9, 44, 126, 13, 58, 33};

		[Fact]
		public void SaveWritesEverySectionIntoTheCompressedFile()
		{
			CaptureContext context = new CaptureContext();
			CaptureTarget target = new CaptureTarget();
			ConfigSnapshot snapshot = new ConfigSnapshot();
			FileDetails details = new FileDetails();
			FrameSettings frame = new FrameSettings();
			ExtraData extra = new ExtraData();
			SettingsFile.ResetDefaults(ref context, ref target, ref details, ref snapshot, ref frame, ref extra);
			context.Bitrate = 4321987;
			context.Qp.IFrame = 30;
			context.Qp.PFrame = 31;
			context.Qp.BFrame = -1;
			target.EncoderName = "a<b&c";
			snapshot.Config.ProfileName = "p<q";
			snapshot.Config.Balance.RedGain = 1.25f;
			details.PrimaryDevice.Name = "camera&one";
			frame.Folder = "folder-two";
			extra.UseNativeHelper = true;

			Assert.True(SettingsFile.Save(this.name, context, target, snapshot, details, frame, extra));
			string text = Encoding.UTF8.GetString(SettingsFile.ReadCompressedBytes(PathOf(this.name)));

			// Each value is followed by its closing tag, whose hidden text starts the same way for
			// every element.
			string close = ByteText.Decode(new byte[] {123, 13});
			int[] at =
			{
				text.IndexOf("4321987" + close),
				text.IndexOf(context.Qp.Packed.ToString() + close),
				text.IndexOf("a&lt;b&amp;c" + close),
				text.IndexOf("p&lt;q" + close),
				text.IndexOf(1.25f.ToString() + close),
				text.IndexOf("camera&amp;one" + close),
				text.IndexOf("folder-two" + close),
				text.LastIndexOf("True" + close),
			};
			for (int i = 0; i < at.Length; i++)
			{
				Assert.True(at[i] > 0 && (i == 0 || at[i] > at[i - 1]), "value " + i + " missing or out of order");
			}
		}

		[Fact]
		public void ResetGivesTheBuiltInDefaults()
		{
			CaptureContext context = new CaptureContext();
			CaptureTarget target = new CaptureTarget();
			ConfigSnapshot snapshot = new ConfigSnapshot();
			FileDetails details = new FileDetails();
			FrameSettings frame = new FrameSettings();
			ExtraData extra = new ExtraData();
			frame.Index = 7;
			snapshot.Config.Filter.StrengthMode = 3;
			SettingsFile.ResetDefaults(ref context, ref target, ref details, ref snapshot, ref frame, ref extra);

			Assert.Equal(SourceKind.Software, context.Encoder);
			Assert.Equal(ChannelMode.ConstantQuality, context.RateMode);
			Assert.Equal(new[] { 24, 24, 24, -1, -1 }, new[] { context.Qp.IFrame, context.Qp.PFrame, context.Qp.BFrame, context.MinQp.IFrame, context.MaxQp.BFrame });
			Assert.Equal(-1L, context.MinQp.Packed);
			Assert.Equal(192000u, target.Bitrate);
			Assert.Equal(RenderFlags.Default, snapshot.Overrides.Flags);
			Assert.Equal("", details.OutputDevice.Path);
			// The filter is replaced, so its modes are 0 again; SetDefaultTuning gave the values.
			Assert.Equal(0u, snapshot.Config.Filter.StrengthMode);
			Assert.Equal(40u, snapshot.Config.Filter.Strength);
			Assert.Equal(95u, snapshot.Config.Filter.Quality);
			// Frame is reset field by field and keeps its index.
			Assert.Equal(7, frame.Index);
			Assert.Equal(PixelFormat.Default, frame.Format);

			FallbackSettings filter = new FallbackSettings();
			filter.StrengthMode = 2;
			filter.Passes = 5;
			SettingsFile.SetDefaultTuning(ref filter);
			Assert.Equal(new uint[] { 2, 5, 40, 50, 64 }, new[] { filter.StrengthMode, filter.Passes, filter.Strength, filter.Threshold, filter.Size });
			TuningOffsets offsets = new TuningOffsets();
			offsets.Quality = 9;
			offsets.StrengthBase = -4;
			SettingsFile.ResetTuningOffsets(ref offsets);
			Assert.Equal(new TuningOffsets(), offsets);
		}

		private static DeviceContext Device(uint vendor, uint device, int index, ExtendedPropertyFlags primary, ExtendedPropertyFlags secondary)
		{
			DeviceContext entry = new DeviceContext();
			entry.Adapter.VendorId = vendor;
			entry.Adapter.DeviceId = device;
			entry.Adapter.Index = index;
			entry.PrimaryCaps.Mask = primary;
			entry.SecondaryCaps.Mask = secondary;
			return entry;
		}

		[Fact]
		public void TheStoredEncoderResolvesOnlyToACapableDevice()
		{
			CaptureContext context = new CaptureContext();
			context.Encoder = SourceKind.Amd;
			context.Adapter.VendorId = 4098;
			context.Adapter.DeviceId = 0x73BF;
			Assert.False(SettingsFile.TryResolveMode(ref context));

			DeviceProfile.Entries.Devices.Add(Device(0, 0, 0, ExtendedPropertyFlags.Property01, 0));
			DeviceProfile.Entries.Devices.Add(Device(4098, 0x1111, 0, ExtendedPropertyFlags.Property02, 0));
			DeviceProfile.Entries.Devices.Add(Device(4098, 0x73BF, 0, 0, ExtendedPropertyFlags.Property03));
			DeviceProfile.Entries.Devices.Add(Device(4098, 0x73BF, 1, ExtendedPropertyFlags.Property04, 0));

			// The stored card can't encode the standard style any more: the first capable AMD card
			// of the list is taken instead.
			Assert.True(SettingsFile.TryResolveMode(ref context));
			Assert.Equal(0x1111u, context.Adapter.DeviceId);

			// An exact match wins over the fallback, index included.
			context.Adapter.DeviceId = 0x73BF;
			context.Adapter.Index = 1;
			Assert.True(SettingsFile.TryResolveMode(ref context));
			Assert.Equal(new[] { 0x73BFu, 1u }, new[] { context.Adapter.DeviceId, (uint)context.Adapter.Index });

			// The secondary style needs secondary capabilities, and the mask is looked up for the
			// kind's own style.
			context.Style = EditorStyle.Wide;
			context.Adapter.DeviceId = 0;
			Assert.False(SettingsFile.TryResolveMode(ref context));
			context.Encoder = SourceKind.AmdAlt;
			Assert.True(SettingsFile.TryResolveMode(ref context));
			Assert.Equal(new[] { 0x73BFu, 0u }, new[] { context.Adapter.DeviceId, (uint)context.Adapter.Index });

			// Software needs entry 0's capabilities and clears the adapter; the automatic kinds
			// need an adapter whose slot is on.
			context.Encoder = SourceKind.Software;
			Assert.True(SettingsFile.TryResolveMode(ref context));
			Assert.Equal(0u, context.Adapter.VendorId);
			context.Encoder = SourceKind.SoftwareAlt;
			Assert.False(SettingsFile.TryResolveMode(ref context));
			context.Encoder = SourceKind.SystemPrimary;
			DeviceProfile.SetFlag(SourceKind.SystemPrimary, default(OutputQuery), false);
			Assert.False(SettingsFile.TryResolveMode(ref context));
			DeviceProfile.SetFlag(SourceKind.SystemPrimary, default(OutputQuery), true);
			Assert.True(SettingsFile.TryResolveMode(ref context));
		}

		[Fact]
		public void AMissingOrDamagedFileLoadsAsFalseWithDefaults()
		{
			CaptureContext context;
			CaptureTarget target;
			ConfigSnapshot snapshot;
			FileDetails details;
			FrameSettings frame;
			ExtraData extra;
			Assert.False(SettingsFile.Load(this.name, out context, out target, out snapshot, out details, out frame, out extra));
			Assert.Equal(6000000u, context.Bitrate);
			Assert.Equal(192000u, target.Bitrate);

			File.WriteAllBytes(PathOf(this.name), new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
			Assert.False(SettingsFile.Load(this.name, out context, out target, out snapshot, out details, out frame, out extra));
			Assert.Equal(70, context.Quality);

			// A payload of exactly 288 bytes is turned away before parsing.
			SettingsFile.WriteCompressedBytes(PathOf(this.name), new byte[288]);
			Assert.False(SettingsFile.Load(this.name, out context, out target, out snapshot, out details, out frame, out extra));

			// An encoder of 0 loads as software and fails the load.
			WriteFirstSection(Element(EncoderTag, "0"));
			Assert.False(SettingsFile.Load(this.name, out context, out target, out snapshot, out details, out frame, out extra));
			Assert.Equal(SourceKind.Software, context.Encoder);
		}

		[Fact]
		public void ALoadThatStopsPartWayKeepsWhatItReadAndMendsTheRest()
		{
			QuantizerSet qp = new QuantizerSet();
			qp.IFrame = 30;
			qp.PFrame = 60;
			qp.BFrame = -1;
			// The first section up to the quantizers; the key-frame interval after them is missing.
			WriteFirstSection(
				Element(EncoderTag, ((int)SourceKind.Amd).ToString()),
				Element(new byte[] {58, 59, 36, 35, 9, 38, 126, 92, 10}, "0"),
				Element(new byte[] {58, 34, 36, 95, 95, 40, 40, 93, 58, 34, 123, 123, 125, 40, 125, 33, 59, 96, 38, 95, 125, 37, 126, 93, 60, 58}, "30"),
				Element(new byte[] {58, 42, 37, 123, 125, 32, 126, 61, 58, 62, 63, 13}, ((int)AudioChannels.Depth4).ToString()),
				Element(new byte[] {60, 124, 13, 36, 9, 38, 125, 92, 59, 42, 36, 123, 9, 41, 32, 61, 59, 13}, ((int)ChannelMode.ConstantQuality).ToString()),
				Element(new byte[] {60, 94, 39, 35, 91, 40, 92, 124, 60, 62, 41, 34, 58, 41, 39, 32, 60, 96, 63, 35, 125, 38, 10}, "2"),
				Element(new byte[] {60, 62, 13, 36, 93, 38, 40, 94, 60, 62, 96, 95, 63, 42, 92, 63, 58, 94, 39, 95, 125}, "5000000"),
				Element(new byte[] {59, 34, 13, 36, 13, 13, 32, 124, 60, 62, 38, 95, 91, 42, 92, 94, 10}, "9000000"),
				Element(new byte[] {60, 94, 39, 35, 91, 40, 92, 124, 60, 62, 41, 13}, "-1"),
				Element(new byte[] {60, 94, 37, 10}, qp.Packed.ToString()));

			CaptureContext context;
			CaptureTarget target;
			ConfigSnapshot snapshot;
			FileDetails details;
			FrameSettings frame;
			ExtraData extra;
			Assert.False(SettingsFile.Load(this.name, out context, out target, out snapshot, out details, out frame, out extra));

			// No adapter group: the vendor comes from the encoder family.
			Assert.Equal(4098u, context.Adapter.VendorId);
			// Constant quality is not kept for the plain AMD encoder.
			Assert.Equal(ChannelMode.VariableBitrate, context.RateMode);
			Assert.Equal(new[] { 5000000u, 9000000u, 2u }, new[] { context.Bitrate, context.PeakBitrate, context.Usage });
			// -1 means unset, and each quantizer outside 0..51 falls back to 24 on its own.
			Assert.Equal(70, context.Quality);
			Assert.Equal(new[] { 30, 24, 24 }, new[] { context.Qp.IFrame, context.Qp.PFrame, context.Qp.BFrame });
			// What comes after the failing element keeps its default.
			Assert.Equal(-1, context.DisplayIndex);
			Assert.Equal(192000u, target.Bitrate);
		}
	}
}
