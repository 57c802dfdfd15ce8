/*
 * Wraps a raw COM interface pointer and exposes four of its vtable methods, Slot3 to Slot6. For
 * each call the delegate is looked up through ComInterop.GetVtableDelegate and invoked with the
 * raw pointer first. The int each native method returns is handed back unchanged. ReleaseHandle
 * drops the single reference the constructor took over, so it must come after the last call.
 */
namespace App
{
    using System;
    using System.Runtime.InteropServices;

    internal class NativeLongWrapper
    {
        private IntPtr nativePointer;

        internal NativeLongWrapper(IntPtr pointer)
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

        internal int InvokeSlot3([In] bwj value)
        {
            return ((InvokeSlot3Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot3, typeof(InvokeSlot3Proc))).Invoke(this.nativePointer, value);
        }

        internal int InvokeSlot4(IntPtr value)
        {
            return ((InvokeSlot4Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot4, typeof(InvokeSlot4Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// The native method writes the out pointer, and it is returned as is; this wrapper neither
        /// wraps nor releases it.
        /// </summary>
        internal int InvokeSlot5(out IntPtr value)
        {
            return ((InvokeSlot5Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot5, typeof(InvokeSlot5Proc))).Invoke(this.nativePointer, out value);
        }

        /// <summary>
        /// long is 64 bits wide in C#, so the native parameter must also be 64-bit.
        /// </summary>
        internal int InvokeSlot6(long l)
        {
            return ((InvokeSlot6Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot6, typeof(InvokeSlot6Proc))).Invoke(this.nativePointer, l);
        }

        private delegate int InvokeSlot3Proc([In] IntPtr ptr, [In] bwj j);

        private delegate int InvokeSlot4Proc([In] IntPtr ptr, [In] IntPtr p);

        private delegate int InvokeSlot5Proc([In] IntPtr ptr, out IntPtr p);

        private delegate int InvokeSlot6Proc([In] IntPtr ptr, [In] long l);
    }
}
