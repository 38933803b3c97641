namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <summary>Trunnion axis error calibration result. Implements TorvaDor.Interfaces.TotalStation.Calibration.ICalibrationResultTrunnionAxisError.</summary>
    public class CalibrationResultTrunnionAxisError : InstrumentErrors.TrunnionAxisError,
        TorvaDor.Interfaces.TotalStation.Calibration.ICalibrationResultTrunnionAxisError
    {
        /// <summary>Create a new object to store information about a trunnion axis error calibration result.</summary>
        /// <param name="angle">Trunnion axis error in seconds of arc.</param>
        public CalibrationResultTrunnionAxisError(double angle) : base(angle)
        { }

        /// <summary>
        /// This tag marks the result as a trunnion axis error. Because the class inherits
        /// TrunnionAxisError, its Angle keeps the public setter, so unlike the other results this
        /// one can be changed after it is created.
        /// </summary>
        public TorvaDor.Interfaces.Calibration.CalibrationResultType CalibrationResultType => TorvaDor.Interfaces.TotalStation.Calibration.CalibrationResultTypeTotalStation.TrunnionAxisError;
    }
}
