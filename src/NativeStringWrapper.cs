/*
 * Wraps a raw COM interface pointer and calls its vtable Slot3 with one string, marshaled as a
 * null-terminated UTF-16 pointer that lives only for the call. ReleaseHandle releases the held
 * reference once.
 */
namespace App
{
    using System;
    using System.Runtime.InteropServices;

    internal class NativeStringWrapper
    {
        private IntPtr nativePointer;

        internal NativeStringWrapper(IntPtr pointer)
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
        /// A null dst reaches the native method as a null pointer.
        /// </summary>
        internal int InvokeSlot3(string dst)
        {
            return ((InvokeSlot3Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot3, typeof(InvokeSlot3Proc))).Invoke(this.nativePointer, dst);
        }

        private delegate int InvokeSlot3Proc([In] IntPtr ptr, [In] [MarshalAs(UnmanagedType.LPWStr)] string str);
    }
}
