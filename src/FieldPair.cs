namespace App
{
    /// <summary>
    /// A range of a source file: where it starts and how long it is.
    /// </summary>
    internal struct FieldPair
    {
        internal long Position;
        internal long Count;
    }
}
