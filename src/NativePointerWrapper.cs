/*
 * Wraps a raw COM interface pointer and calls only its vtable Slot4, passing one pointer argument
 * and returning the native code unchanged. ReleaseHandle releases the reference once and zeroes
 * the field.
 */
namespace App
{
    using System;
    using System.Runtime.InteropServices;

    internal class NativePointerWrapper
    {
        private IntPtr nativePointer;

        internal NativePointerWrapper(IntPtr pointer)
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

        /// <summary>
        /// The delegate is fetched anew on every call, and nothing is cached.
        /// </summary>
        internal int InvokeSlot4(IntPtr value)
        {
            return ((InvokeSlot4Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot4, typeof(InvokeSlot4Proc))).Invoke(this.nativePointer, value);
        }

        private delegate int InvokeSlot4Proc([In] IntPtr ptr, [In] IntPtr p);
    }
}
