using System;
using TorvaDor.Interfaces.ServiceInfo;

namespace TorvaDor.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    /// Runtime of the laser at low power.
    /// </summary>
    public interface ILaserLowPowerRuntimeInfo : IServiceInfo<TimeSpan>
    {
    }
}
