using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A runtime property value (AMFVariantStruct): the type, then the value at offset 8.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal struct PropertyValueBox
	{
		[FieldOffset(0)]
		internal ValueKind Kind;

		/// <summary>The one-byte amf_bool of a Boolean value.</summary>
		[FieldOffset(8)]
		private byte boolValue;

		internal bool BoolValue
		{
			get { return this.boolValue != 0; }
		}
	}
}
