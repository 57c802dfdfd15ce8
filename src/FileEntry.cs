using System.Collections.Generic;

namespace App
{
    /// <summary>
    /// One source file of a queued row: its path, its metadata and data blocks, the ranges
    /// taken from it and its devices and times.
    /// </summary>
    internal class FileEntry
    {
        internal string SourcePath = "";
        internal List<FileMetadata.MetadataEntry> Metadata;
        internal List<byte[]> Blocks;
        internal List<FieldPair> Ranges;
        internal FileDetails Details;
    }
}
