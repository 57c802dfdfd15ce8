namespace App
{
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
}
