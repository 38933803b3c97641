/*
 * Returns fixed values for carrier wave length and refractive index. Each getter first calls
 * ThrowSensorErrors(true), so any simulated sensor error is raised before a value is returned.
 */
using TorvaDor.Driver.MockBase;
using TorvaDor.DriverCommon.Interfaces;

namespace TorvaDor.Driver.MockBase.Features
{
    public class SsiPpmCorrectionParameter : SsiPpmCorrectionParameterBase
    {
        private MockSensorBase _sensor;


        public SsiPpmCorrectionParameter(MockSensorBase sensor)
        {
            _sensor = sensor;
        }


        public override double CarrierWaveLength
        {
            get
            {
                _sensor.ThrowSensorErrors(true);
                // Same constant on every read; nothing here depends on sensor state.
                return 80.123;
            }
        }


        public override double RefractiveIndex
        {
            get
            {
                _sensor.ThrowSensorErrors(true);
                return 270.1;
            }
        }
    }
}
