using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Camera image property containing the auto-focus calibration for an image.
    /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyAutoFocusCalibration
    /// </summary>
    public class CameraImagePropertyAutoFocusCalibration : ICameraImagePropertyAutoFocusCalibration, IImagingProperty
    {
        /// <summary>
        /// Constructor. Created by a camera driver.
        /// </summary>
        /// 
        /// <param name="offsetFace1">
        /// Specifies the value the ICameraImagePropertyAutoFocuseCalibration.OffsetFace1 contains.
        /// </param>
        /// 
        /// <param name="offsetFace2">
        /// Specifies the value the ICameraImagePropertyAutoFocuseCalibration.OffsetFace2 contains.
        /// </param>
        /// 
        public CameraImagePropertyAutoFocusCalibration(double offsetFace1, double offsetFace2)
        {
            // The two offsets are stored as given; no range or NaN check is made.
            OffsetFace1 = offsetFace1;
            OffsetFace2 = offsetFace2;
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
            // Constant tag that lets callers cast a generic IImagingProperty to the auto-focus
            // calibration interface.
            get { return ImagingPropertyType.AutoFocusCalibration; }
        }

        /// <summary>
        /// Set once in the constructor; the private setter keeps the value immutable to callers.
        /// </summary>
        double offsetFace1;
        /// <summary>
        /// Gets the auto-focus calibration offset of face 1.
        /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyAutoFocusCalibration
        /// </summary>
        /// 
        /// <value>
        /// The auto-focus calibration offset of face 1.
        /// </value>
        /// 
        public double OffsetFace1
        {
            get { return offsetFace1; }
            private set { offsetFace1 = value; }
        }

        /// <summary>
        /// Set once in the constructor, like the face 1 offset, and never changed afterwards.
        /// </summary>
        double offsetFace2;
        /// <summary>
        /// Gets the auto-focus calibration offset of face 2.
        /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyAutoFocusCalibration
        /// </summary>
        /// 
        /// <value>
        /// The auto-focus calibration offset of face 2.
        /// </value>
        /// 
        public double OffsetFace2
        {
            get { return offsetFace2; }
            private set { offsetFace2 = value; }
        }
    }
}
