namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <summary>Instrument collimation error calibration result. Implements  TorvaDor.Interfaces.TotalStation.Calibration.ICalibrationResultCollimationError.</summary>
    public class CalibrationResultCollimationError : InstrumentErrors.CollimationErrorBase,
        TorvaDor.Interfaces.TotalStation.Calibration.ICalibrationResultCollimationError
    {
        /// <summary>Create a new object to store information about a collimation error calibration result.</summary>
        /// <param name="horizontalAngle">Collimation error in the horizontal direction in seconds of arc.</param>
        /// <param name="verticalAngle">Collimation error in the vertical direction in seconds of arc.</param>
        public CalibrationResultCollimationError(double horizontalAngle, double verticalAngle) :
            base(horizontalAngle, verticalAngle)
        { }

        /// <summary>
        /// The fixed tag marks this as the optical collimation error result, which lets a caller
        /// tell it apart from the green high power laser result. Both classes derive from
        /// CollimationErrorBase and carry the same horizontal and vertical fields, so the tag is
        /// their only difference.
        /// </summary>
        public TorvaDor.Interfaces.Calibration.CalibrationResultType CalibrationResultType => TorvaDor.Interfaces.TotalStation.Calibration.CalibrationResultTypeTotalStation.CollimationError;
    }
}
