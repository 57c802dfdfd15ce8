namespace App
{
    internal enum ZoneKind : int
    {
        /// <summary>
        /// First is 0, so an unset ZoneKind field reads as First.
        /// </summary>
        First = 0,
        Second = 1,
        Third = 2,
    }
}
