namespace TorvaDor.Interfaces.ServiceInfo
{
    /// <summary>
    /// A piece of service information with its value.
    /// </summary>
    public interface IServiceInfo<TValue> : IServiceInfo
    {
        TValue Value { get; }
    }
}
