/*
 * Declares a total-station proxy driver whose identity comes from DriverInfo via the SensorDriver
 * attribute, and which passes its license and a fixed name string to the base class.
 */
namespace TorvaDor.Driver.CarpoBased.Driver.SSeries.Windows
{
    using App.DriverInformation;
    using TorvaDor;
    using TorvaDor.DriverProxy.TotalStation.Windows.Bridge;

    /// <summary>
    /// Defines a SSI driver class.
    /// </summary>
    [SensorDriver(typeof(DriverInfo))]
    public class SSeriesDriver : ProxyTotalStationDriver
    {
        /// <summary>
        /// Being private, this constructor cannot be called with new from code outside this class.
        /// </summary>
        private SSeriesDriver(IApplicationLicense pLicense)
            : base(pLicense, "TorvaDor.Driver.CarpoBased.Driver.SSeries")
        {
        }
    }
}
