namespace TorvaDor.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    /// Modes of the instrument radio.
    /// </summary>
    public enum RadioMode
    {
        NoRadioMode,
        RadioModeSingle,
        RadioModeBase,
        Custom
    }
}
