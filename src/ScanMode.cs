namespace App
{
    internal enum ScanMode
    {
        Primary = 0,
        Secondary = 1,
    }
}
