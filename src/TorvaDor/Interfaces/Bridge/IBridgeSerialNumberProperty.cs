namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// The serial number of the bridge.
    /// </summary>
    public interface IBridgeSerialNumberProperty : IBridgeProperty<string>
    {
    }
}
