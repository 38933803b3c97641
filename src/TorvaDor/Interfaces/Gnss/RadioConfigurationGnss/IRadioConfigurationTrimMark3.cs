namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The TrimMark3 radio protocol.
    /// </summary>
    public interface IRadioConfigurationTrimMark3 : IRadioConfigurationBrimeto
    {
    }
}
