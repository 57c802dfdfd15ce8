using System;

namespace App
{
	/// <summary>
	/// The interface ids of the encoder filter's statistics and stream configuration, which
	/// ComObjectWrapper calls. The code does not give their values, so they are empty here: those
	/// queries find no interface.
	/// </summary>
	internal static class InfoIds
	{
		internal static readonly Guid Statistics = Guid.Empty;
		internal static readonly Guid StreamConfig = Guid.Empty;
	}
}
