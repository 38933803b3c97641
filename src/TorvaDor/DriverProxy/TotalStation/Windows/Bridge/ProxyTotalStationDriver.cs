using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.TotalStation;
using System;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Windows.Bridge
{
    /// <summary>
    /// Base class for proxy implementation of a Total Station driver.
    /// </summary>
    /// <seealso cref="ProxyDriver" />
    /// <seealso cref="ITotalStation" />
    public abstract class ProxyTotalStationDriver : ProxyDriver
    {
        /// <summary>
        /// The license and library name are passed unchanged to the base driver.
        /// </summary>
        protected ProxyTotalStationDriver(IApplicationLicense license, String libraryName)
            : base(license, libraryName)
        {
        }

        /// <summary>
        /// Each call hands the base class's native driver proxy to a new total station sensor
        /// wrapper.
        /// </summary>
        protected override ISensor CreateSensorInternal()
        {
            return new ProxyTotalStation(this._driverProxy);
        }
    }
}
