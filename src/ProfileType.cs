namespace App
{
	/// <summary>
	/// The filter profile of a profile's fallback settings, stored as a signed number.
	/// </summary>
	internal enum ProfileType
	{
		Standard = 0,
		Custom = 1,
		vhn = 2,
	}
}
