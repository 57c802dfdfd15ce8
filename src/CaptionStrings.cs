namespace App
{
	/// <summary>
	/// The texts of the two channel choices (after automatic) in the options dialog's target list.
	/// </summary>
	internal class CaptionStrings
	{
		internal string Mono;
		internal string Stereo;
	}
}
