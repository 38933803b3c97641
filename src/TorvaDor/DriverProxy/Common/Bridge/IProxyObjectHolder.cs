namespace TorvaDor.DriverProxy.Common.Bridge
{
    /// <summary>
    /// A managed object that stands for a native proxy object and hands it out to the code that
    /// passes it back to the native side.
    /// </summary>
    /// <typeparam name="T">The proxy type held.</typeparam>
    public interface IProxyObjectHolder<T>
    {
        T ProxyObject { get; }
    }
}
