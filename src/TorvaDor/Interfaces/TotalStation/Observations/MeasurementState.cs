namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// States of a measurement; the later names are other names of the first ones.
    /// </summary>
    public enum MeasurementState
    {
        Unknown,
        NotMeasuring,
        Measuring,
        Cancelling,
        NotPrepared,
        Measurement = Measuring,
        CancellingMeasurement = Cancelling,
        Busy = Measuring,
        Done = NotMeasuring,
        Stop = NotMeasuring
    }
}
