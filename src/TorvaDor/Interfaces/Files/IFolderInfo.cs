using System;
using System.Collections.Generic;
using System.IO;

namespace TorvaDor.Interfaces.Files
{
    /// <summary>
    /// A folder (project) on the instrument.
    /// </summary>
    public interface IFolderInfo : IFileInfo
    {
        Guid ProjectUuid { get; }

        int NextProjectScanID { get; }

        Stream ProjectImage();

        IEnumerable<string> FilesInside { get; }
    }
}
