namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Radio receiver sensitivity.
    /// </summary>
    public enum RadioSensitivityMode
    {

    }
}
