namespace App
{
	/// <summary>
	/// The names of the encoder kinds the options dialog offers: the software text, then the
	/// primary and secondary kind of the first two adapter vendors, the three software kinds, the
	/// third vendor's pair and the two combined kinds.
	/// </summary>
	internal class ButtonStrings
	{
		internal string Software;
		internal string PrimaryA;
		internal string SecondaryA;
		internal string PrimaryB;
		internal string SecondaryB;
		internal string TypedA;
		internal string TypedB;
		internal string TypedWide;
		internal string PrimaryC;
		internal string SecondaryC;
		internal string CombinedA;
		internal string CombinedB;
	}
}
