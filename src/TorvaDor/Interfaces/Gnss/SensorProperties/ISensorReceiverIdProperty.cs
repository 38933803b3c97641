using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.Interfaces.Gnss.SensorProperties
{
    /// <summary>
    /// The id of the receiver model.
    /// </summary>
    public interface ISensorReceiverIdProperty : ISensorProperty<int>
    {
    }
}
