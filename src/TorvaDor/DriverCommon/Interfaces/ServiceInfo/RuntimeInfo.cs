using System;
using TorvaDor.Interfaces.ServiceInfo;

namespace TorvaDor.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Carries the total runtime reported by a device; the info type is fixed, so lookups by
    /// ServiceInfoType.Runtime find this class.
    /// </summary>
    public class RuntimeInfo : IRuntimeInfo
    {
        #region Implementation of IServiceInfo<TimeSpan>
        public TimeSpan Value { get; set; }
        #endregion

        #region Implementation of IServiceInfo
        public ServiceInfoType ServiceInfoType => ServiceInfoType.Runtime;
        #endregion
    }
}
