namespace App
{
    internal enum SegmentKind : uint
    {
        Null = 0x00,
        Three = 0x03,
        Four = 0x04,
        Six = 0x06,
    }
}
