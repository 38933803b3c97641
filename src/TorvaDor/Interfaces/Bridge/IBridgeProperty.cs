namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// A property of the bridge.
    /// </summary>
    public interface IBridgeProperty
    {
        BridgePropertyType BridgePropertyType { get; }
    }
}
