using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// The VARIANT passed to ICodecAPI: the type, then the value at offset 8. UIntValue and
	/// ULongValue share their bytes, so a UInt64 variant whose UIntValue is set carries that value
	/// in its low half. The size is that of a 64-bit VARIANT, which also covers the 32-bit one.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal struct PropVariant
	{
		[FieldOffset(0)]
		internal PropertyType VarType;

		[FieldOffset(8)]
		internal uint UIntValue;

		[FieldOffset(8)]
		internal ulong ULongValue;
	}
}
