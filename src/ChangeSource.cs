using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a DirectShow pin (IPin) by vtable slot.
	/// </summary>
	internal class ChangeSource
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ChangeSource(IntPtr pointer)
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
		/// The peer pin, with a reference the caller releases; fails when the pin is not connected.
		/// </summary>
		internal int ConnectedTo(out IntPtr pin)
		{
			ConnectedToCall call = (ConnectedToCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot6, typeof(ConnectedToCall));
			return call(comPointer, out pin);
		}

		/// <summary>
		/// Fills the given record; its format block and interface then belong to the caller.
		/// </summary>
		internal int ConnectionMediaType(ChangeRecord mediaType)
		{
			ConnectionMediaTypeCall call = (ConnectionMediaTypeCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot7, typeof(ConnectionMediaTypeCall));
			return call(comPointer, mediaType);
		}

		internal int QueryPinInfo(out ItemFields info)
		{
			QueryPinInfoCall call = (QueryPinInfoCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot8, typeof(QueryPinInfoCall));
			return call(comPointer, out info);
		}

		internal int QueryDirection(out AccessFlags4 direction)
		{
			QueryDirectionCall call = (QueryDirectionCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot9, typeof(QueryDirectionCall));
			return call(comPointer, out direction);
		}

		internal int EnumMediaTypes(out IntPtr enumerator)
		{
			EnumMediaTypesCall call = (EnumMediaTypesCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot12, typeof(EnumMediaTypesCall));
			return call(comPointer, out enumerator);
		}

		private delegate int ConnectedToCall([In] IntPtr self, out IntPtr pin);

		private delegate int ConnectionMediaTypeCall([In] IntPtr self, [In, Out] ChangeRecord mediaType);

		private delegate int QueryPinInfoCall([In] IntPtr self, out ItemFields info);

		private delegate int QueryDirectionCall([In] IntPtr self, out AccessFlags4 direction);

		private delegate int EnumMediaTypesCall([In] IntPtr self, out IntPtr enumerator);
	}
}
