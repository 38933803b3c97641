using TorvaDor.DriverCommon.Interfaces;

namespace Messages
{
    class TemperatureDriver : SsiTemperatureBase
    {
        private readonly VisionDriver _ssiTotalStationBase;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemperatureDriver"/> class. 
        /// </summary>
        /// <param name="ssiTotalStationBase">
        /// Driver instance.
        /// </param>
        public TemperatureDriver(VisionDriver ssiTotalStationBase)
        {
            _ssiTotalStationBase = ssiTotalStationBase;
        }

        /// <summary>
        /// Gets the temperature in degree celsius.
        /// </summary>
        /// <returns>
        /// Temperature value.
        /// </returns>
        public override double GetTemperature()
        {
            // Temperature reads only require a connection and do not enter the busy state used by
            // the other drivers, so they can run alongside an operation.
            _ssiTotalStationBase.EnsureConnected();

            return _ssiTotalStationBase.Device.GetTemperature();
        }
    }
}
