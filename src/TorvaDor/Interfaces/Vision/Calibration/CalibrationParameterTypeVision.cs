/*
 * Defines vision-specific calibration parameter type keys. The generic subclass ties each key to
 * the ICalibrationParameter interface it identifies, and CameraInformation is the single
 * predefined key, holding the name "Camera Information".
 */
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.Vision.Calibration
{
    public class CalibrationParameterTypeVision : CalibrationParameterType
    {
        public CalibrationParameterTypeVision(string name) : base(name) {}

        public static readonly CalibrationParameterTypeVision<ICalibrationParameterCameraInformation> CameraInformation = new CalibrationParameterTypeVision<ICalibrationParameterCameraInformation>("Camera Information");
    }

    /// <summary>
    /// The type argument only carries the parameter interface at compile time; instances store
    /// nothing beyond the name passed to the base.
    /// </summary>
    public class CalibrationParameterTypeVision<TCalibrationParameter> : CalibrationParameterTypeVision where TCalibrationParameter: ICalibrationParameter
    {
        public CalibrationParameterTypeVision(string name) : base(name) {}
    }
}
