namespace App
{
    internal struct ViewLink
    {
        internal ShapeKind Shape;
        /// <summary>
        /// nint follows pointer size, so this struct is larger in 64-bit processes.
        /// </summary>
        internal nint Source;
    }
}
