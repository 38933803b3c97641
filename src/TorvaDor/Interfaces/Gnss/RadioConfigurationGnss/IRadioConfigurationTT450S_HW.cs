namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The TT450S_HW radio protocol.
    /// </summary>
    public interface IRadioConfigurationTT450S_HW : IRadioConfigurationBrimeto
    {
    }
}
