using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls the system device enumerator (ICreateDevEnum) by vtable slot.
	/// </summary>
	internal class CatalogRoot
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal CatalogRoot(IntPtr pointer)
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
		/// Returns 1 (S_FALSE) and no enumerator when the category is empty.
		/// </summary>
		internal int CreateClassEnumerator(Guid category, out IntPtr enumerator, uint flags)
		{
			CreateClassEnumeratorCall call = (CreateClassEnumeratorCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(CreateClassEnumeratorCall));
			return call(comPointer, category, out enumerator, flags);
		}

		private delegate int CreateClassEnumeratorCall([In] IntPtr self, [In, MarshalAs(UnmanagedType.LPStruct)] Guid category, out IntPtr enumerator, [In] uint flags);
	}
}
