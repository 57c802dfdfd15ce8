namespace App
{
    internal enum ShadeMode : int
    {
        Light = 0,
        Medium = 1,
        Dark = 2,
        Black = 3,
        // The options dialog's names: Off is the tier it shows as the default text, the other
        // the tier it shows as the second text (values inferred).
        Off = 0,
        dt02_ffmpeg_x265 = 2,
    }
}
