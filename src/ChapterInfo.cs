namespace App
{
	/// <summary>
	/// One chapter of a title: its start and end in 100-nanosecond ticks.
	/// </summary>
	internal struct ChapterInfo
	{
		internal long Start;
		internal long End;
	}
}
