using System.Collections.Generic;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Vision.Camera;

namespace TorvaDor.Interfaces.Vision.Calibration
{
    /// <summary>
    /// The camera a calibration is run for, one of the supported cameras.
    /// </summary>
    public interface ICalibrationParameterCameraInformation : ICalibrationParameter
    {
        IEnumerable<CameraInformation> ListSupportedCameras();
        bool IsSupported(CameraInformation cameraInformation);
        CameraInformation CameraInformation { get; set; }
    }
}
