using TorvaDor.Interfaces.ServiceInfo;

namespace TorvaDor.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    /// Whether the laser needs service.
    /// </summary>
    public interface ILaserNeedsServiceInfo : IServiceInfo<bool>
    {
    }
}
