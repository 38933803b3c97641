using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Camera image property containing the serial number for an image.
    /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertySerialNumber
    /// </summary>
    public class CameraImagePropertySerialNumber : ICameraImagePropertySerialNumber, IImagingProperty
    {
        /// <summary>
        /// Constructor. Created by a camera driver.
        /// </summary>
        /// 
        /// <param name="serialNumber">
        /// Specifies the value the ICameraImagePropertySerialNumber.SerialNumber contains.
        /// </param>
        /// 
        public CameraImagePropertySerialNumber(string serialNumber)
        {
            // Stored as given, with no trimming or validation; it may be null.
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// Backs SerialNumber; written only by the constructor, so the value is fixed.
        /// </summary>
        string serialNumber;
        /// <summary>
        /// Gets the serial number.
        /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertySerialNumber
        /// </summary>
        /// 
        /// <value>
        /// The serial number.
        /// </value>
        /// 
        public string SerialNumber
        {
            get { return serialNumber; }
            private set { serialNumber = value; }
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
            get { return ImagingPropertyType.SerialNumber; }
        }
    }
}
