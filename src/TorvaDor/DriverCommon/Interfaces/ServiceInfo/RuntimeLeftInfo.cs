using System;
using TorvaDor.Interfaces.ServiceInfo;

namespace TorvaDor.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Carries the remaining runtime as a TimeSpan; its type is fixed to
    /// ServiceInfoType.RuntimeLeft so lookups by that type find it.
    /// </summary>
    public class RuntimeLeftInfo : IRuntimeLeftInfo
    {
        #region Implementation of IServiceInfo<TimeSpan>
        public TimeSpan Value { get; set; }
        #endregion

        #region Implementation of IServiceInfo
        public ServiceInfoType ServiceInfoType => ServiceInfoType.RuntimeLeft;
        #endregion
    }
}
