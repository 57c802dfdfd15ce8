namespace App
{
    internal struct GlyphBox
    {
        internal uint Column;
        internal uint Row;
        /// <summary>
        /// nint is pointer-sized, so the struct is larger in a 64-bit process than in a 32-bit one.
        /// </summary>
        internal nint Handle;
    }
}
