namespace TorvaDor.Interfaces.ServiceInfo
{
    /// <summary>
    /// Whether the sensor needs service.
    /// </summary>
    public interface IServiceRequiredInfo : IServiceInfo<bool>
    {
    }
}
