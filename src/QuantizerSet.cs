namespace App
{
	/// <summary>
	/// The I-, P- and B-frame quantizers of a profile. Settings files store the three as one
	/// packed number: I in the low 16 bits, P in the next 16 and B, with its sign, above them, so
	/// three values of -1 pack to -1.
	/// </summary>
	internal struct QuantizerSet
	{
		internal int IFrame;
		internal int PFrame;
		internal int BFrame;

		internal long Packed
		{
			get
			{
				return ((long)this.BFrame << 32) | ((long)(this.PFrame & 0xFFFF) << 16) | (long)(this.IFrame & 0xFFFF);
			}
			set
			{
				this.IFrame = (short)value;
				this.PFrame = (short)(value >> 16);
				this.BFrame = (int)(value >> 32);
			}
		}
	}
}
