namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <summary>Green high power laser collimation error calibration result. Implements  TorvaDor.Interfaces.TotalStation.Calibration.ICalibrationResultGreenHighPowerLaserCollimationError.</summary>
    public class CalibrationResultGreenHighPowerLaserCollimationError : InstrumentErrors.CollimationErrorBase,
        TorvaDor.Interfaces.TotalStation.Calibration.ICalibrationResultGreenHighPowerLaserCollimationError
    {
        /// <summary>Create a new object to store information about a green high power laser collimation error calibration result.</summary>
        /// <param name="horizontalAngle">Collimation error in the horizontal direction in seconds of arc.</param>
        /// <param name="verticalAngle">Collimation error in the vertical direction in seconds of arc.</param>
        public CalibrationResultGreenHighPowerLaserCollimationError(double horizontalAngle, double verticalAngle) :
            base(horizontalAngle, verticalAngle)
        { }

        /// <summary>
        /// Apart from this tag, this class has the same shape as CalibrationResultCollimationError:
        /// both store horizontal and vertical seconds of arc through CollimationErrorBase. A caller
        /// that reads only those angles cannot tell which collimation was calibrated; the tag is
        /// what separates them.
        /// </summary>
        public TorvaDor.Interfaces.Calibration.CalibrationResultType CalibrationResultType => TorvaDor.Interfaces.TotalStation.Calibration.CalibrationResultTypeTotalStation.GreenHighPowerLaserCollimationError;
    }
}
