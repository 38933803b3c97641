namespace TorvaDor.Interfaces.Files
{
    /// <summary>
    /// Size, free space (bytes) and permissions of the file system of the instrument.
    /// </summary>
    public class FileSystemInformation
    {
        public ulong TotalSize { get; set; }

        public ulong AvailableFreeSpace { get; set; }

        public FileSystemPermission Permission { get; set; }
    }
}
