using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls the encoder filter's own interfaces by vtable slot: its stream configuration
	/// (SetRange, GetMetrics) and its statistics (GetInfo). The code gives neither interface's
	/// layout; the slots follow the order the methods are first used in. It does not own the
	/// pointer.
	/// </summary>
	internal class ComObjectWrapper
	{
		private IntPtr comPointer = IntPtr.Zero;

		internal ComObjectWrapper(IntPtr pointer)
		{
			comPointer = pointer;
		}

		/// <summary>Hands the encoder the lower and upper parameter blocks (RawBlock or RawBlockWide).</summary>
		internal int SetRange(IntPtr minimum, IntPtr maximum)
		{
			RangeCall call = (RangeCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(RangeCall));
			return call(comPointer, minimum, maximum);
		}

		internal int GetMetrics(out Metrics metrics)
		{
			MetricsCall call = (MetricsCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot4, typeof(MetricsCall));
			return call(comPointer, out metrics);
		}

		/// <summary>The statistics interface's one method.</summary>
		internal int GetInfo(out Metrics metrics)
		{
			MetricsCall call = (MetricsCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(MetricsCall));
			return call(comPointer, out metrics);
		}

		private delegate int RangeCall([In] IntPtr self, [In] IntPtr minimum, [In] IntPtr maximum);

		private delegate int MetricsCall([In] IntPtr self, out Metrics metrics);
	}
}
