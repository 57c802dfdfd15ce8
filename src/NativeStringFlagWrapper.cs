/*
 * Calls six vtable methods, Slot3 to Slot8, on a raw COM interface pointer through delegates from
 * ComInterop.GetVtableDelegate. The pointer goes first and the native return code is passed back
 * unchanged. InvokeSlot5 sends a string plus a flag, and InvokeSlot6 reads a uint back.
 * ReleaseHandle gives up the one reference the constructor stored, after which no call should be
 * made.
 */
namespace App
{
    using System;
    using System.Runtime.InteropServices;

    internal class NativeStringFlagWrapper
    {
        private IntPtr nativePointer;

        internal NativeStringFlagWrapper(IntPtr pointer)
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

        internal int InvokeSlot3(IntPtr value)
        {
            return ((InvokeSlot3Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot3, typeof(InvokeSlot3Proc))).Invoke(this.nativePointer, value);
        }

        /// <summary>
        /// Orientation2 travels as its underlying integer type.
        /// </summary>
        internal int InvokeSlot4(Orientation2 orientation)
        {
            return ((InvokeSlot4Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot4, typeof(InvokeSlot4Proc))).Invoke(this.nativePointer, orientation);
        }

        /// <summary>
        /// The string is marshaled as a null-terminated UTF-16 pointer that is valid only for the
        /// call, and the flag as a 4-byte BOOL. A null string arrives as a null pointer.
        /// </summary>
        internal int InvokeSlot5(string text, bool flag)
        {
            return ((InvokeSlot5Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot5, typeof(InvokeSlot5Proc))).Invoke(this.nativePointer, text, flag);
        }

        /// <summary>
        /// ui holds whatever the native method wrote, so check the returned code before trusting
        /// it.
        /// </summary>
        internal int InvokeSlot6(out uint ui)
        {
            return ((InvokeSlot6Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot6, typeof(InvokeSlot6Proc))).Invoke(this.nativePointer, out ui);
        }

        internal int InvokeSlot7(long l)
        {
            return ((InvokeSlot7Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot7, typeof(InvokeSlot7Proc))).Invoke(this.nativePointer, l);
        }

        internal int InvokeSlot8(bool b)
        {
            return ((InvokeSlot8Proc) ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot8, typeof(InvokeSlot8Proc))).Invoke(this.nativePointer, b);
        }

        private delegate int InvokeSlot3Proc([In] IntPtr ptr, [In] IntPtr p);

        private delegate int InvokeSlot4Proc([In] IntPtr ptr, [In] Orientation2 m);

        private delegate int InvokeSlot5Proc([In] IntPtr ptr, [In] [MarshalAs(UnmanagedType.LPWStr)] string str, [In] [MarshalAs(UnmanagedType.Bool)] bool b);

        private delegate int InvokeSlot6Proc([In] IntPtr ptr, out uint ui);

        private delegate int InvokeSlot7Proc([In] IntPtr ptr, [In] long l);

        private delegate int InvokeSlot8Proc([In] IntPtr ptr, [In] [MarshalAs(UnmanagedType.Bool)] bool b);
    }
}
