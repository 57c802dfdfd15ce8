namespace App
{
	/// <summary>
	/// The filter settings of a profile. Each setting has a mode and a value; SetDefaultTuning
	/// gives the default values.
	/// </summary>
	internal struct FallbackSettings
	{
		internal bool Enabled;
		internal uint Method;
		internal uint StrengthMode;
		internal uint Strength;
		internal uint ThresholdMode;
		internal uint Threshold;
		internal uint ScaleMode;
		internal double Scale;
		internal uint Passes;
		internal uint RadiusMode;
		internal uint Radius;
		internal uint SizeMode;
		internal uint Size;
		internal uint LumaMode;
		internal uint Luma;
		internal uint ChromaMode;
		internal uint Chroma;
		internal uint DetailMode;
		internal uint Detail;
		internal uint Iterations;
		internal uint Limit;
		internal uint QualityMode;
		internal uint Step;
		internal uint Smoothing;
		internal uint Quality;
		internal ProfileType Profile;
		internal int Width;
		internal int Height;
		/// <summary>
		/// The settings dialog's manual input value. SettingsFile does not store it.
		/// </summary>
		internal int InputValue;
	}
}
