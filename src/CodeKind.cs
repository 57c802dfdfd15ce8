namespace App
{
    /// <summary>
    /// The values are not contiguous. The gaps (for example 7, 8, 12) match no member, so a cast
    /// from an integer may produce an unnamed value.
    /// </summary>
    internal enum CodeKind
    {
        Code01 = 1,
        Code02 = 2,
        Code03 = 3,
        Code04 = 4,
        Code05 = 5,
        Code06 = 6,
        Code07 = 9,
        Code08 = 10,
        Code09 = 11,
        Code10 = 13,
        Code11 = 15,
        Code12 = 16,
        Code13 = 17,
        Code14 = 18,
        Code15 = 19,
        Code16 = 24,
        Code17 = 26,
        Code18 = 27,
        Code19 = 29,
        Code20 = 38,
        /// <summary>
        /// Padding takes the value 39 between Code20 (38) and Code21 (40). Renaming or removing it
        /// leaves 39 without a name.
        /// </summary>
        Padding = 39,
        Code21 = 40,
        Code22 = 41,
        Code23 = 42,
        Code24 = 43,
        Code25 = 44,
        Code26 = 46,
        Code27 = 47,
        Code28 = 48,
        Code29 = 49,
        Code30 = 50,
        Code31 = 51,
        Code32 = 52,
        Code33 = 53,
        Code34 = 54,
        Code35 = 55,
        Code36 = 58,
        Code37 = 62,
        Code38 = 63,
        Code39 = 66,
        Code40 = 67,
        Code41 = 93,
    }
}
