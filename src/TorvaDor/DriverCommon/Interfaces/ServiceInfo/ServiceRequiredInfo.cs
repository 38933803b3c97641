using TorvaDor.Interfaces.ServiceInfo;

namespace TorvaDor.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Flags whether the device reports that service is due; the info type is fixed to
    /// ServiceInfoType.ServiceRequired.
    /// </summary>
    public class ServiceRequiredInfo : IServiceRequiredInfo
    {
        #region Implementation of IServiceInfo<bool>
        public bool Value { get; set; }
        #endregion

        #region Implementation of IServiceInfo
        public ServiceInfoType ServiceInfoType => ServiceInfoType.ServiceRequired;
        #endregion
    }
}
