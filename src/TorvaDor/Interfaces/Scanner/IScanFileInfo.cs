using System;
using TorvaDor.Interfaces.Files;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Time;

namespace TorvaDor.Interfaces.Scanner
{
    using TorvaDor.Interfaces.Utilities.Point;

    /// <summary>
    /// Interface for up-down loaded files
    /// </summary>
    public interface IScanFileInfo : IFileInfo
    {
        /// <summary>
        /// Gets the atmospheric correction the scan was taken with, in ppm.
        /// </summary>
        double AtmosphereCorrectionInPPM { get; }

        /// <summary>
        /// Gets Unique Uuid of this scan.
        /// </summary>
        Guid ScanUuid { get; }

        /// <summary>
        /// Gets the parameter of this scan.
        /// </summary>
        IScanParameter ScanParameter { get; }

        /// <summary>
        /// Gets the scan preview image.
        /// </summary>
        /// <returns>Image with the scanned point</returns>
        System.IO.Stream PreviewImage();

        /// <summary>
        /// Gets the scan image(thumbnail)
        /// </summary>
        /// <returns>
        /// Image Stream with a small scan preview.
        /// </returns>
        System.IO.Stream Thumbnail();

        /// <summary>
        /// Gets a value indicating whether instrument was leveled or not during scanning.
        /// </summary>
        bool InstrumentLeveled { get; }

        /// <summary>
        /// Gets number of points Scanned. 
        /// This number may change from one call of this function to other.
        /// </summary>
        int NumberOfPoints { get; }
    }
}
