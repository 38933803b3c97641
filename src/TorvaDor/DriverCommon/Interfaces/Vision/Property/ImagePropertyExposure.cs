using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Camera image property containing the exposure for an image.
    /// @see TorvaDor.Interfaces.Vision.Property.IImagePropertyExposure
    /// </summary>
    public class ImagePropertyExposure : IImagePropertyExposure, IImagingProperty
    {
        /// <summary>
        /// Constructor. Created by a camera driver.
        /// </summary>
        /// 
        /// <param name="exposure">
        /// Specifies the value the IImagePropertyExposure.Exposure contains.
        /// </param>
        /// 
        public ImagePropertyExposure(IExposure exposure)
        {
            // The reference is kept, not copied, so later changes to the IExposure object show
            // through this property.
            Exposure = exposure;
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
            get { return ImagingPropertyType.Exposure; }
        }

        /// <summary>
        /// Backs Exposure; it may be null if the constructor was given null.
        /// </summary>
        IExposure exposure;
        /// <summary>
        /// Gets the exposure.
        /// </summary>
        /// 
        /// <value>
        /// The exposure.
        /// </value>
        /// 
        public IExposure Exposure
        {
            get { return exposure; }
            private set { exposure = value; }
        }
    }
}
