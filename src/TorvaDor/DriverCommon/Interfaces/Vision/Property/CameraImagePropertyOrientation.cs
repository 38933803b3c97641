using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Camera image property containing the orientation for an image.
    /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyOrientation
    /// </summary>
    public class CameraImagePropertyOrientation : ICameraImagePropertyOrientation, IImagingProperty
    {
        /// <summary>
        /// Constructor. Created by a camera driver.
        /// </summary>
        /// 
        /// <param name="orientation">
        /// Specifies the value the ICameraImagePropertyOrientation.Orientation contains.
        /// </param>
        /// 
        public CameraImagePropertyOrientation(string orientation)
        {
            // Free-form string stored as given; it may be null.
            Orientation = orientation;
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
            get { return ImagingPropertyType.Orientation; }
        }

        /// <summary>
        /// Backs Orientation; written only by the constructor, so it stays read-only.
        /// </summary>
        string orientation;
        /// <summary>
        /// Gets the image orientation.
        /// </summary>
        /// 
        /// <value>
        /// The orientation.
        /// </value>
        /// 
        public string Orientation
        {
            get { return orientation; }
            private set { orientation = value; }
        }
    }
}
