namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The Transparent radio protocol.
    /// </summary>
    public interface IRadioConfigurationTransparent : IRadioConfigurationPacificCrest
    {
    }
}
