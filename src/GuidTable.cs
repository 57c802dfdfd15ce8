using System;

namespace App
{
	/// <summary>
	/// Interface ids of the graphics objects the program queries.
	/// </summary>
	internal static class GuidTable
	{
		/// <summary>ID3D11VideoDevice, present only on devices created with video support.</summary>
		internal static readonly Guid DeviceInterfaceId = new Guid("10ec4d5b-975a-4689-b9e4-d0aac30fe333");

		/// <summary>IDXGIFactory1.</summary>
		internal static readonly Guid FactoryInterfaceId = new Guid("770aae78-f26f-4dba-a829-253c83d1b387");
	}
}
