namespace App
{
    /// <summary>
    /// The values are written out, so a mode that is stored or passed on keeps its meaning if the
    /// names are reordered.
    /// </summary>
    internal enum EdgeMode : int
    {
        Open = 0,
        Closed = 1,
    }
}
