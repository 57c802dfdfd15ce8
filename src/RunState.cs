namespace App
{
	/// <summary>Whether a capture session is running; the values are inferred.</summary>
	internal enum RunState
	{
		Stopped = 0,
		Running = 1,
	}
}
