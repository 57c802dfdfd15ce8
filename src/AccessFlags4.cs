namespace App
{
	/// <summary>
	/// Pin directions (PIN_DIRECTION), with the values of the Windows SDK.
	/// </summary>
	internal enum AccessFlags4
	{
		Input = 0,
		Output = 1,
	}
}
