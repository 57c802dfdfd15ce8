namespace App
{
    internal enum PenStyle : int
    {
        Solid = 0,
        Dashed = 1,
        Dotted = 2,
        Mixed = 3,
    }
}
