using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.Gnss.Calibration
{
    /// <summary>
    /// Calibrates the bias of the receiver's motion sensor.
    /// </summary>
    public abstract class BiasCalibration : CalibrationContainer
    {
        public override CalibrationType Type { get { return CalibrationTypeGNSS.BiasCalibration; } }
    }
}
