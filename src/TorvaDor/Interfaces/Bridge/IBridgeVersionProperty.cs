namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// The hardware version of the bridge.
    /// </summary>
    public interface IBridgeVersionProperty : IBridgeProperty<string>
    {
    }
}
