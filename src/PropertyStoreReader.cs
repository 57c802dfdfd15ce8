using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a kernel-streaming property set (IKsPropertySet) by vtable slot.
	/// </summary>
	internal class PropertyStoreReader
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal PropertyStoreReader(IntPtr pointer)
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

		internal int Get(Guid propertySet, uint propertyId, IntPtr instanceData, uint instanceLength, IntPtr propertyData, uint dataLength, out uint returned)
		{
			GetCall call = (GetCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot4, typeof(GetCall));
			return call(comPointer, propertySet, propertyId, instanceData, instanceLength, propertyData, dataLength, out returned);
		}

		private delegate int GetCall([In] IntPtr self, [In, MarshalAs(UnmanagedType.LPStruct)] Guid propertySet, [In] uint propertyId, [In] IntPtr instanceData, [In] uint instanceLength, [In] IntPtr propertyData, [In] uint dataLength, out uint returned);
	}
}
