namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The Satel radio protocol.
    /// </summary>
    public interface IRadioConfigurationSatel : IRadioConfigurationPacificCrest
    {
    }
}
