/*
 * Holds a camera pose as an image property: six position and rotation values plus two tracker
 * offsets, copied from the constructor with no checks or conversion. Consumers can check
 * ImagingPropertyType, which always returns CameraRelativeToTelescope, before reading the values.
 */
using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicCameraRelativeToTelescope : IImagePropertyExtrinsicCameraRelativeToTelescope
    {
        #region Constructor

        /// <summary>
        /// Both tracker offsets default to 0, so a caller that passes only the six pose values gets
        /// zero offsets. Because the first six parameters are all doubles, swapping two of them
        /// still compiles, so named arguments guard against silent mix-ups.
        /// </summary>
        public ImagePropertyExtrinsicCameraRelativeToTelescope(
            double cameraPositionX,
            double cameraPositionY,
            double cameraPositionZ,
            double cameraRotationX,
            double cameraRotationY,
            double cameraRotationZ,
            double horizontalTrackerOffset = 0,
            double verticalTrackerOffset = 0)
        {
            CameraPositionX = cameraPositionX;
            CameraPositionY = cameraPositionY;
            CameraPositionZ = cameraPositionZ;
            CameraRotationX = cameraRotationX;
            CameraRotationY = cameraRotationY;
            CameraRotationZ = cameraRotationZ;
            HorizontalTrackerOffset = horizontalTrackerOffset;
            VerticalTrackerOffset = verticalTrackerOffset;
        }
        #endregion Constructor

        #region Public Properties

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.CameraRelativeToTelescope; }
        }

        #endregion Public Properties

        #region IImagePropertyExtrinsicCameraRelativeToTelescope Properties

        public double CameraPositionX { get; private set; }
        public double CameraPositionY { get; private set; }
        public double CameraPositionZ { get; private set; }
        public double CameraRotationX { get; private set; }
        public double CameraRotationY { get; private set; }
        public double CameraRotationZ { get; private set; }
        /// <summary>
        /// Since the offsets have a default, a zero here may mean the value was never supplied
        /// rather than measured as zero.
        /// </summary>
        public double HorizontalTrackerOffset { get; private set; }
        public double VerticalTrackerOffset { get; private set; }

        #endregion IImagePropertyExtrinsicCameraRelativeToTelescope Properties
    }
}
