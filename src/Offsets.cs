namespace App
{
    internal struct Offsets
    {
        internal uint Low;
        internal uint High;
    }
}
