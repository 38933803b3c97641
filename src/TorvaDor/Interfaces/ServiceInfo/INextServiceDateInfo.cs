using System;

namespace TorvaDor.Interfaces.ServiceInfo
{
    /// <summary>
    /// The date the sensor is due for service.
    /// </summary>
    public interface INextServiceDateInfo : IServiceInfo<DateTime>
    {
    }
}
