using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Camera image property containing the camera ID for an image.
    /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyCameraId
    /// </summary>
    public class CameraImagePropertyCameraId : ICameraImagePropertyCameraId, IImagingProperty
    {
        /// <summary>
        /// Constructor. Created by a camera driver.
        /// </summary>
        /// 
        /// <param name="id">
        /// Specifies the value the ICameraImagePropertyCameraId.ID contains.
        /// </param>
        /// 
        public CameraImagePropertyCameraId(int id)
        {
            // Any int is accepted, including zero and negatives.
            ID = id;
        }

        /// <summary>
        /// Backs ID; written only by the constructor, so the value cannot change after creation.
        /// </summary>
        int id;
        /// <summary>
        /// Gets the camera ID.
        /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyCameraId
        /// </summary>
        /// 
        /// <value>
        /// The camera ID.
        /// </value>
        /// 
        public int ID
        {
            get { return id; }
            private set { id = value; }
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
            get { return ImagingPropertyType.CameraID; }
        }
    }
}
