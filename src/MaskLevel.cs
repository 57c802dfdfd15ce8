namespace App
{
    internal enum MaskLevel : uint
    {
        /// <summary>
        /// Three has the bit of Two set, so HasFlag(Two) is true for Three; compare by equality.
        /// </summary>
        Zero = 0x0000,
        Two = 0x0002,
        Three = 0x0003,
    }
}
