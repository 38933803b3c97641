/*
 * Presents instrument file and folder entries from the driver proxy as IFileInfo and IFolderInfo
 * objects. Each property calls the proxy when it is read, decoding Base64 UTF-8 text and Unix
 * timestamps on the way. FolderInfo reaches its folder-specific calls by converting the same file
 * proxy with getAsFolderInfo.
 */
using TorvaDor.Interfaces.Files;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.InstrumentFiles
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.IO;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Files;

    public class FileInfo : IFileInfo
    {
        private readonly object mContainerProxy;

        public IFileInfoProxy Proxy { get; }

        public FileInfo(IFileInfoProxy proxy, object containerProxy)
        {
            Proxy = proxy;
            mContainerProxy = containerProxy;
        }

        /// <summary>
        /// The proxy's type value is a FileTypeProxy, which MapFileType converts.
        /// </summary>
        public FileType Type => MapFileType(Proxy.GetType());

        public static FileType MapFileType(FileTypeProxy value)
        {
            // Only the four known kinds are mapped, and any other value throws
            // ArgumentOutOfRangeException.
            return value switch
            {
                FileTypeProxy.FT_File => FileType.File,
                FileTypeProxy.FT_Folder => FileType.Folder,
                FileTypeProxy.FT_Scan => FileType.Scan,
                FileTypeProxy.FT_Panorama => FileType.Panorama,
                _ => throw new ArgumentOutOfRangeException(nameof(value), value, null)
            };
        }

        /// <summary>
        /// Path and name arrive as Base64 of UTF-8 bytes, and malformed Base64 makes
        /// Convert.FromBase64String throw FormatException.
        /// </summary>
        public string Path => Encoding.UTF8.GetString(Convert.FromBase64String(Proxy.GetPathBase64()));
        public string Name => Encoding.UTF8.GetString(Convert.FromBase64String(Proxy.GetNameBase64()));
        /// <summary>
        /// Seconds since the Unix epoch, returned as UTC; for example, 86400 gives one day after
        /// the epoch.
        /// </summary>
        public DateTime Created => DateTimeOffset.FromUnixTimeSeconds(Proxy.GetCreated()).UtcDateTime;
        public uint Size => (uint) Proxy.GetSize();
        public bool Locked => Proxy.GetLocked();
    }

    public class FolderInfo : FileInfo, IFolderInfo
    {
        /// <summary>
        /// Converted from the file proxy again on every access rather than stored.
        /// </summary>
        internal IFolderInfoProxy FolderProxy => IFolderInfoProxy.getAsFolderInfo(Proxy);

        public FolderInfo(IFileInfoProxy proxy, FileListContainerProxy containerProxy) : base(proxy, containerProxy)
        {

        }

        public Guid ProjectUuid => new Guid(FolderProxy.GetProjectUuid());
        public int NextProjectScanID => FolderProxy.GetNextProjectScanID();

        /// <summary>
        /// Asks for the image size, allocates that many bytes and lets the proxy fill them; if it
        /// reports fewer bytes than required, for example 1000 of 1024, null is returned instead of
        /// a partial stream.
        /// </summary>
        public Stream ProjectImage()
        {
            int requiredSize = FolderProxy.ProjectImageSize();
            byte[] data;
            int actualSize;

            data = new byte[requiredSize];
            actualSize = FolderProxy.ProjectImage(data);
            if (actualSize >= requiredSize) return new MemoryStream(data);

            return null;
        }

        /// <summary>
        /// Names are decoded lazily, each time the sequence is enumerated.
        /// </summary>
        public IEnumerable<string> FilesInside => FolderProxy.GetFilesInsideBase64().Select(encoded => Encoding.UTF8.GetString(Convert.FromBase64String(encoded)));
    }
}
