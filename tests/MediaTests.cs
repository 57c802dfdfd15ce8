using System.Collections.Generic;
using Xunit;

namespace App.Tests
{
	public class MediaTests
	{
		[Fact]
		public void PacksThreeQuantizersInSixteenBitFields()
		{
			PackedValue packed = new PackedValue();
			packed.First = 30;
			packed.Second = 31;
			packed.Third = 32;
			Assert.Equal(0x0000_0020_001F_001EUL, packed.Value);
			packed.Second = 7;
			Assert.Equal((ushort)30, packed.First);
			Assert.Equal((ushort)7, packed.Second);
			Assert.Equal((ushort)32, packed.Third);
		}

		[Fact]
		public void TimestampReportGivesMillisecondsAfterTheHeader()
		{
			string report = CaptureUtil.BuildTimestampReport(new List<long> { 0, 333667, 25000000 });
			Assert.Equal("# timestamp format v2\n0\n33.367\n2500\n", report);
		}
	}
}
