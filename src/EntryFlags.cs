using System;

namespace App
{
    /// <summary>
    /// The flags of a pin in a filter's registration data (REG_PINFLAG_B_*, SDK values).
    /// </summary>
    [Flags]
    internal enum EntryFlags
    {
        Zero = 0x1,
        Rendered = 0x2,
        Many = 0x4,
        Output = 0x8,
    }
}
