namespace App
{
    /// <summary>
    /// The values are written out, so a fill mode that is stored or passed on keeps its meaning.
    /// </summary>
    internal enum FillMode : int
    {
        Normal = 0,
        Stretched = 1,
        Compressed = 2,
    }
}
