/*
 * Returns a random pressure reading around 1000, after first running the sensor's
 * ThrowSensorErrors(true) check.
 */
using System;
using TorvaDor.Driver.MockBase;
using TorvaDor.DriverCommon.Interfaces;

namespace TorvaDor.Driver.MockBase.Features
{
    public class SsiPressure : SsiPressureBase
    {
        private readonly MockSensorBase _sensor;


        public SsiPressure(MockSensorBase sensor)
        {
            _sensor = sensor;
        }


        public override double GetPressure()
        {
            _sensor.ThrowSensorErrors(true);
            // NextDouble is in [0, 1), so results fall in [950, 1050); for example, 0.25 gives
            // -0.25*100+1000 = 975.
            return (new Random().NextDouble() - 0.5)*100 + 1000;
        }
    }
}
