namespace App
{
	/// <summary>
	/// A profile's kind code, stored as a signed number. The values are inferred from the order
	/// the options dialog sets them in.
	/// </summary>
	internal enum KindCode
	{
		None = 0,
		First = 1,
		Second = 2,
		Third = 3,
		OnlyThumbnailers = 4,
		OnlyPackingtools = 5,
		All = 6,
	}
}
