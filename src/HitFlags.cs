using System;

namespace App
{
    /// <summary>
    /// Backed by uint, so it converts to unsigned values without sign extension. Inside and Edge
    /// are separate bits and can both be set.
    /// </summary>
    [Flags]
    internal enum HitFlags : uint
    {
        None = 0x00000000,
        Inside = 0x00000001,
        Edge = 0x00000002,
    }
}
