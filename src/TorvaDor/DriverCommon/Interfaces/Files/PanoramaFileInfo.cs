/*
 * Describes a panorama file by its id, the scan it belongs to, its capture count and its capture
 * parameters. Per-capture thumbnails are served through a delegate that the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TorvaDor.Interfaces.Files;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace TorvaDor.DriverCommon.Interfaces.Files
{
    public class PanoramaFileInfo : TorvaDor.Interfaces.Files.FileInfo, IPanoramaFileInfo
    {
        private int _id;
        private int _scanId;
        private int _numberOfCaptures;

        /// <summary>
        /// Function, that should return the thumbnail image for a given capture id.
        /// Override for a custom implementation.
        /// </summary>
        public Func<int, Stream> ThumbnailFunction;

        public FileType Type => FileType.Panorama;

        public int PanoramaId
        {
            get => _id;
            set => _id = value;
        }

        public int CorrespondingScanId
        {
            get => _scanId;
            set => _scanId = value;
        }

        public int NumberOfCaptures
        {
            get => _numberOfCaptures;
            set => _numberOfCaptures = value;
        }

        public Stream Thumbnail(int id)
        {
            // Valid ids run from 0 to NumberOfCaptures - 1, so with 5 captures id 5 throws, and
            // with 0 captures every id throws. ThumbnailFunction must be assigned before a valid
            // id is requested.
            if (id < 0 || id >= NumberOfCaptures)
            {
                throw new ArgumentOutOfRangeException();
            }

            return ThumbnailFunction.Invoke(id);
        }

        private IEnumerable<ICaptureParameter> _panoramaParameter;

        public IEnumerable<ICaptureParameter> PanoramaParameter
        {
            get => _panoramaParameter;
            set => _panoramaParameter = value;
        }
    }
}
