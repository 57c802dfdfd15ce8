namespace App
{
    internal enum BlendKind
    {
        Normal = 0,
        Multiply = 1,
        Screen = 2,
        Overlay = 3,
        Additive = 4,
        // The capture code's names for the state it hands its source filters: paused and
        // running (values inferred from DirectShow's FILTER_STATE).
        Paused = 1,
        Running = 2,
    }
}
