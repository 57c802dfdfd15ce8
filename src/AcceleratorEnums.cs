namespace App
{
	/// <summary>Results of the AMD encoder runtime (AMF_RESULT); AMF_OK is 0.</summary>
	internal enum NativeResult
	{
		Ok = 0,
		Fail = 1,
	}

	/// <summary>Types of a runtime property value (AMF_VARIANT_TYPE).</summary>
	internal enum ValueKind
	{
		Empty = 0,
		Boolean = 1,
	}

	/// <summary>
	/// Encoder capabilities read from the runtime by name; ConfigurationHandle gives each its
	/// property name.
	/// </summary>
	internal enum PropertyScope
	{
		/// <summary>
		/// AMF_VIDEO_ENCODER_CAP_BFRAMES, inferred: a Boolean capability whose fallback, when the
		/// runtime is missing, is the Media Foundation probe that asks for two B-frames.
		/// </summary>
		EncoderSupport = 0,
	}
}
