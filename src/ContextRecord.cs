namespace App
{
    internal struct ContextRecord
    {
        internal uint Word01;
        internal uint Word02;
        internal uint Word03;
        internal uint Word04;
        internal uint Word05;
        internal uint Word06;
        internal uint Word07;
        internal uint Word08;
        internal uint Word09;
        internal uint Word10;
        internal uint Word11;
        internal uint Word12;
        internal uint Word13;
        internal uint Word14;
        internal uint Word15;
        internal uint Word16;
        internal uint Word17;
        internal uint Word18;
        internal uint Word19;
        internal uint Word20;
        internal uint Word21;
        /// <summary>
        /// Padding sits between Word21 and Word22 and keeps the later fields at their offsets.
        /// Removing it would shift every field after it by four bytes.
        /// </summary>
        internal uint Padding;
        internal uint Word22;
        internal uint Word23;
        internal uint Word24;
        internal uint Word25;
    }
}
