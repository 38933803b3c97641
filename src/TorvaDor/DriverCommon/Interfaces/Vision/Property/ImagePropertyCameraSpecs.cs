using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Camera image property containing the supported camera specifications.
    /// @see TorvaDor.Interfaces.Vision.Property.IImagePropertyCameraSpecs
    /// </summary>
    public class ImagePropertyCameraSpecs : IImagePropertyCameraSpecs, IImagingProperty
    {
        /// <summary>
        /// Constructor. Created by a camera driver.
        /// </summary>
        /// 
        /// <param name="pixelSize">
        /// Specifies the value the CameraSpecs.PixelSize contains.
        /// </param>
        /// 
        public ImagePropertyCameraSpecs(double pixelSize)
        {
            // Stored unchecked; the value is documented as millimetres.
            PixelSize = pixelSize;
        }

        /// <summary>
        /// Gets the ImagingPropertyType.
        /// @see TorvaDor.Interfaces.Vision.Property.ImagingPropertyType
        /// </summary>
        /// 
        /// <value>
        /// The ImagingPropertyType.
        /// </value>
        /// 
        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.CameraSpecs; }
        }

        /// <summary>
        /// Backs PixelSize; written only by the constructor, so callers see a fixed value.
        /// </summary>
        double pixelSize;
        /// <summary>
        /// Gets the size of the pixel size in mm.
        /// </summary>
        /// 
        /// <value>
        /// The size of the pixel.
        /// </value>
        /// 
        public double PixelSize
        {
            get { return pixelSize; }
            private set { pixelSize = value; }
        }
    }
}
