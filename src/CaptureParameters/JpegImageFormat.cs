/*
 * Exposes JPEG quality on an image format wrapper by reaching the JPEG view of the held proxy on
 * each access.
 */
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.Image;

namespace CaptureParameters
{
    internal class JpegImageFormat : ImageFormatWrapper, IImageFormatJpeg
    {
        public JpegImageFormat(IImageFormatProxy formatProxy)
            : base(formatProxy)
        {
        }

        public IImageFormatJpegProxy JpegProxy => IImageFormatProxy.getIImageFormatJpeg(ProxyObject);

        /// <summary>
        /// JPEG image quality
        /// </summary>
        public double Quality
        {
            // Both get and set go straight to the native proxy, and no value is stored in this
            // object.
            get => JpegProxy.getQuality();
            set => JpegProxy.setQuality(value);
        }
    }
}
