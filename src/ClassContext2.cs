namespace App
{
	/// <summary>
	/// Class contexts for creating COM objects (CLSCTX), with the values of the Windows SDK.
	/// </summary>
	internal enum ClassContext2 : uint
	{
		InprocServer = 0x1,
	}
}
