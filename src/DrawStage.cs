namespace App
{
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
}
