using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// The figures the encoder filter reports about its stream, read through ComObjectWrapper and
	/// written to the log field by field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct Metrics
	{
		internal uint Total;
		internal uint Width;
		internal uint Flags;
		internal uint Reserved;
		internal uint Options;
		internal uint Count;
		internal uint Limit;
		internal uint Cap;
	}
}
