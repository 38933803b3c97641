using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Camera image property containing the aperture setting for an image.
    /// @see TorvaDor.Interfaces.Vision.Property.IImagePropertyAperture
    /// </summary>
    public class ImagePropertyAperture : IImagePropertyAperture, IImagingProperty
    {
        /// <summary>
        /// Constructor. Created by a camera driver.
        /// </summary>
        /// 
        /// <param name="focalNumber">
        /// Specifies the value the IImagePropertyAperture.FocalNumber contains.
        /// </param>
        /// 
        public ImagePropertyAperture(double focalNumber)
        {
            // Stored unchecked; zero or negative values are not rejected here.
            FocalNumber = focalNumber;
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
            get { return ImagingPropertyType.Aperture; }
        }

        /// <summary>
        /// Backs FocalNumber; written only by the constructor.
        /// </summary>
        double focalNumber;
        /// <summary>
        /// Gets the focal number.
        /// </summary>
        /// 
        /// <value>
        /// The focal number.
        /// </value>
        /// 
        public double FocalNumber
        {
            get { return focalNumber; }
            private set { focalNumber = value; }
        }
    }
}
