using System.Runtime.InteropServices;

namespace App
{
	// Records that only appear inside other native layouts (SurfaceRecord, SelectionItem,
	// ItemDescriptor, NativeLongWrapper) and whose fields nothing in the program reads or writes.
	// They keep their names so that the layouts that hold them compile; their own fields are not
	// known.

	[StructLayout(LayoutKind.Sequential)]
	internal struct Origin
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct Extent2
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct ItemInfo
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct CallbackRecord
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct FrameData
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct StyleSet
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct bwj
	{
	}

	internal enum ShapeKind
	{
	}
}
