namespace App
{
    internal enum GammaMode
    {
        /// <summary>
        /// The values are written out, so a gamma mode that is stored or passed on keeps its
        /// meaning.
        /// </summary>
        Linear = 0,
        Corrected = 1,
        Custom = 2,
    }
}
