using System;
using System.Runtime.InteropServices;
using System.Text;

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

        /// <summary>
        /// Puts a packet, its header followed by its text, into a block of unmanaged memory,
        /// hands send the message that points at it under the code, and frees the block once
        /// send returns.
        /// </summary>
        internal static void Send(int code, object header, byte[] text, Action<NativeMessage> send)
        {
            int size = Marshal.SizeOf(header);
            NativeMessage message = new NativeMessage();
            message.DataId = (IntPtr)code;
            message.DataSize = (uint)(size + text.Length);
            message.DataPointer = Marshal.AllocHGlobal((int)message.DataSize);
            try
            {
                Marshal.StructureToPtr(header, message.DataPointer, false);
                Marshal.Copy(text, 0, message.DataPointer + size, text.Length);
                send(message);
            }
            finally
            {
                Marshal.FreeHGlobal(message.DataPointer);
            }
        }

        /// <summary>
        /// The text of a packet whose header is a NativeCounter holding the text's length in
        /// bytes, followed by the UTF-16 text: the job that MainForm3.SendJob sends a helper and the
        /// script that MainForm3.RunElevatedScript sends the elevated helper.
        /// </summary>
        internal string ReadCountedText()
        {
            NativeDefinitions.NativeCounter header = (NativeDefinitions.NativeCounter)Marshal.PtrToStructure(this.DataPointer, typeof(NativeDefinitions.NativeCounter));
            byte[] text = new byte[header.Value];
            Marshal.Copy(this.DataPointer + Marshal.SizeOf(header), text, 0, text.Length);
            return Encoding.Unicode.GetString(text);
        }
    }
}
