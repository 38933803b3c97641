namespace TorvaDor.Interfaces.ObservationSettings
{
    /// <summary>
    /// Kinds of observation parameters.
    /// </summary>
    public enum ObservationParameterType
    {
        WarningLevel
    }
}
