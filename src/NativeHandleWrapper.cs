/*
 * Holds one raw COM interface pointer and calls the method in its vtable Slot3 with one pointer
 * argument. ReleaseHandle gives up the pointer once, and any call made after that reaches
 * ComInterop.GetVtableDelegate with a zero pointer.
 */
namespace App
{
    using System;
    using System.Runtime.InteropServices;

    internal class NativeHandleWrapper
    {
        private IntPtr nativePointer;

        internal NativeHandleWrapper(IntPtr pointer)
        {
            this.nativePointer = IntPtr.Zero;
            this.nativePointer = pointer;
        }

        internal void ReleaseHandle()
        {
            // The zero check turns a second call into a no-op.
            if (this.nativePointer != IntPtr.Zero)
            {
                Marshal.Release(this.nativePointer);
                this.nativePointer = IntPtr.Zero;
            }
        }

        internal int InvokeSlot3(IntPtr value)
        {
            return ((InvokeSlot3Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot3, typeof(InvokeSlot3Proc))).Invoke(this.nativePointer, value);
        }

        private delegate int InvokeSlot3Proc([In] IntPtr ptr, [In] IntPtr p);
    }
}
