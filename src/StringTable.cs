namespace App
{
    /// <summary>
    /// Strings the form looks up by name.
    /// </summary>
    internal static class StringTable
    {
        /// <summary>
        /// The registry key prefixes under which a component's registration data is read. The
        /// code does not give their text, so they are empty here: the lookups then open the
        /// component's key at the root and find nothing.
        /// </summary>
        internal static class LookupStrings
        {
            internal static readonly string LookupText04 = "";
            internal static readonly string LookupText05 = "";
            internal static readonly string LookupText08 = "";
            internal static readonly string acce = "";
            internal static readonly string acch = "";
            internal static readonly string acci = "";
        }
    }
}
