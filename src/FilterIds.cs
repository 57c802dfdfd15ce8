using System;

namespace App
{
	/// <summary>
	/// Interface ids asked of the capture topology's objects.
	/// </summary>
	internal static class FilterIds
	{
		/// <summary>IID_IMFTransform.</summary>
		internal static readonly Guid Transform = new Guid("bf94c121-5b05-4e6f-8000-ba598961414d");
	}
}
