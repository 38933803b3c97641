using System;

namespace TorvaDor.Interfaces.ServiceInfo
{
    /// <summary>
    /// How long the sensor may run until it needs service.
    /// </summary>
    public interface IRuntimeLeftInfo : IServiceInfo<TimeSpan>
    {
    }
}
