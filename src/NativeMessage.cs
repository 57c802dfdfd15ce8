using System;
using System.Runtime.InteropServices;

namespace App
{
    /// <summary>
    /// The block a WM_COPYDATA message points to (COPYDATASTRUCT): a code that says what the
    /// data is, its size in bytes and a pointer to it. A class, so that SendMessage hands the
    /// window a pointer to it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal class NativeMessage
    {
        internal IntPtr DataId;
        internal uint DataSize;
        internal IntPtr DataPointer;
    }
}
