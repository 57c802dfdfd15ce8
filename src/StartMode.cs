namespace App
{
	/// <summary>
	/// The start mode handed to the capture filter's first method. The values are inferred from
	/// the order in which the callers use them.
	/// </summary>
	internal enum StartMode
	{
		Default = 0,
		Primary = 1,
		Secondary = 2,
		Tertiary = 3,
		Audio = 4,
	}

	/// <summary>
	/// The window order that the capture filter sets for its preview; the value is inferred.
	/// </summary>
	internal enum ZOrderKind
	{
		Topmost = 0,
	}
}
