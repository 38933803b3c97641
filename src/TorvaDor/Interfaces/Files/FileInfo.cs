using System;

namespace TorvaDor.Interfaces.Files
{
    /// <summary>
    /// A file on the instrument as a driver describes it; the file kinds (scans, panoramas) derive from it.
    /// </summary>
    public class FileInfo : IFileInfo
    {
        public FileType Type => FileType.File;

        public string Path { get; set; }

        public string Name { get; set; }

        public DateTime Created { get; set; }

        public uint Size { get; set; }

        public bool Locked { get; set; }
    }
}
