using System;

namespace App
{
    internal struct TimerInfo
    {
        internal uint Ticks;
        internal nint Owner;
        internal uint Period;
        internal uint Phase;
        internal ElementHandle Sink;
        internal nint Tag;
    }
    internal enum ZoneKind : int
    {
        First = 0,
        Second = 1,
        Third = 2,
    }
    internal enum ShadeMode : int
    {
        Light = 0,
        Medium = 1,
        Dark = 2,
        Black = 3,
        // The options dialog's names: Off is the tier it shows as the default text, the other
        // the tier it shows as the second text (values inferred).
        Off = 0,
        dt02_ffmpeg_x265 = 2,
    }
    internal enum PenStyle : int
    {
        Solid = 0,
        Dashed = 1,
        Dotted = 2,
        Mixed = 3,
    }
    internal struct ContextRecord
    {
        internal uint Word01;
        internal uint Word02;
        internal uint Word03;
        internal uint Word04;
        internal uint Word05;
        internal uint Word06;
        internal uint Word07;
        internal uint Word08;
        internal uint Word09;
        internal uint Word10;
        internal uint Word11;
        internal uint Word12;
        internal uint Word13;
        internal uint Word14;
        internal uint Word15;
        internal uint Word16;
        internal uint Word17;
        internal uint Word18;
        internal uint Word19;
        internal uint Word20;
        internal uint Word21;
        /// <summary>
        /// Padding sits between Word21 and Word22 and keeps the later fields at their offsets.
        /// Removing it would shift every field after it by four bytes.
        /// </summary>
        internal uint Padding;
        internal uint Word22;
        internal uint Word23;
        internal uint Word24;
        internal uint Word25;
    }
    /// <summary>
    /// Only 0, 5 and 10 have names. Values in between are valid int casts but unnamed.
    /// </summary>
    internal enum LevelStep : int
    {
        Minimum = 0,
        Middle = 5,
        Maximum = 10,
    }
    internal enum FillMode : int
    {
        Normal = 0,
        Stretched = 1,
        Compressed = 2,
    }
    internal enum EdgeMode : int
    {
        Open = 0,
        Closed = 1,
    }
    internal struct ClipRect
    {
        internal int Left;
        internal int Top;
        internal int Right;
        internal int Bottom;
    }
    /// <summary>
    /// The values are not contiguous. The gaps (for example 7, 8, 12) match no member, so a cast
    /// from an integer may produce an unnamed value.
    /// </summary>
    internal enum CodeKind
    {
        Code01 = 1,
        Code02 = 2,
        Code03 = 3,
        Code04 = 4,
        Code05 = 5,
        Code06 = 6,
        Code07 = 9,
        Code08 = 10,
        Code09 = 11,
        Code10 = 13,
        Code11 = 15,
        Code12 = 16,
        Code13 = 17,
        Code14 = 18,
        Code15 = 19,
        Code16 = 24,
        Code17 = 26,
        Code18 = 27,
        Code19 = 29,
        Code20 = 38,
        /// <summary>
        /// Padding takes the value 39 between Code20 (38) and Code21 (40). Renaming or removing it
        /// leaves 39 without a name.
        /// </summary>
        Padding = 39,
        Code21 = 40,
        Code22 = 41,
        Code23 = 42,
        Code24 = 43,
        Code25 = 44,
        Code26 = 46,
        Code27 = 47,
        Code28 = 48,
        Code29 = 49,
        Code30 = 50,
        Code31 = 51,
        Code32 = 52,
        Code33 = 53,
        Code34 = 54,
        Code35 = 55,
        Code36 = 58,
        Code37 = 62,
        Code38 = 63,
        Code39 = 66,
        Code40 = 67,
        Code41 = 93,
    }
    internal enum MaskLevel : uint
    {
        Zero = 0x0000,
        Two = 0x0002,
        Three = 0x0003,
    }
    internal enum SegmentKind : uint
    {
        Null = 0x00,
        Three = 0x03,
        Four = 0x04,
        Six = 0x06,
    }
    internal enum RadiusStep
    {
        Step01 = 1,
        Step05 = 5,
        Step10 = 10,
    }
    /// <summary>
    /// Identity is 0, and the other kinds are single bits (1, 2, 4), so they can be ORed together
    /// even though the type has no Flags attribute.
    /// </summary>
    internal enum TransformKind : uint
    {
        Identity = 0x00,
        Scale = 0x01,
        Skew = 0x02,
        Rotate = 0x04,
    }
    internal struct MeasureInfo
    {
        internal uint Width;
        internal uint Height;
        internal uint Depth;
        internal nint Start;
        internal nint End;
    }
    internal struct GlyphBox
    {
        internal uint Column;
        internal uint Row;
        internal nint Handle;
    }
    internal struct ViewLink
    {
        internal ShapeKind Shape;
        internal nint Source;
    }
    internal struct DeviceRecord
    {
        internal uint Field01;
        internal uint Field02;
        internal uint Field03;
        internal uint Field04;
        internal uint Field05;
        internal uint Field06;
        internal uint Field07;
        internal uint Field08;
        internal uint Field09;
        internal uint Field10;
        /// <summary>
        /// Padding sits between Field10 and Field11 and holds the offset of every later field, so
        /// it must stay where it is.
        /// </summary>
        internal uint Padding;
        internal uint Field11;
        internal uint Field12;
        internal uint Field13;
        internal uint Field14;
        internal uint Field15;
        internal uint Field16;
        internal uint Field17;
        internal uint Field18;
        internal int OffsetX;
        internal int OffsetY;
        internal uint Field19;
        internal uint Field20;
        internal uint Field21;
    }
    internal struct SurfaceRecord
    {
        internal uint Flags;
        internal uint Index;
        internal uint Count;
        internal uint Padding;
        internal Origin Origin;
        internal Extent2 Extent;
        internal ItemInfo Info;
        internal uint Left;
        internal uint Top;
        internal uint Right;
        /// <summary>
        /// Step is an int-sized enum placed between Right and Bottom. Moving it changes the offset
        /// of every field that follows.
        /// </summary>
        internal RadiusStep Step;
        internal uint Bottom;
        internal uint Stride;
        internal uint Offset;
        internal uint Length;
        internal uint Capacity;
        internal uint Limit;
        internal uint Margin;
        internal uint Spacing;
        internal uint Padding0;
        internal TransformKind Transform;
        internal uint Sequence;
        internal uint Marker;
    }
    internal struct Offsets
    {
        internal uint Low;
        internal uint High;
    }
    internal enum ToggleState
    {
        Off = 0,
        On = 1,
    }
    internal enum ScanMode
    {
        Primary = 0,
        Secondary = 1,
    }
    /// <summary>
    /// Indent is 10, well apart from the run 0 to 4, so code must not treat these as a dense index.
    /// </summary>
    internal enum TextAlign : int
    {
        Start = 0,
        Center = 1,
        End = 2,
        Justify = 3,
        Fill = 4,
        Indent = 10,
    }
    internal enum BlendKind
    {
        Normal = 0,
        Multiply = 1,
        Screen = 2,
        Overlay = 3,
        Additive = 4,
        // The capture code's names for the state it hands its source filters: paused and
        // running (values inferred from DirectShow's FILTER_STATE).
        Paused = 1,
        Running = 2,
    }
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
    internal enum GammaMode
    {
        Linear = 0,
        Corrected = 1,
        Custom = 2,
    }
    internal enum Orientation2
    {
        Landscape = 0,
        Portrait = 1,
        Auto = 2,
    }
    internal struct SelectionItem
    {
        internal CallbackRecord Element;
        /// <summary>
        /// Marshaled as a 4-byte Bool, so this struct's native size includes four bytes for the
        /// flag, not one.
        /// </summary>
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Bool)]
        internal bool IsSelected;
    }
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
    /// <summary>
    /// Clip is 10, not 4, so a range check over 0 to 3 does not cover every member.
    /// </summary>
    internal enum WrapMode
    {
        None = 0,
        Word = 1,
        Character = 2,
        Ellipsis = 3,
        Clip = 10,
    }
    /// <summary>
    /// The values go from 0 to 4 in the order the stages are listed, so comparisons like stage &lt;
    /// Paint depend on this numbering.
    /// </summary>
    internal enum DrawStage
    {
        Begin = 0,
        Prepare = 1,
        Paint = 2,
        Composite = 3,
        End = 4,
        // The capture filter's stages, one for each encoder vendor (values inferred from their
        // order).
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
    }
    /// <summary>
    /// None is 0 and cannot be tested with HasFlag. All is 0xff, so it also sets bits that no named
    /// flag uses. The same enum carries the log levels of DiagnosticLog, which share the low bits
    /// with the border flags.
    /// </summary>
    [Flags]
    internal enum BorderFlags
    {
        None = 0x0,
        Thin = 0x2,
        Thick = 0x4,
        Rounded = 0x8,
        All = 0xff,
        // Log levels, one bit each, values inferred: the capture code tests the profile mode with
        // mask 12 for its detailed logs (Verbose and Trace) and with Error for the error dumps.
        Info = 0x1,
        Error = 0x2,
        Verbose = 0x4,
        Trace = 0x8,
        Debug = 0x10,
        Detail = 0x20,
    }
    internal enum FontWeight
    {
        Thin = 0,
        Light = 1,
        Regular = 2,
        Medium = 3,
        Bold = 4,
        // The operating system levels the options dialog compares against (values as its
        // numeric comparisons give them).
        Level2 = 2,
        Level3 = 3,
    }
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
