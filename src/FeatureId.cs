namespace App
{
	/// <summary>
	/// The device states that the settings dialog looks up in its state list. The values are
	/// inferred from the order of the names the code also uses for them (vhe, vhj, vhk); -1 is the
	/// key of the placeholder entry and matches none.
	/// </summary>
	internal enum FeatureId
	{
		ValueFour = 0,
		FlagSeven = 5,
		Limit = 6,
	}
}
