/*
 * Supplies fixed model, serial number, firmware and name values for the mock sensor as a lazily
 * built sequence, checking the sensor for errors before yielding any value.
 */
using System.Collections.Generic;
using TorvaDor.DriverCommon.Interfaces.SensorProperties;
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.Driver.MockBase.Features
{
    /// <summary>
    /// This class implements the SsiSensorPropertiesBase.
    /// It is used to get the driver simulator properties.
    /// </summary>
    public class SsiSensorProperties : SsiSensorPropertiesBase
    {
        private readonly MockSensorBase _sensor;

        public SsiSensorProperties(MockSensorBase sensor)
        {
            _sensor = sensor;
        }

        protected override IEnumerable<ISensorProperty> Properties
        {
            get
            {
                // Because this getter is an iterator, this check runs only when enumeration
                // starts, not when the property is read, so sensor errors surface at the caller's
                // first iteration.
                _sensor.ThrowSensorErrors(true);
                yield return new SensorModelProperty { Value = "001" };
                yield return new SensorSerialNumberProperty { Value = "0815" };
                yield return new SensorFirmwareProperty { Value = "4711" };
                yield return new SensorNameProperty { Value = "Mock" };
            }
        }
    }
}
