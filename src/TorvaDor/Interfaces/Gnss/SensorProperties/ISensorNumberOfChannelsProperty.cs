using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.Interfaces.Gnss.SensorProperties
{
    /// <summary>
    /// The number of channels of the receiver.
    /// </summary>
    public interface ISensorNumberOfChannelsProperty : ISensorProperty<int>
    {
    }
}
