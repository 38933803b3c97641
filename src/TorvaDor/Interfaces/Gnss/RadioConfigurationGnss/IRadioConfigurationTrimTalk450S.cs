namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The TrimTalk450S radio protocol.
    /// </summary>
    public interface IRadioConfigurationTrimTalk450S : IRadioConfigurationBrimeto
    {
    }
}
