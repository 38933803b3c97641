/*
 * Immutable imaging property that carries a JPEG quality value fixed at construction and always
 * reports its property type as JpegSettings.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    using global::TorvaDor.Interfaces.Vision.Property;

    public class ImagePropertyJpegSettings : IImagePropertyJpegSettings
    {
        public ImagePropertyJpegSettings(double quality)
        {
            this.Quality = quality;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.JpegSettings; }
        }

        public double Quality { get; private set; }
    }
}
