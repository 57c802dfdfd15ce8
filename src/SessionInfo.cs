using System.Collections.Generic;

namespace App
{
	/// <summary>
	/// What a capture run works from: the source file and its titles, the profile's video, audio,
	/// picture-edit and output settings, the edition and whether the run is going.
	/// </summary>
	internal class SessionInfo
	{
		internal string SourcePath = "";
		internal List<TitleInfo> Titles = new List<TitleInfo>();
		/// <summary>The title being captured, an index into Titles.</summary>
		internal int TitleIndex;
		internal CaptureContext Source;
		internal CaptureTarget Audio;
		internal ConfigSnapshot Edit;
		internal FrameSettings Settings;
		internal SessionOptions acjk;
		internal EditionKind Edition;
		internal RunState State;
	}
}
