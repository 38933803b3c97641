/*
 * Holds the camera information chosen for calibration, limited to a fixed set of supported entries
 * captured at construction. The constructor copies the supported sequence into an array and
 * rejects a default that is not in it. The setter applies the same membership test through
 * IsSupported, so every assignment is checked against that array. Membership relies on the default
 * equality of CameraInformation.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Calibration
{
    using System.Linq;
    using TorvaDor.Interfaces.Calibration;
    using TorvaDor.Interfaces.Vision.Camera;
    using TorvaDor.Interfaces.Vision.Calibration;

    /// <summary>
    /// Encapsulates camera calibration parameter
    /// </summary>
    public class CalibrationParameterCameraInformation : ICalibrationParameterCameraInformation
    {
        private readonly CameraInformation[] supportedCameraInformation;
        private CameraInformation cameraInformation;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationParameterCameraInformation"/> class.
        /// </summary>
        /// <param name="defaultCameraInformation">Default <see cref="cameraInformation" /></param>
        /// <param name="supportedCameraInformation">Collection of all supported <see cref="cameraInformation"/>.</param>
        public CalibrationParameterCameraInformation(CameraInformation defaultCameraInformation, System.Collections.Generic.IEnumerable<CameraInformation> supportedCameraInformation)
        {
            // ToArray enumerates the caller's sequence once, so later changes to that collection
            // do not change what counts as supported; a null sequence throws here.
            this.supportedCameraInformation = supportedCameraInformation.ToArray();
            if (!this.supportedCameraInformation.Contains(defaultCameraInformation))
            {
                // The check runs after the copy, so the default is compared against exactly the
                // entries that will be stored.
                throw new System.ArgumentException("Default camera information must be supported");
            }

            this.cameraInformation = defaultCameraInformation;
        }

        /// <summary>
        /// Gets <see cref="CalibrationParameterType"/>
        /// </summary>
        public CalibrationParameterType Type
        {
            get { return CalibrationParameterTypeVision.CameraInformation; }
        }

        /// <summary>
        /// Gets all supported camera.
        /// </summary>
        /// <returns>System.Collections.Generic.IEnumerable{CameraInformation}</returns>
        public System.Collections.Generic.IEnumerable<CameraInformation> ListSupportedCameras()
        {
            return this.supportedCameraInformation;
        }

        /// <inheritdoc/>
        public CameraInformation CameraInformation
        {
            get
            {
                return this.cameraInformation;
            }

            set
            {
                // A rejected value throws before assignment, leaving the previous selection in
                // place.
                if (!this.IsSupported(value))
                {
                    throw new System.ArgumentException("Resolution is not supported.");
                }

                this.cameraInformation = value;
            }
        }

        /// <inheritdoc/>
        public bool IsSupported(CameraInformation cameraInformation)
        {
            // A linear search using the default equality comparer, so a match means an equal
            // entry, not necessarily the same instance.
            return this.supportedCameraInformation.Contains(cameraInformation);
        }
    }
}
