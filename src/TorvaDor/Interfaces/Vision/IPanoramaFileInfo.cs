using System.Collections.Generic;
using System.IO;
using TorvaDor.Interfaces.Files;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace TorvaDor.Interfaces.Vision
{
    /// <summary>
    /// A panorama file on the instrument.
    /// </summary>
    public interface IPanoramaFileInfo : IFileInfo
    {
        int PanoramaId { get; }
        int CorrespondingScanId { get; }
        int NumberOfCaptures { get; }
        IEnumerable<ICaptureParameter> PanoramaParameter { get; }

        /// <summary>
        /// Gets the thumbnail of one capture, 0 to NumberOfCaptures - 1.
        /// </summary>
        Stream Thumbnail(int id);
    }
}
