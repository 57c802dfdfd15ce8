namespace App
{
    internal struct MeasureInfo
    {
        internal uint Width;
        internal uint Height;
        internal uint Depth;
        /// <summary>
        /// nint fields follow the process: 8 bytes in a 64-bit process, 4 in a 32-bit one.
        /// </summary>
        internal nint Start;
        internal nint End;
    }
}
