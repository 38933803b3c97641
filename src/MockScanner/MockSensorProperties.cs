/*
 * Returns fixed sensor properties for a mock sensor. It checks the sensor's error state before
 * yielding any value, so a configured error surfaces to whoever enumerates them.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon.Interfaces.SensorProperties;
using TorvaDor.Interfaces.SensorProperties;

namespace MockScanner
{
    [Obsolete]
    class MockSensorProperties : SsiSensorPropertiesBase
    {
        readonly MockSensor _sensor;

        public MockSensorProperties( MockSensor sensor )
        {
            _sensor = sensor;
        }

        protected override IEnumerable<ISensorProperty> Properties
        {
            get
            {
                // Because this getter is an iterator, the error check runs only when enumeration
                // begins, not when the property is read, and it runs again on each new
                // enumeration.
                _sensor.ThrowSensorErrors();
                yield return new SensorFirmwareProperty() {Value = "42"};
                yield return new SensorModelProperty() {Value = "002"};
                yield return new SensorNameProperty() {Value = "MockScanner"};
                yield return new SensorSerialNumberProperty() {Value = "14432"};
            }
        }
    }
}
