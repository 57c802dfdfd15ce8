namespace App
{
    /// <summary>
    /// Four int edges in the field order of a Win32 RECT.
    /// </summary>
    internal struct ClipRect
    {
        internal int Left;
        internal int Top;
        internal int Right;
        internal int Bottom;
    }
}
