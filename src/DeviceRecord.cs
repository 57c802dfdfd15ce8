namespace App
{
    internal struct DeviceRecord
    {
        internal uint Field01;
        internal uint Field02;
        internal uint Field03;
        internal uint Field04;
        internal uint Field05;
        internal uint Field06;
        internal uint Field07;
        internal uint Field08;
        internal uint Field09;
        internal uint Field10;
        /// <summary>
        /// Padding sits between Field10 and Field11 and holds the offset of every later field, so
        /// it must stay where it is.
        /// </summary>
        internal uint Padding;
        internal uint Field11;
        internal uint Field12;
        internal uint Field13;
        internal uint Field14;
        internal uint Field15;
        internal uint Field16;
        internal uint Field17;
        internal uint Field18;
        internal int OffsetX;
        internal int OffsetY;
        internal uint Field19;
        internal uint Field20;
        internal uint Field21;
    }
}
