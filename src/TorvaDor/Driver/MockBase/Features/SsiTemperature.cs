using System;
using TorvaDor.DriverCommon.Interfaces;

namespace TorvaDor.Driver.MockBase.Features
{
    /// <summary>
    /// This class implements SsiTemperatureBase.
    /// It is used for getting the temperature and should be customized for the given instrument type.
    /// The sensor specific context can be accessed through the sensor.
    /// </summary>
    public class SsiTemperature : SsiTemperatureBase
    {
        private readonly MockSensorBase _sensor;

        public SsiTemperature(MockSensorBase sensor)
        {
            _sensor = sensor;
        }

        /// <summary>
        /// Retrieves the temperature of the sensor for use in PPM correction calculations, if supported.
        /// </summary>
        /// <returns>The temperature in degree Celsius.</returns>
        public override double GetTemperature()
        {
            _sensor.ThrowSensorErrors(true);
            // NextDouble is in [0, 1), so the result is in [19, 21); for example 0.75 gives (0.25
            // * 2) + 20 = 20.5.
            return (new Random().NextDouble() - 0.5) * 2 + 20;
        }
    }
}
