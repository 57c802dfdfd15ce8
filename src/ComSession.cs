using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls the filter mapper (IFilterMapper2) by vtable slot.
	/// </summary>
	internal class ComSession
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ComSession(IntPtr pointer)
		{
			comPointer = pointer;
		}

		internal void Release()
		{
			if (comPointer != IntPtr.Zero)
			{
				Marshal.Release(comPointer);
				comPointer = IntPtr.Zero;
			}
		}

		/// <summary>
		/// The type arrays hold major type and subtype pairs; a null array crosses as a null pointer.
		/// </summary>
		internal int EnumMatchingFilters(out IntPtr enumerator, uint flags, bool exactMatch, ClassContext merit, bool inputNeeded, uint inputTypeCount, Guid[] inputTypes, byte[] inputMedium, IntPtr inputCategory, bool render, bool outputNeeded, uint outputTypeCount, byte[] outputTypes, byte[] outputMedium, IntPtr outputCategory)
		{
			EnumMatchingFiltersCall call = (EnumMatchingFiltersCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot6, typeof(EnumMatchingFiltersCall));
			return call(comPointer, out enumerator, flags, exactMatch, merit, inputNeeded, inputTypeCount, inputTypes, inputMedium, inputCategory, render, outputNeeded, outputTypeCount, outputTypes, outputMedium, outputCategory);
		}

		private delegate int EnumMatchingFiltersCall([In] IntPtr self, out IntPtr enumerator, [In] uint flags, [In, MarshalAs(UnmanagedType.Bool)] bool exactMatch, [In] ClassContext merit, [In, MarshalAs(UnmanagedType.Bool)] bool inputNeeded, [In] uint inputTypeCount, [In] Guid[] inputTypes, [In] byte[] inputMedium, [In] IntPtr inputCategory, [In, MarshalAs(UnmanagedType.Bool)] bool render, [In, MarshalAs(UnmanagedType.Bool)] bool outputNeeded, [In] uint outputTypeCount, [In] byte[] outputTypes, [In] byte[] outputMedium, [In] IntPtr outputCategory);
	}
}
