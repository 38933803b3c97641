using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Camera image property containing the calibration for an image.
    /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyCalibration
    /// </summary>
    public class CameraImagePropertyCalibration : ICameraImagePropertyCalibration, IImagingProperty
    {
        /// <summary>
        /// Constructor. Created by a camera driver.
        /// </summary>
        /// 
        /// <param name="ha">
        /// Specifies the value the ICameraImagePropertyCalibration.HorizontalAngle contains.
        /// </param>
        /// 
        /// <param name="va">
        /// Specifies the value the ICameraImagePropertyCalibration.VerticalAngle contains.
        /// </param>
        /// 
        public CameraImagePropertyCalibration(double ha, double va)
        {
            // The angles are stored unchanged; no normalisation to a range is done here.
            HorizontalAngle = ha;
            VerticalAngle = va;
        }

        /// <summary>
        /// Assigned only by the constructor, which makes the instance read-only after creation.
        /// </summary>
        double horizontalAngle;
        /// <summary>
        /// Gets the calibration horizontal angle (radians).
        /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyCalibration
        /// </summary>
        /// 
        /// <value>
        /// The calibration horizontal angle.
        /// </value>
        /// 
        public double HorizontalAngle
        {
            get { return horizontalAngle; }
            private set { horizontalAngle = value; }
        }

        /// <summary>
        /// Assigned only by the constructor; the documented unit is radians.
        /// </summary>
        double verticalAngle;
        /// <summary>
        /// Gets the calibration vertical angle (radians).
        /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyCalibration
        /// </summary>
        /// 
        /// <value>
        /// The calibration vertical angle.
        /// </value>
        /// 
        public double VerticalAngle
        {
            get { return verticalAngle; }
            private set { verticalAngle = value; }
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
            // Constant tag identifying this holder as the calibration property.
            get { return ImagingPropertyType.Calibration; }
        }
    }
}
