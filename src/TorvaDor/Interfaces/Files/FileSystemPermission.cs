using System;

namespace TorvaDor.Interfaces.Files
{
    /// <summary>
    /// What the controller may do on the file system of the instrument.
    /// </summary>
    [Flags]
    public enum FileSystemPermission
    {
        NoPermission = 0,
        Execute = 1,
        Write = 2,
        Read = 4
    }
}
