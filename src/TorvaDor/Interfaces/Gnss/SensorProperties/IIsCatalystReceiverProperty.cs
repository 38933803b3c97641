using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.Interfaces.Gnss.SensorProperties
{
    /// <summary>
    /// Whether the receiver is a Catalyst receiver.
    /// </summary>
    public interface IIsCatalystReceiverProperty : ISensorProperty<bool>
    {
    }
}
