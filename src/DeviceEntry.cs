using System;

namespace App
{
	/// <summary>
	/// One device as a profile names it: display name, class id and path.
	/// </summary>
	internal struct DeviceEntry
	{
		internal string Name;
		internal Guid Id;
		internal string Path;
	}
}
