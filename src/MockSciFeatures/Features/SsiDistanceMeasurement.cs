using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Driver.MockTotalStation;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace MockSciFeatures.Features
{
    /// <summary>
    /// Measures the angles, or the angles and the distance, of the simulated instrument.
    /// </summary>
    public class SsiDistanceMeasurement : SsiMeasurementBase
    {
        private readonly MockSensor _sensor;

        public SsiDistanceMeasurement(MockSensor sensor)
        {
            _sensor = sensor;
        }

        public override IEnumerable<MeasurementType> ListSupportedMeasurementTypes()
        {
            yield return MeasurementType.Angles;
            yield return MeasurementType.AnglesAndDistance;
        }

        public override IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType)
        {
            return Enumerable.Empty<MeasurementParameterType>();
        }

        public override IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType)
        {
            throw new ArgumentException("Unsupported measurement parameter type.", "measurementParameterType");
        }

        public override IObservationContainer Measure(MeasurementSettings measurementSettings)
        {
            if (measurementSettings == null)
            {
                throw new ArgumentNullException("measurementSettings");
            }

            _sensor.ThrowSensorErrors();
            MeasurementState = MeasurementState.Measuring;
            try
            {
                return _sensor.Simulator.Measure(measurementSettings);
            }
            finally
            {
                MeasurementState = MeasurementState.NotMeasuring;
            }
        }

        public override void CancelMeasure()
        {
            // A simulated measurement ends at once, so there is nothing left to cancel.
            _sensor.ThrowSensorErrors(true);
        }
    }
}
