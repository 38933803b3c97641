using System;
using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Camera image property containing the calibration date for an image.
    /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyCalibrationDate
    /// </summary>
    public class CameraImagePropertyCalibrationDate : ICameraImagePropertyCalibrationDate, IImagingProperty
    {
        /// <summary>
        /// Constructor. Created by a camera driver.
        /// </summary>
        /// 
        /// <param name="calibrationDate">
        /// Specifies the value the ICameraImagePropertyCalibrationDate.CalibrationDate contains.
        /// </param>
        /// 
        public CameraImagePropertyCalibrationDate(DateTime calibrationDate)
        {
            // Stored as given, including its DateTimeKind; no time zone conversion is applied.
            CalibrationDate = calibrationDate;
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
            get { return ImagingPropertyType.CalibrationDate; }
        }

        /// <summary>
        /// Backs CalibrationDate; written only by the constructor.
        /// </summary>
        DateTime date;
        /// <summary>
        /// Gets the image calibration date.
        /// </summary>
        /// 
        /// <value>
        /// The image calibration date.
        /// </value>
        /// 
        public DateTime CalibrationDate
        {
            get { return date; }
            private set { date = value; }
        }
    }
}
