namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The TrimMark2 radio protocol.
    /// </summary>
    public interface IRadioConfigurationTrimMark2 : IRadioConfigurationBrimeto
    {
    }
}
