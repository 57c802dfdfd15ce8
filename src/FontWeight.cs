namespace App
{
    internal enum FontWeight
    {
        Thin = 0,
        Light = 1,
        Regular = 2,
        Medium = 3,
        Bold = 4,
        // The operating system levels the options dialog compares against (values as its
        // numeric comparisons give them).
        Level2 = 2,
        Level3 = 3,
    }
}
