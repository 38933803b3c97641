namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Field calibration status at the time of the observation.
    /// </summary>
    public interface IFieldCalibrationStatusObservation : IObservation
    {
        FieldCalibrationStatus FieldCalibrationStatus { get; }
    }
}
