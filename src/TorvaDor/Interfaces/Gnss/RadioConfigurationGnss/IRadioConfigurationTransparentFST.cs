namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The TransparentFST radio protocol.
    /// </summary>
    public interface IRadioConfigurationTransparentFST : IRadioConfigurationPacificCrest
    {
    }
}
