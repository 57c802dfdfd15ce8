namespace App
{
	/// <summary>
	/// The output side of a profile: the format and, for saved frames, whether saving and the
	/// preview are on, the folder, the file-name prefix and suffix and the next index.
	/// </summary>
	internal struct FrameSettings
	{
		internal PixelFormat Format;
		internal bool Enabled;
		internal bool Preview;
		internal string Folder;
		internal string Prefix;
		internal string Suffix;
		internal int Index;
	}
}
