/*
 * Holds the vision calibration type keys as static fields. The private constructor means no
 * CalibrationTypeVision instance is created outside the class, and each field is a
 * CalibrationType<T> naming the container class it identifies; CameraCalibration and
 * CameraCalibrationAutomatic return Camera and CameraAutomatic from their Type overrides.
 */
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.Vision.Calibration
{
    public class CalibrationTypeVision : CalibrationType
    {
        private CalibrationTypeVision(string name): base(name) {}

        public static readonly CalibrationType<CameraCalibration> Camera = new CalibrationType<CameraCalibration>("Camera");
        public static readonly CalibrationType<CameraCalibrationAutomatic> CameraAutomatic = new CalibrationType<CameraCalibrationAutomatic>("CameraAutomatic");
        public static readonly CalibrationType<CameraCalibrationReset> CameraReset = new CalibrationType<CameraCalibrationReset>("CameraReset");
    }
}
