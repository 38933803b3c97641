namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// A property of the bridge with its value.
    /// </summary>
    public interface IBridgeProperty<TValue> : IBridgeProperty
    {
        TValue Value { get; }
    }
}
