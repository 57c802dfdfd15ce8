namespace App
{
    internal struct TimerInfo
    {
        internal uint Ticks;
        /// <summary>
        /// The nint fields follow pointer size, so the struct's size differs between 32- and 64-bit
        /// processes.
        /// </summary>
        internal nint Owner;
        internal uint Period;
        internal uint Phase;
        internal ElementHandle Sink;
        internal nint Tag;
    }
}
