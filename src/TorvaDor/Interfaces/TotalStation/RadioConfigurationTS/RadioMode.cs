namespace TorvaDor.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    /// Modes of the instrument radio.
    /// </summary>
    public enum RadioMode
    {
        RadioModeSingle,
        RadioModeBase,
        // Other versions' names of the same mode: the SX-Series' one radio mode (its link to one
        // controller) and the mode GARTEBEX sets a channel and network id in.
        NoRadioMode = RadioModeSingle,
        Custom = RadioModeSingle
    }
}
