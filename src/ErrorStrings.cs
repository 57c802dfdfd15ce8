namespace App
{
	/// <summary>
	/// The texts of the rate-control modes in the options dialog. The last three have no use in the
	/// dialog.
	/// </summary>
	internal class ErrorStrings
	{
		internal string ConstantRate;
		internal string VariableRate;
		internal string Quality;
		internal string SplitQuality;
		internal string AverageRate;
		internal string Error6;
		internal string Error7;
		internal string Error8;
	}
}
