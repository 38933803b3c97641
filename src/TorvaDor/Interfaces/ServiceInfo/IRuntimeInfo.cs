using System;

namespace TorvaDor.Interfaces.ServiceInfo
{
    /// <summary>
    /// How long the sensor has run.
    /// </summary>
    public interface IRuntimeInfo : IServiceInfo<TimeSpan>
    {
    }
}
