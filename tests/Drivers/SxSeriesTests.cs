using System.Collections.Generic;
using Messages;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.Interfaces.Power;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.Tilt;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The SX-Series driver through the host, on the stand-in instrument (stubs/SxInstrument) over
    /// the XnpClient stand-in.
    /// </summary>
    [Collection("SX-Series")] // one at a time: the driver registers its message types on its first connect, unlocked
    public class SxSeriesTests
    {
        internal static ISensor Create()
        {
            return Host.Driver(Host.Manager(Host.Unrestricted), "BrimetoSXSeries").CreateSensor();
        }

        internal static void Connect(ISensor sensor, SxInstrument instrument, string pin = null)
        {
            var ip = (IConnectionParameterIPSettings)sensor.CreateConnectionParameter(ConnectionParameterType.IPSettings);
            ip.Host = "127.0.0.1";
            ip.Port = instrument.Port;
            var parameters = new List<IConnectionParameter> { ip };
            if (pin != null)
            {
                var parameter = (IConnectionParameterPin)sensor.CreateConnectionParameter(ConnectionParameterType.PIN);
                parameter.Pin = pin;
                parameters.Add(parameter);
            }
            sensor.EndConnect(sensor.BeginConnect(new ConnectionSettings(ConnectionType.Ethernet, parameters.ToArray()), null));
        }

        // Disconnect() asks for GoToCharge, which the driver doesn't list (Stop, Shutdown, Reboot).
        internal static void Disconnect(ISensor sensor)
        {
            ((TorvaDor.DriverCommon.SensorBase)sensor).Disconnect(DisconnectMode.Stop);
        }

        [Fact]
        public void ConnectsToTheInstrumentAndDisconnects()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = Create())
            {
                Connect(sensor, instrument);
                Assert.Equal(ConnectionState.Connected, sensor.ConnectionState);
                Disconnect(sensor);
                Assert.Equal(ConnectionState.Disconnected, sensor.ConnectionState);
            }
        }
    
        [Fact]
        public void TurnsReadsIdleAnglesMeasuresTiltAndPower()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = Create())
            {
                Connect(sensor, instrument);
                var servo = sensor.GetInterface<ISsiServo>();
                var parameter = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
                parameter.Angles = new SphericalAngles(0.5, 1.55);
                servo.TurnTo(parameter);
                var idle = sensor.GetInterface<ISsiIdleAngles>().GetIdleAngles();
                Assert.Equal(0.5, idle.HorizontalAngle, 12);
                Assert.Equal(1.55, idle.VerticalAngle, 12);

                var observations = sensor.GetInterface<ISsiMeasurement>().Measure(new MeasurementSettings(MeasurementType.Direct));
                Assert.Equal(0.5, observations.GetObservation<IAngleObservation>().Angles.HorizontalAngle, 12);

                var tilt = sensor.GetInterface<ISsiTilt>().GetTilt();
                Assert.Equal(TiltState.TS_Ok, tilt.State);
                Assert.Equal(0.0001, tilt.Trunnion, 12);

                var battery = Assert.IsAssignableFrom<IInternalBattery>(sensor.GetInterface<ISsiPower>().CurrentPowerSource);
                Assert.Equal(80, battery.Level);
                Disconnect(sensor);
            }
        }
    }
}
