using System.Linq;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The S-Series total station through its proxy driver and the native libraries (here the
    /// stand-ins of stubs/CSWrapped), connected over TCP/IP as a program connects it.
    /// </summary>
    public class SSeriesTests
    {
        [Fact]
        public void ConnectsTurnsAndMeasuresThroughTheNativeDriver()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                Assert.Equal(ConnectionState.Connected, sensor.ConnectionState);
                var servo = sensor.GetInterface<ISsiServo>();
                var parameter = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
                parameter.Angles = new SphericalAngles(1.0, 1.4);
                servo.TurnTo(parameter);
                var idle = sensor.GetInterface<ISsiIdleAngles>().GetIdleAngles();
                Assert.Equal(1.0, idle.HorizontalAngle, 12);
                Assert.Equal(1.4, idle.VerticalAngle, 12);

                var measurement = sensor.GetInterface<ISsiMeasurement>();
                var observations = measurement.Measure(new MeasurementSettings(MeasurementType.AnglesAndDistance));
                Assert.Equal(1.0, observations.GetObservation<IAngleObservation>().Angles.HorizontalAngle, 12);
                Assert.Equal(10.0, observations.GetObservation<IDistanceObservation>().SlopeDistance, 12);
                Assert.False(measurement.Measure(new MeasurementSettings(MeasurementType.Angles)).HasObservation<IDistanceObservation>());

                sensor.Disconnect();
                Assert.Equal(ConnectionState.Disconnected, sensor.ConnectionState);
            }
        }

        [Fact]
        public void ANewVerticalAngleParameterHoldsTheTelescopesVerticalAngle()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                var servo = sensor.GetInterface<ISsiServo>();
                var parameter = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
                parameter.Angles = new SphericalAngles(1.0, 1.4);
                servo.TurnTo(parameter);
                var vertical = (ITurnToParameterVerticalAngle)servo.CreateTurnToParameter(TurnToParameterType.VerticalAngle);
                Assert.Equal(1.4, vertical.VerticalAngle, 12);
            }
        }

        [Fact]
        public void WithoutTheModelInItsLicenceTheInstrumentOffersNoFeatures()
        {
            using (var sensor = Host.ConnectSSeries(Host.GnssOnly))
            {
                Assert.Equal(ConnectionState.Connected, sensor.ConnectionState);
                Assert.Empty(sensor.ListSupportedInterfaceTypes());
                Assert.Null(sensor.GetInterface<ISsiIdleAngles>());
            }
        }
    }
}
