namespace App
{
	/// <summary>
	/// Origins of a stream seek (STREAM_SEEK), with the values of the Windows SDK.
	/// </summary>
	internal enum StreamSeekOrigin : uint
	{
		Begin = 0,
		Current = 1,
	}
}
