namespace App
{
    /// <summary>
    /// The numbers are explicit; renumbering changes what 0, 1 and 2 mean.
    /// </summary>
    internal enum Orientation2
    {
        Landscape = 0,
        Portrait = 1,
        Auto = 2,
    }
}
