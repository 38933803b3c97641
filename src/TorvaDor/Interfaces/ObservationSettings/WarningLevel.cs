namespace TorvaDor.Interfaces.ObservationSettings
{
    /// <summary>
    /// Levels from which the sensor warns about observations.
    /// </summary>
    public enum WarningLevel
    {
        Normal,
        Low
    }
}
