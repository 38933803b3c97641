using System;
using System.IO;
using TorvaDor.Interfaces.Files;
using TorvaDor.Interfaces.Scanner;

namespace TorvaDor.DriverCommon.Interfaces.Files
{
    /// <summary>
    /// Defines a scan file structure
    /// </summary>
    public class ScanFileInfo : TorvaDor.Interfaces.Files.FileInfo, IScanFileInfo
    {
        /// <summary>
        /// <see cref="IFileInfo.Type">Inherited</see>
        /// </summary>
        public new FileType Type => FileType.Scan;

        /// <summary>
        /// <see cref="IScanFileInfo.ScanUuid">Inherited</see>
        /// </summary>
        public Guid ScanUuid { get; set; }

        /// <summary>
        /// <see cref="IScanFileInfo.ScanParameter">Inherited</see>
        /// </summary>
        public IScanParameter ScanParameter { get; set; }

        /// <summary>
        /// <see cref="IScanFileInfo.NumberOfPoints">Inherited</see>
        /// </summary>
        public int NumberOfPoints { get; set; } = 0;

        /// <summary>
        /// The function to lazy load the preview image.
        /// </summary>
        public Func<Stream> PreviewImageFunction;

        /// <summary>
        /// Gets the preview image stream.
        /// </summary>
        /// <returns>Returns the preview image stream.</returns>
        public Stream PreviewImage()
        {
            // The image is produced only when this is called, not when the file info is built; a
            // null function throws NullReferenceException here.
            return PreviewImageFunction();
        }

        /// <summary>
        /// The function to lazy load the thumbnail.
        /// </summary>
        public Func<Stream> ThumbnailFunction;

        /// <summary>
        /// Gets the thumbnail image stream.
        /// </summary>
        /// <returns>Returns the thumbnail image stream.</returns>
        public Stream Thumbnail()
        {
            // Each call runs the function again, so every call may return a new stream that the
            // caller must dispose.
            return ThumbnailFunction();
        }

        /// <summary>
        /// Gets or sets a value indicating whether gets whether the instrument leveling status
        /// during the scan.
        /// </summary>
        public bool InstrumentLeveled { get; set; }

        /// <summary>
        /// Gets or sets the Atmosphere correction in parts per million.
        /// </summary>
        public double AtmosphereCorrectionInPPM { get; set; }
    }
}
