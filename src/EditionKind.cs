namespace App
{
	/// <summary>
	/// The program edition, which decides what the capture and settings dialogs offer. The values
	/// are inferred; wfo is an edition the code names no other way.
	/// </summary>
	internal enum EditionKind
	{
		Basic = 0,
		Lite = 1,
		Advanced = 2,
		Premium = 3,
		wfo = 4,
	}
}
