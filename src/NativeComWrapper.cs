using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls methods of a native COM object by vtable index. Slots 0 to 2 belong to IUnknown, so
	/// the object's own methods start at slot 3. Each delegate's parameter order, types and
	/// marshalling must match the native method in that slot exactly. A mismatch corrupts the
	/// native call stack rather than raising a managed error.
	/// </summary>
	internal class NativeComWrapper
	{
		private IntPtr comPointer = IntPtr.Zero;

		/// <summary>
		/// Takes the pointer as given without adding a reference. The single reference it holds is
		/// given up in Release.
		/// </summary>
		internal NativeComWrapper(IntPtr pointer)
		{
			comPointer = pointer;
		}

		/// <summary>
		/// Zeroing after the release makes a second call a no-op, so the reference is never
		/// released twice.
		/// </summary>
		internal void Release()
		{
			if (comPointer != IntPtr.Zero)
			{
				Marshal.Release(comPointer);
				comPointer = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Every method looks up the delegate for its slot on each call and returns the native
		/// HRESULT unchanged. Zero means success, and negative values are failures; nothing here
		/// throws on a failed HRESULT.
		/// </summary>
		internal int CallStructIn(StartMode value)
		{
			StructInCall call = (StructInCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot3, typeof(StructInCall));
			return call(comPointer, value);
		}

		/// <summary>
		/// The out value is written by native code and is only meaningful when the returned HRESULT
		/// indicates success.
		/// </summary>
		internal int CallStructOut(out StartMode value)
		{
			StructOutCall call = (StructOutCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot4, typeof(StructOutCall));
			return call(comPointer, out value);
		}

		internal int CallInt(int value)
		{
			IntCall call = (IntCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot5, typeof(IntCall));
			return call(comPointer, value);
		}

		internal int CallQuery(RenderFlags value)
		{
			QueryCall call = (QueryCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot6, typeof(QueryCall));
			return call(comPointer, value);
		}

		internal int CallQueryAlt(RenderFlags value)
		{
			QueryCallAlt call = (QueryCallAlt)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot7, typeof(QueryCallAlt));
			return call(comPointer, value);
		}

		internal int CallPointer(IntPtr value)
		{
			PointerCall call = (PointerCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot8, typeof(PointerCall));
			return call(comPointer, value);
		}

		internal int CallThreeStructs(ElementHandle first, ElementHandle second, Extent extent)
		{
			ThreeStructCall call = (ThreeStructCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot9, typeof(ThreeStructCall));
			return call(comPointer, first, second, extent);
		}

		internal int CallIntAlt(int value)
		{
			IntCallAlt call = (IntCallAlt)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot10, typeof(IntCallAlt));
			return call(comPointer, value);
		}

		/// <summary>
		/// The structs are passed by reference, so native code receives pointers to them. They are
		/// marked [In], so changes made natively are not copied back.
		/// </summary>
		internal int CallFiveStructs(ref CropSpec crop, ref ColorRange first, ref ColorRange second, ref ColorRange third, ref ColorRange fourth)
		{
			FiveStructCall call = (FiveStructCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot11, typeof(FiveStructCall));
			return call(comPointer, ref crop, ref first, ref second, ref third, ref fourth);
		}

		internal int CallFourInts(int first, int second, int third, int fourth)
		{
			FourIntCall call = (FourIntCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot12, typeof(FourIntCall));
			return call(comPointer, first, second, third, fourth);
		}

		/// <summary>
		/// The value is a 64-bit argument and must stay long to keep the native argument layout.
		/// </summary>
		internal int CallLong(long value)
		{
			LongCall call = (LongCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot13, typeof(LongCall));
			return call(comPointer, value);
		}

		internal int CallUintLong(uint first, uint second, uint third, long value)
		{
			UintLongCall call = (UintLongCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot14, typeof(UintLongCall));
			return call(comPointer, first, second, third, value);
		}

		/// <summary>
		/// The four outputs are valid only when the call succeeds.
		/// </summary>
		internal int CallFourOutInts(out int first, out int second, out int third, out int fourth)
		{
			FourOutIntCall call = (FourOutIntCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot15, typeof(FourOutIntCall));
			return call(comPointer, out first, out second, out third, out fourth);
		}

		internal int CallBool(bool value)
		{
			BoolCall call = (BoolCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot16, typeof(BoolCall));
			return call(comPointer, value);
		}

		internal int CallStructBool(ZOrderKind kind, bool value)
		{
			StructBoolCall call = (StructBoolCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot17, typeof(StructBoolCall));
			return call(comPointer, kind, value);
		}

		internal int CallEightInts(int first, uint second, int third, int fourth, int fifth, int sixth, int seventh, int eighth)
		{
			EightIntCall call = (EightIntCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot18, typeof(EightIntCall));
			return call(comPointer, first, second, third, fourth, fifth, sixth, seventh, eighth);
		}

		internal int CallIntB(int value)
		{
			IntCallB call = (IntCallB)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot19, typeof(IntCallB));
			return call(comPointer, value);
		}

		internal int CallBoolA(bool value)
		{
			BoolCallA call = (BoolCallA)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot20, typeof(BoolCallA));
			return call(comPointer, value);
		}

		internal int CallBoolB(bool value)
		{
			BoolCallB call = (BoolCallB)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot21, typeof(BoolCallB));
			return call(comPointer, value);
		}

		internal int CallOutLong(out long value)
		{
			OutLongCall call = (OutLongCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot22, typeof(OutLongCall));
			return call(comPointer, out value);
		}

		/// <summary>
		/// The wrapper passes six arguments after the object pointer. The delegate's final int is
		/// passed without an [In] marker.
		/// </summary>
		internal int CallSevenArgs(DrawStage stage, IntPtr pointer, int value, bool first, bool second, int last)
		{
			SevenArgCall call = (SevenArgCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot23, typeof(SevenArgCall));
			return call(comPointer, stage, pointer, value, first, second, last);
		}

		internal int CallNoArgs()
		{
			NoArgCall call = (NoArgCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot24, typeof(NoArgCall));
			return call(comPointer);
		}

		internal int CallNoArgsAlt()
		{
			NoArgCallAlt call = (NoArgCallAlt)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot25, typeof(NoArgCallAlt));
			return call(comPointer);
		}

		internal int CallOutBool(out bool value)
		{
			OutBoolCall call = (OutBoolCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot26, typeof(OutBoolCall));
			return call(comPointer, out value);
		}

		/// <summary>
		/// Any interface pointer returned here carries a reference that the caller must release.
		/// This wrapper does not track it.
		/// </summary>
		internal int CallOutPointer(out IntPtr value)
		{
			OutPointerCall call = (OutPointerCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot27, typeof(OutPointerCall));
			return call(comPointer, out value);
		}

		internal int CallPointerArg(IntPtr value)
		{
			PointerArgCall call = (PointerArgCall)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot28, typeof(PointerArgCall));
			return call(comPointer, value);
		}

		internal int CallOutLongAlt(out long value)
		{
			OutLongCallAlt call = (OutLongCallAlt)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot29, typeof(OutLongCallAlt));
			return call(comPointer, out value);
		}

		internal int CallBoolC(bool value)
		{
			BoolCallC call = (BoolCallC)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot30, typeof(BoolCallC));
			return call(comPointer, value);
		}

		internal int CallBoolD(bool value)
		{
			BoolCallD call = (BoolCallD)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot31, typeof(BoolCallD));
			return call(comPointer, value);
		}

		internal int CallIntC(int value)
		{
			IntCallC call = (IntCallC)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot32, typeof(IntCallC));
			return call(comPointer, value);
		}

		internal int CallIntD(int value)
		{
			IntCallD call = (IntCallD)ComInterop.GetVtableDelegate(comPointer, VtableSlot.Slot33, typeof(IntCallD));
			return call(comPointer, value);
		}

		private delegate int StructInCall([In] IntPtr self, [In] StartMode value);

		private delegate int StructOutCall([In] IntPtr self, out StartMode value);

		/// <summary>
		/// UnmanagedType.Struct with ref passes each struct by address, in the order the native
		/// method declares them.
		/// </summary>
		private delegate int FiveStructCall([In] IntPtr self, [In][MarshalAs(UnmanagedType.Struct)] ref CropSpec crop, [In][MarshalAs(UnmanagedType.Struct)] ref ColorRange first, [In][MarshalAs(UnmanagedType.Struct)] ref ColorRange second, [In][MarshalAs(UnmanagedType.Struct)] ref ColorRange third, [In][MarshalAs(UnmanagedType.Struct)] ref ColorRange fourth);

		private delegate int FourIntCall([In] IntPtr self, [In] int first, [In] int second, [In] int third, [In] int fourth);

		private delegate int LongCall([In] IntPtr self, [In] long value);

		/// <summary>
		/// UnmanagedType.Bool marshals as a 4-byte Win32 BOOL. Without it, the marshalled size
		/// would not match the native parameter.
		/// </summary>
		private delegate int StructBoolCall([In] IntPtr self, [In] ZOrderKind kind, [In][MarshalAs(UnmanagedType.Bool)] bool value);

		private delegate int BoolCall([In] IntPtr self, [In][MarshalAs(UnmanagedType.Bool)] bool value);

		private delegate int EightIntCall([In] IntPtr self, [In] int first, [In] uint second, [In] int third, [In] int fourth, [In] int fifth, [In] int sixth, [In] int seventh, [In] int eighth);

		private delegate int UintLongCall([In] IntPtr self, [In] uint first, [In] uint second, [In] uint third, [In] long value);

		private delegate int FourOutIntCall([In] IntPtr self, out int first, out int second, out int third, out int fourth);

		private delegate int IntCall([In] IntPtr self, [In] int value);

		private delegate int IntCallB([In] IntPtr self, [In] int value);

		private delegate int BoolCallA([In] IntPtr self, [In][MarshalAs(UnmanagedType.Bool)] bool value);

		private delegate int BoolCallB([In] IntPtr self, [In][MarshalAs(UnmanagedType.Bool)] bool value);

		/// <summary>
		/// Delegates that share a signature are still kept separate, one per slot, so each slot can
		/// change independently.
		/// </summary>
		private delegate int NoArgCallAlt([In] IntPtr self);

		private delegate int NoArgCall([In] IntPtr self);

		/// <summary>
		/// The native method writes a 4-byte BOOL, and any nonzero value reads as true.
		/// </summary>
		private delegate int OutBoolCall([In] IntPtr self, [MarshalAs(UnmanagedType.Bool)] out bool value);

		private delegate int OutLongCall([In] IntPtr self, out long value);

		private delegate int SevenArgCall([In] IntPtr self, [In] DrawStage stage, [In] IntPtr pointer, [In] int value, [In][MarshalAs(UnmanagedType.Bool)] bool first, [In][MarshalAs(UnmanagedType.Bool)] bool second, int last);

		private delegate int ThreeStructCall([In] IntPtr self, [In] ElementHandle first, [In] ElementHandle second, [In] Extent extent);

		private delegate int PointerCall([In] IntPtr self, [In] IntPtr value);

		private delegate int IntCallAlt([In] IntPtr self, [In] int value);

		private delegate int QueryCall([In] IntPtr self, [In] RenderFlags value);

		private delegate int OutPointerCall([In] IntPtr self, out IntPtr value);

		private delegate int PointerArgCall([In] IntPtr self, [In] IntPtr value);

		private delegate int OutLongCallAlt([In] IntPtr self, out long value);

		private delegate int IntCallD([In] IntPtr self, [In] int value);

		private delegate int IntCallC([In] IntPtr self, [In] int value);

		private delegate int BoolCallC([In] IntPtr self, [In][MarshalAs(UnmanagedType.Bool)] bool value);

		private delegate int BoolCallD([In] IntPtr self, [In][MarshalAs(UnmanagedType.Bool)] bool value);

		private delegate int QueryCallAlt([In] IntPtr self, [In] RenderFlags value);
	}
}
