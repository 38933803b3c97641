using System;
using TorvaDor.Interfaces.ServiceInfo;

namespace TorvaDor.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    /// Runtime of the laser at high power.
    /// </summary>
    public interface ILaserHighPowerRuntimeInfo : IServiceInfo<TimeSpan>
    {
    }
}
