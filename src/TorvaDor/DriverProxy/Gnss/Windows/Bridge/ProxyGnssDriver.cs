using TorvaDor.Connection;
using TorvaDor.DriverProxy.Gnss.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverCommon.Core;

namespace TorvaDor.DriverProxy.Gnss.Windows.Bridge
{
    /// <summary>
    /// Class for providing access to GNSS functionality of a device.
    /// </summary>
    public abstract class ProxyGnssDriver : ProxyDriver
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="license">The license object.</param>
        /// <param name="libraryName">optional library name</param>
        protected ProxyGnssDriver(IApplicationLicense license, string libraryName)
            : base(license, libraryName)
        {}

        /// <summary>
        /// Create an ISensor object.
        /// </summary>
        /// <returns>Returns proxy sensor</returns>
        protected override ISensor CreateSensorInternal()
        {
            // Each call builds a new sensor on the same native driver proxy held by the base
            // class.
            return new ProxyGnssSensor(_driverProxy);
        }

        public virtual ITransformationFactory TransformationFactory => null;
    }
}
