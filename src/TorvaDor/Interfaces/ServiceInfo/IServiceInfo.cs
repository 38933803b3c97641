namespace TorvaDor.Interfaces.ServiceInfo
{
    /// <summary>
    /// A piece of service information.
    /// </summary>
    public interface IServiceInfo
    {
        ServiceInfoType ServiceInfoType { get; }
    }
}
