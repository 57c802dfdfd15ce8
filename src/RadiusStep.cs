namespace App
{
    internal enum RadiusStep
    {
        Step01 = 1,
        Step05 = 5,
        Step10 = 10,
    }
}
