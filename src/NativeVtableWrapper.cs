/*
 * Exposes forty-eight native methods of one interface, Slot3 through Slot50, plus ReleaseHandle.
 * Inputs are enums, flags, a Guid, bools, ints, longs and raw pointers. Outputs come back through
 * out parameters, including RenderFlags, ChangeRecord values and raw pointers that the wrapper
 * neither wraps nor releases. Each int result is the native return code, returned without
 * inspection, so callers must check it before using any out value. The wrapper imposes no call
 * order of its own until ReleaseHandle, after which no call should be made.
 */
namespace App
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wraps one raw interface pointer and calls its methods by vtable slot. Each method fetches a
    /// delegate for the slot from ComInterop.GetVtableDelegate and passes the raw pointer as the
    /// first argument, so the signatures here must match the native layout slot for slot.
    /// </summary>
    internal class NativeVtableWrapper
    {
        /// <summary>
        /// Holds the interface pointer passed in; ReleaseHandle is the only place it is released.
        /// Zero means released or never set, and calling any InvokeSlot method after that passes a
        /// null pointer to ComInterop.GetVtableDelegate.
        /// </summary>
        private IntPtr nativePointer;

        /// <summary>
        /// The constructor does not AddRef, so the wrapper takes over the caller's reference and
        /// ReleaseHandle later gives it up; the caller should not release it too.
        /// </summary>
        internal NativeVtableWrapper(IntPtr pointer)
        {
            this.nativePointer = IntPtr.Zero;
            this.nativePointer = pointer;
        }

        /// <summary>
        /// Marshal.Release decrements the COM reference count once, and zeroing the field
        /// afterwards makes a repeated call do nothing, so at most one release happens per wrapper.
        /// </summary>
        internal void ReleaseHandle()
        {
            if (this.nativePointer != IntPtr.Zero)
            {
                Marshal.Release(this.nativePointer);
                this.nativePointer = IntPtr.Zero;
            }
        }

        /// <summary>
        /// BlendKind is passed as its underlying integer type, which must have the same width as
        /// the native parameter.
        /// </summary>
        internal int InvokeSlot3(BlendKind kind)
        {
            return ((InvokeSlot3Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot3, typeof(InvokeSlot3Proc))).Invoke(this.nativePointer, kind);
        }

        /// <summary>
        /// No arguments are passed besides the interface pointer, and the return code is the only
        /// result.
        /// </summary>
        internal int InvokeSlot4()
        {
            return ((InvokeSlot4Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot4, typeof(InvokeSlot4Proc))).Invoke(this.nativePointer);
        }

        /// <summary>
        /// Argument order matters: flags goes first, then enabled, marshaled as a 4-byte BOOL where
        /// true is 1 and false is 0.
        /// </summary>
        internal int InvokeSlot5(RenderFlags flags, bool enabled)
        {
            return ((InvokeSlot5Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot5, typeof(InvokeSlot5Proc))).Invoke(this.nativePointer, flags, enabled);
        }

        /// <summary>
        /// The Guid is a 16-byte struct passed by value, not by reference, as declared on
        /// InvokeSlot6Proc.
        /// </summary>
        internal int InvokeSlot6(Guid id)
        {
            return ((InvokeSlot6Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot6, typeof(InvokeSlot6Proc))).Invoke(this.nativePointer, id);
        }

        /// <summary>
        /// Slot7, Slot9, Slot20, Slot24, Slot35 and Slot46 each take a single bool marshaled as a
        /// 4-byte BOOL and differ only in the vtable entry they reach.
        /// </summary>
        internal int InvokeSlot7(bool value)
        {
            return ((InvokeSlot7Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot7, typeof(InvokeSlot7Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// The native method fills value; if the call fails, its contents depend on what the native
        /// side wrote, so check the return code first.
        /// </summary>
        internal int InvokeSlot8(out int value)
        {
            return ((InvokeSlot8Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot8, typeof(InvokeSlot8Proc))).Invoke(this.nativePointer, out value);
        }

        internal int InvokeSlot9(bool value)
        {
            return ((InvokeSlot9Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot9, typeof(InvokeSlot9Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// Slot10 and Slot11 share a signature that takes one raw pointer, so swapping them reaches
        /// a different native method with no compile-time error.
        /// </summary>
        internal int InvokeSlot10(IntPtr value)
        {
            return ((InvokeSlot10Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot10, typeof(InvokeSlot10Proc))).Invoke(this.nativePointer, value);
        }

        internal int InvokeSlot11(IntPtr value)
        {
            return ((InvokeSlot11Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot11, typeof(InvokeSlot11Proc))).Invoke(this.nativePointer, value);
        }

        internal int InvokeSlot12()
        {
            return ((InvokeSlot12Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot12, typeof(InvokeSlot12Proc))).Invoke(this.nativePointer);
        }

        /// <summary>
        /// buffer and count are passed through as given and are not checked against each other, so
        /// the caller must keep count consistent with what buffer holds.
        /// </summary>
        internal int InvokeSlot13(IntPtr buffer, int count)
        {
            return ((InvokeSlot13Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot13, typeof(InvokeSlot13Proc))).Invoke(this.nativePointer, buffer, count);
        }

        internal int InvokeSlot14(long value)
        {
            return ((InvokeSlot14Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot14, typeof(InvokeSlot14Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// The three 64-bit values reach the native method in first, second, third order.
        /// </summary>
        internal int InvokeSlot15(long first, long second, long third)
        {
            return ((InvokeSlot15Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot15, typeof(InvokeSlot15Proc))).Invoke(this.nativePointer, first, second, third);
        }

        /// <summary>
        /// first and second are set by the native method through out pointers, and the int result
        /// is only the native return code.
        /// </summary>
        internal int InvokeSlot16(out long first, out long second)
        {
            return ((InvokeSlot16Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot16, typeof(InvokeSlot16Proc))).Invoke(this.nativePointer, out first, out second);
        }

        /// <summary>
        /// The widths are mixed: first is a 32-bit int, while second and third are 64-bit longs,
        /// matching the order in InvokeSlot17Proc.
        /// </summary>
        internal int InvokeSlot17(out int first, out long second, out long third)
        {
            return ((InvokeSlot17Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot17, typeof(InvokeSlot17Proc))).Invoke(this.nativePointer, out first, out second, out third);
        }

        /// <summary>
        /// Slot18, Slot38 and Slot49 each pass one 32-bit int.
        /// </summary>
        internal int InvokeSlot18(int value)
        {
            return ((InvokeSlot18Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot18, typeof(InvokeSlot18Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// Each bool becomes its own 4-byte BOOL, so the native side receives two 32-bit values.
        /// </summary>
        internal int InvokeSlot19(bool first, bool second)
        {
            return ((InvokeSlot19Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot19, typeof(InvokeSlot19Proc))).Invoke(this.nativePointer, first, second);
        }

        internal int InvokeSlot20(bool value)
        {
            return ((InvokeSlot20Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot20, typeof(InvokeSlot20Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// The returned pointer is handed back raw, and the ownership and release of whatever it
        /// points to are left to the caller.
        /// </summary>
        internal int InvokeSlot21(out IntPtr value)
        {
            return ((InvokeSlot21Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot21, typeof(InvokeSlot21Proc))).Invoke(this.nativePointer, out value);
        }

        /// <summary>
        /// Slot22 takes only the interface pointer, like Slot4 and Slot12.
        /// </summary>
        internal int InvokeSlot22()
        {
            return ((InvokeSlot22Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot22, typeof(InvokeSlot22Proc))).Invoke(this.nativePointer);
        }

        /// <summary>
        /// Slot23 and Slot32 both take two ints in first, second order.
        /// </summary>
        internal int InvokeSlot23(int first, int second)
        {
            return ((InvokeSlot23Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot23, typeof(InvokeSlot23Proc))).Invoke(this.nativePointer, first, second);
        }

        internal int InvokeSlot24(bool value)
        {
            return ((InvokeSlot24Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot24, typeof(InvokeSlot24Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// Slot25 and Slot26 have the same out-pointer shape as Slot21 and differ only in which
        /// native method they reach.
        /// </summary>
        internal int InvokeSlot25(out IntPtr value)
        {
            return ((InvokeSlot25Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot25, typeof(InvokeSlot25Proc))).Invoke(this.nativePointer, out value);
        }

        internal int InvokeSlot26(out IntPtr value)
        {
            return ((InvokeSlot26Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot26, typeof(InvokeSlot26Proc))).Invoke(this.nativePointer, out value);
        }

        /// <summary>
        /// UnmanagedType.Bool on InvokeSlot27Proc reads the flag from a 4-byte BOOL, where any
        /// nonzero value becomes true, and flags arrives as RenderFlags.
        /// </summary>
        internal int InvokeSlot27(out bool flag, out RenderFlags flags)
        {
            return ((InvokeSlot27Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot27, typeof(InvokeSlot27Proc))).Invoke(this.nativePointer, out flag, out flags);
        }

        /// <summary>
        /// uint covers 0 to 4294967295 and is passed as an unsigned 32-bit value.
        /// </summary>
        internal int InvokeSlot28(uint value)
        {
            return ((InvokeSlot28Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot28, typeof(InvokeSlot28Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// Slot29, Slot39 and Slot40 each read one 64-bit value through out.
        /// </summary>
        internal int InvokeSlot29(out long value)
        {
            return ((InvokeSlot29Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot29, typeof(InvokeSlot29Proc))).Invoke(this.nativePointer, out value);
        }

        /// <summary>
        /// Slot8, Slot30 and Slot37 each read one 32-bit int through out.
        /// </summary>
        internal int InvokeSlot30(out int value)
        {
            return ((InvokeSlot30Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot30, typeof(InvokeSlot30Proc))).Invoke(this.nativePointer, out value);
        }

        /// <summary>
        /// Two 32-bit inputs go in, and a 32-bit unsigned value comes out through result, separate
        /// from the returned code.
        /// </summary>
        internal int InvokeSlot31(int first, int second, out uint result)
        {
            return ((InvokeSlot31Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot31, typeof(InvokeSlot31Proc))).Invoke(this.nativePointer, first, second, out result);
        }

        /// <summary>
        /// Unlike InvokeSlot31, this slot gives back nothing beyond the return code.
        /// </summary>
        internal int InvokeSlot32(int first, int second)
        {
            return ((InvokeSlot32Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot32, typeof(InvokeSlot32Proc))).Invoke(this.nativePointer, first, second);
        }

        /// <summary>
        /// Slot33, Slot34 and Slot36 all take only the interface pointer and differ only in the
        /// vtable entry they reach.
        /// </summary>
        internal int InvokeSlot33()
        {
            return ((InvokeSlot33Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot33, typeof(InvokeSlot33Proc))).Invoke(this.nativePointer);
        }

        internal int InvokeSlot34()
        {
            return ((InvokeSlot34Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot34, typeof(InvokeSlot34Proc))).Invoke(this.nativePointer);
        }

        internal int InvokeSlot35(bool value)
        {
            return ((InvokeSlot35Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot35, typeof(InvokeSlot35Proc))).Invoke(this.nativePointer, value);
        }

        internal int InvokeSlot36()
        {
            return ((InvokeSlot36Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot36, typeof(InvokeSlot36Proc))).Invoke(this.nativePointer);
        }

        internal int InvokeSlot37(out int value)
        {
            return ((InvokeSlot37Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot37, typeof(InvokeSlot37Proc))).Invoke(this.nativePointer, out value);
        }

        internal int InvokeSlot38(int value)
        {
            return ((InvokeSlot38Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot38, typeof(InvokeSlot38Proc))).Invoke(this.nativePointer, value);
        }

        internal int InvokeSlot39(out long value)
        {
            return ((InvokeSlot39Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot39, typeof(InvokeSlot39Proc))).Invoke(this.nativePointer, out value);
        }

        /// <summary>
        /// Reuses InvokeSlot39Proc because its signature is identical. The entry called is still
        /// chosen by VtableSlot.Slot40, so only the slot argument separates the two methods.
        /// </summary>
        internal int InvokeSlot40(out long value)
        {
            return ((InvokeSlot39Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot40, typeof(InvokeSlot39Proc))).Invoke(this.nativePointer, out value);
        }

        /// <summary>
        /// index goes in as a 32-bit int, and a RenderFlags value comes back through flags.
        /// </summary>
        internal int InvokeSlot41(int index, out RenderFlags flags)
        {
            return ((InvokeSlot41Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot41, typeof(InvokeSlot41Proc))).Invoke(this.nativePointer, index, out flags);
        }

        /// <summary>
        /// Slot14, Slot42 and Slot45 each take one long, and the slot constant is what selects the
        /// native method.
        /// </summary>
        internal int InvokeSlot42(long value)
        {
            return ((InvokeSlot42Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot42, typeof(InvokeSlot42Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// The native method fills record as an out parameter, while context is an input pointer
        /// passed after it, in the order InvokeSlot43Proc declares.
        /// </summary>
        internal int InvokeSlot43(out ChangeRecord record, IntPtr context)
        {
            return ((InvokeSlot43Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot43, typeof(InvokeSlot43Proc))).Invoke(this.nativePointer, out record, context);
        }

        /// <summary>
        /// Gives the same output as InvokeSlot43, without the context pointer.
        /// </summary>
        internal int InvokeSlot44(out ChangeRecord record)
        {
            return ((InvokeSlot44Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot44, typeof(InvokeSlot44Proc))).Invoke(this.nativePointer, out record);
        }

        internal int InvokeSlot45(long value)
        {
            return ((InvokeSlot45Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot45, typeof(InvokeSlot45Proc))).Invoke(this.nativePointer, value);
        }

        internal int InvokeSlot46(bool value)
        {
            return ((InvokeSlot46Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot46, typeof(InvokeSlot46Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// Like Slot10 and Slot11, this takes a single raw pointer, which is passed as given and
        /// not kept by the wrapper.
        /// </summary>
        internal int InvokeSlot47(IntPtr value)
        {
            return ((InvokeSlot47Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot47, typeof(InvokeSlot47Proc))).Invoke(this.nativePointer, value);
        }

        internal int InvokeSlot48(ChangeRecord record)
        {
            return ((InvokeSlot48Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot48, typeof(InvokeSlot48Proc))).Invoke(this.nativePointer, record);
        }

        internal int InvokeSlot49(int value)
        {
            return ((InvokeSlot49Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot49, typeof(InvokeSlot49Proc))).Invoke(this.nativePointer, value);
        }

        internal int InvokeSlot50(HitFlags flags)
        {
            return ((InvokeSlot50Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot50, typeof(InvokeSlot50Proc))).Invoke(this.nativePointer, flags);
        }

        private delegate int InvokeSlot3Proc([In] IntPtr ptr, [In] BlendKind i);

        /// <summary>
        /// Delegates that take only the interface pointer still need it, because the native method
        /// receives it as its first argument.
        /// </summary>
        private delegate int InvokeSlot4Proc([In] IntPtr ptr);

        /// <summary>
        /// The delegate signature, not the wrapper method's, sets the marshaling, so the two must
        /// list the same parameters in the same order.
        /// </summary>
        private delegate int InvokeSlot5Proc([In] IntPtr ptr, [In] RenderFlags q, [In] [MarshalAs(UnmanagedType.Bool)] bool b);

        private delegate int InvokeSlot6Proc([In] IntPtr ptr, [In] Guid g);

        private delegate int InvokeSlot7Proc([In] IntPtr ptr, [In] [MarshalAs(UnmanagedType.Bool)] bool b);

        private delegate int InvokeSlot8Proc([In] IntPtr ptr, out int i);

        private delegate int InvokeSlot9Proc([In] IntPtr ptr, [In] [MarshalAs(UnmanagedType.Bool)] bool b);

        private delegate int InvokeSlot10Proc([In] IntPtr ptr, [In] IntPtr p);

        private delegate int InvokeSlot11Proc([In] IntPtr ptr, [In] IntPtr p);

        private delegate int InvokeSlot12Proc([In] IntPtr ptr);

        private delegate int InvokeSlot13Proc([In] IntPtr ptr, [In] IntPtr p, [In] int i);

        private delegate int InvokeSlot14Proc([In] IntPtr ptr, [In] long l);

        /// <summary>
        /// Three 8-byte values make 24 bytes of argument data after the interface pointer.
        /// </summary>
        private delegate int InvokeSlot15Proc([In] IntPtr ptr, [In] long l, [In] long l2, [In] long l3);

        private delegate int InvokeSlot16Proc([In] IntPtr ptr, out long l, out long l2);

        /// <summary>
        /// The native method writes 4 bytes through the first out pointer and 8 through each of the
        /// other two.
        /// </summary>
        private delegate int InvokeSlot17Proc([In] IntPtr ptr, out int i, out long l, out long l2);

        private delegate int InvokeSlot18Proc([In] IntPtr ptr, [In] int i);

        private delegate int InvokeSlot19Proc([In] IntPtr ptr, [In] [MarshalAs(UnmanagedType.Bool)] bool b, [In] [MarshalAs(UnmanagedType.Bool)] bool b2);

        private delegate int InvokeSlot20Proc([In] IntPtr ptr, [In] [MarshalAs(UnmanagedType.Bool)] bool b);

        private delegate int InvokeSlot21Proc([In] IntPtr ptr, out IntPtr p);

        private delegate int InvokeSlot22Proc([In] IntPtr ptr);

        private delegate int InvokeSlot23Proc([In] IntPtr ptr, [In] int i, [In] int i2);

        private delegate int InvokeSlot24Proc([In] IntPtr ptr, [In] [MarshalAs(UnmanagedType.Bool)] bool b);

        private delegate int InvokeSlot25Proc([In] IntPtr ptr, out IntPtr p);

        private delegate int InvokeSlot26Proc([In] IntPtr ptr, out IntPtr p);

        private delegate int InvokeSlot27Proc([In] IntPtr ptr, [MarshalAs(UnmanagedType.Bool)] out bool b, out RenderFlags p);

        private delegate int InvokeSlot28Proc([In] IntPtr ptr, [In] uint i);

        private delegate int InvokeSlot29Proc([In] IntPtr ptr, out long l);

        private delegate int InvokeSlot30Proc([In] IntPtr ptr, out int i);

        /// <summary>
        /// The out uint comes last, after both inputs, and the native method receives a pointer to
        /// a 4-byte slot for it.
        /// </summary>
        private delegate int InvokeSlot31Proc([In] IntPtr ptr, [In] int i, [In] int i2, out uint i3);

        private delegate int InvokeSlot32Proc([In] IntPtr ptr, [In] int i, [In] int i2);

        private delegate int InvokeSlot33Proc([In] IntPtr ptr);

        private delegate int InvokeSlot34Proc([In] IntPtr ptr);

        private delegate int InvokeSlot35Proc([In] IntPtr ptr, [In] [MarshalAs(UnmanagedType.Bool)] bool b);

        private delegate int InvokeSlot36Proc([In] IntPtr ptr);

        private delegate int InvokeSlot37Proc([In] IntPtr ptr, out int i);

        private delegate int InvokeSlot38Proc([In] IntPtr ptr, [In] int i);

        /// <summary>
        /// This also serves InvokeSlot40, so changing this signature changes both slots.
        /// </summary>
        private delegate int InvokeSlot39Proc([In] IntPtr ptr, out long l);

        private delegate int InvokeSlot41Proc([In] IntPtr ptr, [In] int i, out RenderFlags p);

        private delegate int InvokeSlot42Proc([In] IntPtr ptr, [In] long l);

        /// <summary>
        /// out ChangeRecord comes before the input pointer here, so the native method must take
        /// them in this order.
        /// </summary>
        private delegate int InvokeSlot43Proc([In] IntPtr ptr, out ChangeRecord sta, [In] IntPtr p);

        private delegate int InvokeSlot44Proc([In] IntPtr ptr, out ChangeRecord sta);

        private delegate int InvokeSlot45Proc([In] IntPtr ptr, [In] long l);

        private delegate int InvokeSlot46Proc([In] IntPtr ptr, [In] [MarshalAs(UnmanagedType.Bool)] bool b);

        private delegate int InvokeSlot47Proc([In] IntPtr ptr, [In] IntPtr p);

        private delegate int InvokeSlot48Proc([In] IntPtr ptr, [Out] ChangeRecord sta);

        private delegate int InvokeSlot49Proc([In] IntPtr ptr, [In] int i);

        /// <summary>
        /// HitFlags crosses as its underlying integer, whose width must match the native parameter.
        /// </summary>
        private delegate int InvokeSlot50Proc([In] IntPtr ptr, [In] HitFlags p);
    }
}
