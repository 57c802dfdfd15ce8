namespace App
{
    internal struct SurfaceRecord
    {
        internal uint Flags;
        internal uint Index;
        internal uint Count;
        internal uint Padding;
        internal Origin Origin;
        internal Extent2 Extent;
        internal ItemInfo Info;
        internal uint Left;
        internal uint Top;
        internal uint Right;
        /// <summary>
        /// Step is an int-sized enum placed between Right and Bottom. Moving it changes the offset
        /// of every field that follows.
        /// </summary>
        internal RadiusStep Step;
        internal uint Bottom;
        internal uint Stride;
        internal uint Offset;
        internal uint Length;
        internal uint Capacity;
        internal uint Limit;
        internal uint Margin;
        internal uint Spacing;
        internal uint Padding0;
        internal TransformKind Transform;
        internal uint Sequence;
        internal uint Marker;
    }
}
