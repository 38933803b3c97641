/*
 * Declares named keys for laser service information, each binding an info interface type to a
 * display-style name.
 */
using TorvaDor.Interfaces.ServiceInfo;

namespace TorvaDor.Interfaces.TotalStation.ServiceInfo
{
    public class ServiceInfoTypeTotalStation : ServiceInfoType
    {
        /// <summary>
        /// Unlike the interface keys, these name strings contain spaces and differ from the field
        /// names.
        /// </summary>
        public static readonly ServiceInfoType<ILaserNeedsServiceInfo> LaserNeedsService = new ServiceInfoType<ILaserNeedsServiceInfo>("Laser needs service");
        public static readonly ServiceInfoType<ILaserLowPowerRuntimeInfo> LaserLowPowerRuntime = new ServiceInfoType<ILaserLowPowerRuntimeInfo>("Laser low power runtime");
        public static readonly ServiceInfoType<ILaserHighPowerRuntimeInfo> LaserHighPowerRuntime = new ServiceInfoType<ILaserHighPowerRuntimeInfo>("Laser high power runtime");

        /// <summary>
        /// Private, so no further instances or subclasses can be created outside this class.
        /// </summary>
        private ServiceInfoTypeTotalStation(string name) : base(name) { }
    }
}
