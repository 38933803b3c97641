/*
 * Exposes scan-specific metadata of an instrument file on top of the common FileInfo bridge. Each
 * member recasts the base proxy through the static getAsScanFileInfo and reads from the result.
 * Along the way it turns the UUID string into a Guid, wraps the scan parameter proxy in a
 * ProductInfo ScanParameter, and copies preview and thumbnail bytes into memory streams. Nothing
 * is cached, so each access queries the proxy again.
 */
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Scanner.Wrapper;
using TorvaDor.Interfaces.Scanner;
using TInfo = TorvaDor.Interfaces;

namespace TorvaDor.DriverProxy.Scanner.Bridge.Features.Scan
{
    public class ScanFileInfo : TorvaDor.DriverProxy.Common.Bridge.Features.InstrumentFiles.FileInfo, TorvaDor.Interfaces.Scanner.IScanFileInfo
    {
        internal TorvaDor.DriverProxy.Scanner.Wrapper.IScanFileInfoProxy ScanFileInfoProxy {
            get { return TorvaDor.DriverProxy.Scanner.Wrapper.IScanFileInfoProxy.getAsScanFileInfo(base.Proxy); }
        }

        public ScanFileInfo(TorvaDor.DriverProxy.Common.Wrapper.IFileInfoProxy proxy,
            TorvaDor.DriverProxy.Common.Wrapper.FileListContainerProxy containerProxy)
            : base(proxy, containerProxy)
        {
        }

        #region IScanFileInfo Members

        public System.Guid ScanUuid {
            // Guid.Parse throws if the proxy returns a string that is not a valid GUID.
            get { return System.Guid.Parse(ScanFileInfoProxy.GetScanUuid()); }
        }

        public TorvaDor.Interfaces.Scanner.IScanParameter ScanParameter {
            // A new wrapper is built on every read, so two reads return distinct objects.
            get { return new global::ProductInfo.ScanParameter(ScanFileInfoProxy.GetScanParameter()); }
        }

        /// <summary>
        /// Sizes the buffer first, then lets the proxy fill it. The stream is returned only if the
        /// reported count reaches that size, and null otherwise. A size of zero gives an empty
        /// stream when the count is not negative, and a negative size makes the array allocation
        /// throw.
        /// </summary>
        public System.IO.Stream PreviewImage() {
            int size = ScanFileInfoProxy.PreviewImageSize();
            byte[] buffer = new byte[size];
            if (ScanFileInfoProxy.PreviewImage(buffer) >= size) {
                return new System.IO.MemoryStream(buffer);
            }
            return null;
        }

        public System.IO.Stream Thumbnail()
        {
            // Uses the same size-then-fill check as PreviewImage, with the thumbnail calls.
            int size = ScanFileInfoProxy.GetThumbnailSize();
            byte[] buffer = new byte[size];
            if (ScanFileInfoProxy.GetThumbnail(buffer) >= size) {
                return new System.IO.MemoryStream(buffer);
            }
            return null;
        }

        public bool InstrumentLeveled { get { return ScanFileInfoProxy.GetInstrumentLeveled(); } }

        public int NumberOfPoints { get { return ScanFileInfoProxy.GetNumberOfPoints(); } }
        public double AtmosphereCorrectionInPPM { get { return ScanFileInfoProxy.GetAtmosphereCorrectionInPPM(); } }

        #endregion
    }
}
