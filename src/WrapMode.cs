namespace App
{
    /// <summary>
    /// Clip is 10, not 4, so a range check over 0 to 3 does not cover every member.
    /// </summary>
    internal enum WrapMode
    {
        None = 0,
        Word = 1,
        Character = 2,
        Ellipsis = 3,
        Clip = 10,
    }
}
