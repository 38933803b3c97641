using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.Gnss.Calibration
{
    /// <summary>
    /// Calibration procedures of a GNSS receiver.
    /// </summary>
    public class CalibrationTypeGNSS : CalibrationType
    {
        private CalibrationTypeGNSS(string name) : base(name) { }

        public static readonly CalibrationType<MechanicalMisalignmentCalibration> MechanicalMisalignmentCalibration = new CalibrationType<MechanicalMisalignmentCalibration>("MechanicalMisalignmentCalibration");
        public static readonly CalibrationType<MechanicalMisalignmentCalibrationReset> MechanicalMisalignmentCalibrationReset = new CalibrationType<MechanicalMisalignmentCalibrationReset>("MechanicalMisalignmentCalibrationReset");
        public static readonly CalibrationType<BiasCalibration> BiasCalibration = new CalibrationType<BiasCalibration>("BiasCalibration");
    }
}
