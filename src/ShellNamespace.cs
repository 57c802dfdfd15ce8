using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a filter graph (IGraphBuilder) by vtable slot. Slots 3 to 10 are IFilterGraph's,
	/// 11 onward IGraphBuilder's own.
	/// </summary>
	internal class ShellNamespace
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ShellNamespace(IntPtr pointer)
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

		internal int AddFilter(IntPtr filter, string name)
		{
			AddFilterCall call = (AddFilterCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(AddFilterCall));
			return call(comPointer, filter, name);
		}

		internal int RemoveFilter(IntPtr filter)
		{
			RemoveFilterCall call = (RemoveFilterCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot4, typeof(RemoveFilterCall));
			return call(comPointer, filter);
		}

		internal int EnumFilters(out IntPtr enumerator)
		{
			EnumFiltersCall call = (EnumFiltersCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot5, typeof(EnumFiltersCall));
			return call(comPointer, out enumerator);
		}

		/// <summary>
		/// FindFilterByName: the filter added under the name, with a reference the caller releases.
		/// </summary>
		internal int FindFilter(string name, out IntPtr filter)
		{
			FindFilterCall call = (FindFilterCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot6, typeof(FindFilterCall));
			return call(comPointer, name, out filter);
		}

		/// <summary>
		/// A null media type is passed as a null pointer, so the pins agree on a type themselves.
		/// </summary>
		internal int ConnectDirect(IntPtr output, IntPtr input, ChangeRecord mediaType)
		{
			ConnectDirectCall call = (ConnectDirectCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot7, typeof(ConnectDirectCall));
			return call(comPointer, output, input, mediaType);
		}

		internal int Disconnect(IntPtr pin)
		{
			DisconnectCall call = (DisconnectCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot9, typeof(DisconnectCall));
			return call(comPointer, pin);
		}

		/// <summary>
		/// Unlike ConnectDirect, the graph may insert filters between the pins.
		/// </summary>
		internal int Connect(IntPtr output, IntPtr input)
		{
			ConnectCall call = (ConnectCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot11, typeof(ConnectCall));
			return call(comPointer, output, input);
		}

		private delegate int AddFilterCall([In] IntPtr self, [In] IntPtr filter, [In, MarshalAs(UnmanagedType.LPWStr)] string name);

		private delegate int RemoveFilterCall([In] IntPtr self, [In] IntPtr filter);

		private delegate int EnumFiltersCall([In] IntPtr self, out IntPtr enumerator);

		private delegate int FindFilterCall([In] IntPtr self, [In, MarshalAs(UnmanagedType.LPWStr)] string name, out IntPtr filter);

		private delegate int ConnectDirectCall([In] IntPtr self, [In] IntPtr output, [In] IntPtr input, [In] ChangeRecord mediaType);

		private delegate int DisconnectCall([In] IntPtr self, [In] IntPtr pin);

		private delegate int ConnectCall([In] IntPtr self, [In] IntPtr output, [In] IntPtr input);
	}
}
