using System;

namespace App
{
    /// <summary>
    /// Flag values combine with bitwise OR. LowMask is 0x3FF and covers Visible through Padding
    /// (0x1 to 0x200) but not Locked (0x1000), while FullMask 0xffff covers all of them.
    /// </summary>
    [Flags]
    internal enum RenderFlags
    {
        None = 0x0,
        Visible = 0x1,
        Enabled = 0x2,
        Selected = 0x4,
        Focused = 0x8,
        Pressed = 0x10,
        Hidden = 0x100,
        Padding = 0x200,
        Locked = 0x1000,
        LowMask = 0x3FF,
        FullMask = 0xffff,
        // The flags a profile's device override starts with (inferred: shown and enabled).
        Default = Visible | Enabled,
        // The options dialog's first two render choices; it reads them back as 2 and 8.
        Standard = 0x2,
        Stretch = 0x8,
        // The capture filter's render options (values inferred): every flag, the high-detail
        // flag added for device 2, and one flag for each output codec next to Default and
        // Padding.
        All = FullMask,
        Alternate = 0x20,
        Compact = 0x40,
        Detailed = 0x80,
        Fast = 0x400,
        Extended = 0x800,
        HighDetail = 0x2000,
    }
}
