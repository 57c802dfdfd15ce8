/*
 * Calls eleven methods, Slot3 to Slot13, on a raw COM interface pointer by fetching a typed
 * delegate for each slot from ComInterop.GetVtableDelegate and passing the pointer as the first
 * argument. Arguments are enums, pointers, integers, bools and an ElementHandle, each marshaled as
 * the private delegate for that slot declares. The native return code comes back unchanged.
 * Nothing in this class releases the pointer, so its lifetime stays with whoever passed it in.
 */
namespace App
{
    using System;
    using System.Runtime.InteropServices;

    internal class NativeMixedWrapper
    {
        private IntPtr nativePointer;

        internal NativeMixedWrapper(IntPtr pointer)
        {
            this.nativePointer = IntPtr.Zero;
            this.nativePointer = pointer;
        }

        /// <summary>
        /// TextAlign is marshaled as its underlying integer type, which must match the width the
        /// native method expects.
        /// </summary>
        internal int InvokeSlot3(TextAlign align)
        {
            return ((InvokeSlot3Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot3, typeof(InvokeSlot3Proc))).Invoke(this.nativePointer, align);
        }

        internal int InvokeSlot4(IntPtr value)
        {
            return ((InvokeSlot4Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot4, typeof(InvokeSlot4Proc))).Invoke(this.nativePointer, value);
        }

        internal int InvokeSlot5(GammaMode mode)
        {
            return ((InvokeSlot5Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot5, typeof(InvokeSlot5Proc))).Invoke(this.nativePointer, mode);
        }

        internal int InvokeSlot6(ElementHandle element)
        {
            return ((InvokeSlot6Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot6, typeof(InvokeSlot6Proc))).Invoke(this.nativePointer, element);
        }

        internal int InvokeSlot7(uint value)
        {
            return ((InvokeSlot7Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot7, typeof(InvokeSlot7Proc))).Invoke(this.nativePointer, value);
        }

        internal int InvokeSlot8(IntPtr value)
        {
            return ((InvokeSlot8Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot8, typeof(InvokeSlot8Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// MarshalAs(UnmanagedType.Bool) on the delegate turns the bool into a 4-byte integer, 1
        /// for true and 0 for false.
        /// </summary>
        internal int InvokeSlot9(bool value)
        {
            return ((InvokeSlot9Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot9, typeof(InvokeSlot9Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// This has the same signature as InvokeSlot9 but a different slot, so swapping the two
        /// calls reaches a different native method without any compile error.
        /// </summary>
        internal int InvokeSlot10(bool value)
        {
            return ((InvokeSlot10Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot10, typeof(InvokeSlot10Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// Arguments reach the native method in this order: two 32-bit ints, then one 64-bit long.
        /// </summary>
        internal int InvokeSlot11(int i, int i2, long l)
        {
            return ((InvokeSlot11Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot11, typeof(InvokeSlot11Proc))).Invoke(this.nativePointer, i, i2, l);
        }

        internal int InvokeSlot12(long l)
        {
            return ((InvokeSlot12Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot12, typeof(InvokeSlot12Proc))).Invoke(this.nativePointer, l);
        }

        /// <summary>
        /// Takes only the interface pointer, and the result is just the native return code.
        /// </summary>
        internal int InvokeSlot13()
        {
            return ((InvokeSlot13Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot13, typeof(InvokeSlot13Proc))).Invoke(this.nativePointer);
        }

        private delegate int InvokeSlot3Proc([In] IntPtr ptr, [In] TextAlign q);

        private delegate int InvokeSlot4Proc([In] IntPtr ptr, [In] IntPtr p);

        private delegate int InvokeSlot5Proc([In] IntPtr ptr, [In] GammaMode l);

        private delegate int InvokeSlot6Proc([In] IntPtr ptr, [In] ElementHandle s);

        private delegate int InvokeSlot7Proc([In] IntPtr ptr, [In] uint i);

        private delegate int InvokeSlot8Proc([In] IntPtr ptr, [In] IntPtr p);

        private delegate int InvokeSlot9Proc([In] IntPtr ptr, [In] [MarshalAs(UnmanagedType.Bool)] bool b);

        private delegate int InvokeSlot10Proc([In] IntPtr ptr, [In] [MarshalAs(UnmanagedType.Bool)] bool b);

        /// <summary>
        /// The parameter order and widths here decide the native argument layout, so changing an
        /// int to a long would shift every later argument.
        /// </summary>
        private delegate int InvokeSlot11Proc([In] IntPtr ptr, [In] int i, [In] int i2, [In] long l);

        private delegate int InvokeSlot12Proc([In] IntPtr ptr, [In] long l);

        private delegate int InvokeSlot13Proc([In] IntPtr ptr);
    }
}
