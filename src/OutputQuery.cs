namespace App
{
	/// <summary>
	/// Identifies one graphics adapter: which API listed it (Kind: 9 for Direct3D 9Ex, 11 for
	/// DXGI), its PCI ids, its description and device name, its LUID, and an index that tells
	/// identical cards apart.
	/// </summary>
	internal struct OutputQuery
	{
		internal uint Kind;
		internal uint VendorId;
		internal uint DeviceId;
		internal uint SubSystemId;
		internal uint Revision;
		internal string Description;
		internal string DeviceName;
		internal AdapterId Adapter;
		internal int Index;
	}
}
