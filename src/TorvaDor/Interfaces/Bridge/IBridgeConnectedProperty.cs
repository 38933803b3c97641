namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// Whether the bridge is connected.
    /// </summary>
    public interface IBridgeConnectedProperty : IBridgeProperty<bool>
    {
    }
}
