namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// The firmware version of the bridge.
    /// </summary>
    public interface IBridgeFirmwareProperty : IBridgeProperty<string>
    {
    }
}
