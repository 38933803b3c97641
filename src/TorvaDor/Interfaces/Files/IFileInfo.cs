using System;

namespace TorvaDor.Interfaces.Files
{
    /// <summary>
    /// A file or folder on the instrument.
    /// </summary>
    public interface IFileInfo
    {
        FileType Type { get; }

        string Path { get; }

        string Name { get; }

        DateTime Created { get; }

        uint Size { get; }

        bool Locked { get; }
    }
}
