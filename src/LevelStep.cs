namespace App
{
    /// <summary>
    /// Only 0, 5 and 10 have names. Values in between are valid int casts but unnamed.
    /// </summary>
    internal enum LevelStep : int
    {
        Minimum = 0,
        Middle = 5,
        Maximum = 10,
    }
}
