namespace App
{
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
}
