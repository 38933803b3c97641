namespace TorvaDor.Interfaces.Files
{
    /// <summary>
    /// Kinds of files on the instrument.
    /// </summary>
    public enum FileType
    {
        File,
        Folder,
        Scan,
        Panorama
    }
}
