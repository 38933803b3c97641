using System;
using System.Linq;
using TorvaDor;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.StatusLight;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;
using Xunit;

namespace Tests.Drivers
{
    public class MockTotalStationTests
    {
        [Fact]
        public void MeasuresAnglesAndADistanceWithNoise()
        {
            using (var sensor = Host.Connect("BrimetoMockTS"))
            {
                var measurement = sensor.GetInterface<ISsiMeasurement>();
                var settings = new MeasurementSettings(MeasurementType.AnglesAndDistance);
                var first = measurement.Measure(settings);
                var second = measurement.Measure(settings);

                // The simulator stands 7.5 to 12.5 m from its target, with up to 0.5 mm of noise.
                var d1 = first.GetObservation<IDistanceObservation>().SlopeDistance;
                var d2 = second.GetObservation<IDistanceObservation>().SlopeDistance;
                Assert.InRange(d1, 7.4995, 12.5005);
                Assert.NotEqual(d1, d2);
                Assert.InRange(Math.Abs(d1 - d2), 0, 0.001);

                // It starts pointing within 2.5 degrees of the horizon.
                var angles = first.GetObservation<IAngleObservation>().Angles;
                Assert.InRange(angles.VerticalAngle, 87.5 * Math.PI / 180, 92.5 * Math.PI / 180);
                Assert.False(measurement.Measure(new MeasurementSettings(MeasurementType.Angles)).HasObservation<IDistanceObservation>());
            }
        }

        [Fact]
        public void TurnsToAnAngleAndReadsItBack()
        {
            using (var sensor = Host.Connect("BrimetoMockTS"))
            {
                var servo = sensor.GetInterface<ISsiServo>();
                var parameter = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
                parameter.Angles = new SphericalAngles(1.0, 1.5);
                servo.TurnTo(parameter);

                var angles = sensor.GetInterface<ISsiIdleAngles>().GetIdleAngles();
                Assert.Equal(1.0, angles.HorizontalAngle, 4);
                Assert.Equal(1.5, angles.VerticalAngle, 4);
            }
        }

        [Fact]
        public void SetsTheStatusLightAndReadsItBack()
        {
            using (var sensor = Host.Connect("BrimetoMockTS"))
            {
                var statusLight = sensor.GetInterface<ISsiStatusLight>();
                var light = statusLight.CreateStatusLightConfiguration(StatusLightType.Bluetooth);
                light.LightState = StatusLightState.Pulsating;
                light.Brightness = 40;
                statusLight.SetStatusLightConfiguration(new[] { light });

                var read = statusLight.GetStatusLightConfiguration().Single();
                Assert.Equal(StatusLightType.Bluetooth, read.LightType);
                Assert.Equal(StatusLightState.Pulsating, read.LightState);
                Assert.Equal(40, read.Brightness);
            }
        }
    }
}
