namespace App
{
	/// <summary>
	/// A part of the session the code names no other way. wyp is a mode that, at 3, is handed
	/// on to the capture filter.
	/// </summary>
	internal struct SessionOptions
	{
		internal int wyp;
	}
}
