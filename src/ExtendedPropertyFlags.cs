namespace App
{
	/// <summary>
	/// What an encoder can do, one bit each, as a device entry records it. The bit positions are
	/// inferred; nothing stores them.
	/// </summary>
	[System.Flags]
	internal enum ExtendedPropertyFlags : uint
	{
		None = 0,
		Property01 = 0x1,
		Property02 = 0x2,
		Property03 = 0x4,
		Property04 = 0x8,
		Property05 = 0x10,
		Property06 = 0x20,
		Property07 = 0x40,
		Property08 = 0x80,
		Property09 = 0x100,
		Property10 = 0x200,
		Property11 = 0x400,
		Property12 = 0x800,
		Property13 = 0x1000,
		Property14 = 0x2000,
		Property15 = 0x4000,
		Property16 = 0x8000,
		Property17 = 0x10000,
		Property18 = 0x20000,
		Property19 = 0x40000,
		Property20 = 0x80000,
		FrameQp = 0x100000,
		PerComponent = 0x200000,
		SplitQuant = 0x400000,
		AltQuant = 0x800000,
		ThirdQuant = 0x1000000,
	}

	/// <summary>
	/// Which profiles, rate modes and quantizer settings an encoder offers, one bit each, as a
	/// device entry records it. The bit positions are inferred; nothing stores them.
	/// </summary>
	[System.Flags]
	internal enum PropertyFlags : uint
	{
		None = 0,
		Profile66 = 0x1,
		Profile77 = 0x2,
		Profile100 = 0x4,
		Profile1 = 0x8,
		Mode0 = 0x10,
		Mode1 = 0x20,
		Mode2 = 0x40,
		Mode3 = 0x80,
		Mode4 = 0x100,
		Mode5 = 0x200,
		Mode6 = 0x400,
		ConstantRate = 0x800,
		VariableRate = 0x1000,
		AverageRate = 0x2000,
		QualityRate = 0x4000,
		QuantFirst = 0x8000,
		QuantSecond = 0x10000,
		QuantThird = 0x20000,
		FrameQp = 0x40000,
		PackedFirst = 0x80000,
		PackedSecond = 0x100000,
		PackedThird = 0x200000,
		PerComponentMask = 0x400000,
		MatrixFirst = 0x800000,
		MatrixSecond = 0x1000000,
		MatrixThird = 0x2000000,
		WideExtra = 0x4000000,
	}
}
