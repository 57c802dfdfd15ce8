namespace App
{
	/// <summary>
	/// Three 16-bit values packed into one UINT64, as the frame-type quantizer property takes
	/// them: First in bits 0 to 15, Second in bits 16 to 31, Third in bits 32 to 47.
	/// </summary>
	internal struct PackedValue
	{
		internal ulong Value;

		internal ushort First
		{
			get { return (ushort)this.Value; }
			set { this.Value = (this.Value & ~0xFFFFUL) | value; }
		}

		internal ushort Second
		{
			get { return (ushort)(this.Value >> 16); }
			set { this.Value = (this.Value & ~0xFFFF0000UL) | ((ulong)value << 16); }
		}

		internal ushort Third
		{
			get { return (ushort)(this.Value >> 32); }
			set { this.Value = (this.Value & ~0xFFFF00000000UL) | ((ulong)value << 32); }
		}
	}
}
