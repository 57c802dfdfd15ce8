using System.Collections.Generic;

namespace App
{
	/// <summary>
	/// One title of the source: its chapters and its audio tracks.
	/// </summary>
	internal class TitleInfo
	{
		internal List<ChapterInfo> Chapters = new List<ChapterInfo>();
		internal List<TrackInfo> Tracks = new List<TrackInfo>();
	}
}
