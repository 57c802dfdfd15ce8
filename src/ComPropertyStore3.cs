using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a property bag (IPropertyBag) by vtable slot.
	/// </summary>
	internal class ComPropertyStore3
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ComPropertyStore3(IntPtr pointer)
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
		/// The value crosses as a VARIANT; a null value goes in as an empty one.
		/// </summary>
		internal int Read(string name, ref object value, IntPtr errorLog)
		{
			ReadCall call = (ReadCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(ReadCall));
			return call(comPointer, name, ref value, errorLog);
		}

		private delegate int ReadCall([In] IntPtr self, [In, MarshalAs(UnmanagedType.LPWStr)] string name, ref object value, [In] IntPtr errorLog);
	}
}
