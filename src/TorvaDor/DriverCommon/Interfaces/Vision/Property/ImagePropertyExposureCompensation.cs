using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Camera image property containing the exposure compensation of an image.
    /// @see TorvaDor.Interfaces.Vision.Property.IImagePropertyExposureCompensation
    /// </summary>
    public class ImagePropertyExposureCompensation : IImagePropertyExposureCompensation, IImagingProperty
    {
        /// <summary>
        /// Constructor. Created by a camera driver.
        /// </summary>
        /// 
        /// <param name="eValue">
        /// Specifies the value the IImagePropertyExposureCompensation.ExposureValue contains.
        /// </param>
        /// 
        public ImagePropertyExposureCompensation(double eValue)
        {
            // Any double is accepted, including negative compensation values.
            ExposureValue = eValue;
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
            get { return ImagingPropertyType.ExposureCompensation; }
        }

        /// <summary>
        /// Backs ExposureValue; written only by the constructor, so it cannot change afterwards.
        /// </summary>
        double exposureValue;
        /// <summary>
        /// Gets the exposure compensation.
        /// </summary>
        /// 
        /// <value>
        /// The exposure compensation.
        /// </value>
        /// 
        public double ExposureValue
        {
            get { return exposureValue; }
            private set { exposureValue = value; }
        }
    }
}
