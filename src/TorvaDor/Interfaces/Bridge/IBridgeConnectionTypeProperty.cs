using TorvaDor.Connection;

namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// How the bridge is connected.
    /// </summary>
    public interface IBridgeConnectionTypeProperty : IBridgeProperty<ConnectionType>
    {
    }
}
