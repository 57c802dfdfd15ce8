/*
 * Wraps a raw COM interface pointer and calls three of its vtable methods, Slot3 to Slot5. One
 * reads a 64-bit unsigned value, one takes no arguments and one takes two 16-bit values. Each
 * returns the native code unchanged, and ReleaseHandle ends the wrapper's use of the pointer.
 */
namespace App
{
    using System;
    using System.Runtime.InteropServices;

    internal class NativeUnsignedWrapper
    {
        private IntPtr nativePointer;

        internal NativeUnsignedWrapper(IntPtr pointer)
        {
            this.nativePointer = IntPtr.Zero;
            this.nativePointer = pointer;
        }

        internal void ReleaseHandle()
        {
            if (this.nativePointer != IntPtr.Zero)
            {
                Marshal.Release(this.nativePointer);
                this.nativePointer = IntPtr.Zero;
            }
        }

        internal int InvokeSlot3(out ulong l)
        {
            return ((InvokeSlot3Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot3, typeof(InvokeSlot3Proc))).Invoke(this.nativePointer, out l);
        }

        internal int InvokeSlot4()
        {
            return ((InvokeSlot4Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot4, typeof(InvokeSlot4Proc))).Invoke(this.nativePointer);
        }

        /// <summary>
        /// short is 16 bits, so each argument must fit in -32768 to 32767, and s is passed before
        /// s2.
        /// </summary>
        internal int InvokeSlot5(short s, short s2)
        {
            return ((InvokeSlot5Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot5, typeof(InvokeSlot5Proc))).Invoke(this.nativePointer, s, s2);
        }

        private delegate int InvokeSlot3Proc([In] IntPtr ptr, out ulong l);

        private delegate int InvokeSlot4Proc([In] IntPtr ptr);

        private delegate int InvokeSlot5Proc([In] IntPtr ptr, [In] short s, [In] short s2);
    }
}
