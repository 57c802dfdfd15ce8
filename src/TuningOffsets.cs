namespace App
{
	/// <summary>
	/// Offsets added to the filter settings of a profile, one for each setting. All are 0 after
	/// ResetTuningOffsets.
	/// </summary>
	internal struct TuningOffsets
	{
		internal int Mode;
		internal int Method;
		internal int Level;
		internal int StrengthBase;
		internal int Strength;
		internal int Threshold;
		internal int Scale;
		internal int Passes;
		internal int Radius;
		internal int Size;
		internal int Luma;
		internal int Chroma;
		internal int Detail;
		internal int Iterations;
		internal int Limit;
		internal int Quality;
	}
}
