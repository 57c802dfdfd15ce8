namespace App
{
    internal enum ToggleState
    {
        /// <summary>
        /// Off is 0, so a default ToggleState value is Off.
        /// </summary>
        Off = 0,
        On = 1,
    }
}
