namespace App
{
	/// <summary>
	/// A source's interlace mode as Media Foundation gives it (MFVideoInterlaceMode); any other
	/// value than Progressive is an interlaced or unknown mode.
	/// </summary>
	internal enum ChangeKind
	{
		/// <summary>MFVideoInterlace_Progressive.</summary>
		Progressive = 2,
	}
}
