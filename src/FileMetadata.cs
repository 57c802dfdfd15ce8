namespace App
{
    /// <summary>
    /// The metadata of a source file.
    /// </summary>
    internal class FileMetadata
    {
        /// <summary>
        /// One metadata item of a source file.
        /// </summary>
        internal class MetadataEntry
        {
        }
    }
}
