using System;

namespace App
{
	/// <summary>
	/// The interface id the encoder code asks a transform for.
	/// </summary>
	internal static class CoreGuids
	{
		/// <summary>IID_ICodecAPI.</summary>
		internal static readonly Guid CodecApiInterface = new Guid("901db4c7-31ce-41a2-85dc-8fa0bf41b8da");
	}
}
