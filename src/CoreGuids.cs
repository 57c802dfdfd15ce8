using System;

namespace App
{
	/// <summary>
	/// Interface ids the encoder code asks a transform for.
	/// </summary>
	internal static class CoreGuids
	{
		/// <summary>IID_ICodecAPI.</summary>
		internal static readonly Guid CodecApiInterface = new Guid("901db4c7-31ce-41a2-85dc-8fa0bf41b8da");

		/// <summary>IID_IMFTransform.</summary>
		internal static readonly Guid TransformInterface = new Guid("bf94c121-5b05-4e6f-8000-ba598961414d");

		/// <summary>IID_IClassFactory.</summary>
		internal static readonly Guid ClassFactoryInterface = new Guid("00000001-0000-0000-c000-000000000046");
	}
}
