namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// A radio configuration.
    /// </summary>
    public interface IRadioConfigurationGnss
    {
        RadioProtocolType Type { get; }
    }
}
