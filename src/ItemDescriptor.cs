namespace App
{
    /// <summary>
    /// Sequential layout with Unicode CharSet fixes field order for marshaling, and the ByValTStr
    /// name is copied as UTF-16 characters rather than ANSI bytes.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
    internal struct ItemDescriptor
    {
        /// <summary>
        /// The name is marshaled inline as 32 characters, with the last slot taken by the
        /// terminator, so at most 31 characters survive and anything longer is cut off.
        /// </summary>
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
        internal string Name;
        internal ElementHandle Handle;
        /// <summary>
        /// Bool marshaling makes this a 4-byte value, not the 1-byte managed bool, so the native
        /// layout after it depends on this attribute.
        /// </summary>
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Bool)]
        internal bool IsActive;
        internal FrameData Frame;
        internal nint Context;
        internal uint Version;
        internal StyleSet Style;
        /// <summary>
        /// ByValArray with SizeConst 2 needs each array to hold at least two elements when
        /// marshaled, and only the first two are copied.
        /// </summary>
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        internal float[] Xs;
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        internal float[] Ys;
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        internal float[] Widths;
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        internal float[] Heights;
        internal float Scale;
        internal float Rotation;
        internal float Padding;
    }
}
