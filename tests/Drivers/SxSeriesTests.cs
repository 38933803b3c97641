using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Messages;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Authentication;
using TorvaDor.Interfaces.Corrections;
using TorvaDor.Interfaces.InstrumentAccuracies;
using TorvaDor.Interfaces.Joystick;
using TorvaDor.Interfaces.Power;
using TorvaDor.Interfaces.SensorProperties;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.ServiceInfo;
using TorvaDor.Interfaces.StatusLight;
using TorvaDor.Interfaces.Tilt;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Corrections;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.RadioConfigurationTS;
using TorvaDor.Interfaces.TotalStation.Search;
using TorvaDor.Interfaces.TotalStation.Targets;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The SX-Series driver through the host, on the stand-in instrument (stubs/SxInstrument) over
    /// the XnpClient stand-in.
    /// </summary>
    [Collection("SxSeries")]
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

        [Fact]
        public void ConnectsToTheInstrumentAndDisconnects()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = Create())
            {
                Connect(sensor, instrument);
                Assert.Equal(ConnectionState.Connected, sensor.ConnectionState);
                var properties = sensor.GetInterface<ISsiSensorProperties>();
                Assert.Equal("SX12", properties.GetProperty<ISensorModelProperty>().Value);
                Assert.Equal("1234567", properties.GetProperty<ISensorSerialNumberProperty>().Value);
                var accuracy = (IInstrumentAccuracyTotalStation)sensor.GetInterface<ISsiInstrumentAccuracies>().GetAccuracy();
                Assert.Equal(0.001, accuracy.EDMAccuracyAdditionConstant, 12);
                var service = sensor.GetInterface<ISsiServiceInfo>().GetInfo<INextServiceDateInfo>();
                Assert.InRange(service.Value, DateTime.Now.AddDays(170), DateTime.Now.AddDays(190));
                sensor.Disconnect();
                Assert.Equal(ConnectionState.Disconnected, sensor.ConnectionState);
                Assert.Throws<NotConnectedException>(() => sensor.GetInterface<ISsiMeasurement>());
            }
        }

        [Fact]
        public void TurnsMeasuresAndSetsTheTargetReadsTiltPowerAndPressureSetsTheRadio()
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
                Assert.Equal(25.0, observations.GetObservation<IDistanceObservation>().SlopeDistance, 9);

                var tilt = sensor.GetInterface<ISsiTilt>().GetTilt();
                Assert.Equal(TiltState.TS_Ok, tilt.State);
                Assert.Equal(0.0001, tilt.Trunnion, 12);

                var tiltOffset = sensor.GetInterface<ISsiCorrectionValues>().GetError<ITiltOffset>();
                Assert.Equal(0.00002, tiltOffset.Trunnion, 12);
                Assert.Equal(-0.00001, tiltOffset.Sighting, 12);

                var adjustment = sensor.GetInterface<ISsiHorizontalAngleAdjustment>();
                adjustment.SetHorizontalAngleOffset(0.25);
                Assert.Equal(0.25, adjustment.GetHorizontalAngleOffset(), 12);

                var targets = sensor.GetInterface<ISsiTargets>();
                Assert.Equal(LaserPointerOperationMode.None, ((ILaserPointerAdvancedTarget)targets.GetTarget()).OperationMode);
                var reflex = (IDirectReflexTarget)targets.CreateTarget(TargetType.DirectReflex);
                reflex.UseLaserPointer = true;
                targets.SetTarget(reflex);
                Assert.True(((IDirectReflexTarget)targets.GetTarget()).UseLaserPointer);

                var battery = Assert.IsAssignableFrom<IInternalBattery>(sensor.GetInterface<ISsiPower>().CurrentPowerSource);
                Assert.Equal(80, battery.Level);
                Assert.Equal(1013.2, sensor.GetInterface<ISsiPressure>().GetPressure(), 9);

                var radio = sensor.GetInterface<ISsiRadioConfigurationTS>();
                var configuration = radio.GetRadioConfiguration();
                configuration.Channel = 7;
                radio.SetRadioConfiguration(configuration);
                Assert.Equal(7, radio.GetRadioConfiguration().Channel);
                // The instrument starts with its primary radio: the startup mode Connect.
                Assert.Equal(TorvaDor.Interfaces.StartupConfiguration.StartupMode.Connect, sensor.GetInterface<TorvaDor.Interfaces.StartupConfiguration.ISsiStartupConfiguration>().GetStartupMode());
                sensor.Disconnect();
            }
        }

        [Fact]
        public void SearchesThePrismTargetAndMeasuresThePrismAndTheGround()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = Create())
            {
                Connect(sensor, instrument);
                var prism = (IPrismAdvancedTarget)sensor.GetInterface<ISsiTargets>().CreateTarget(TargetType.PrismAdvanced);
                prism.WorkingMode = WorkingMode.TopEdge;
                sensor.GetInterface<ISsiTargets>().SetTarget(prism);
                // The driver reads the instrument's target when it connects.
                sensor.Disconnect();
                Connect(sensor, instrument);
                var targets = sensor.GetInterface<ISsiTargets>();
                Assert.Equal(WorkingMode.TopEdge, ((IPrismAdvancedTarget)targets.GetTarget()).WorkingMode);
                var search = sensor.GetInterface<ISsiSearch>();
                Assert.False(search.IsTargetSupported(prism));
                prism.WorkingMode = WorkingMode.Standard;
                targets.SetTarget(prism);

                var servo = sensor.GetInterface<ISsiServo>();
                var turn = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
                turn.Angles = new SphericalAngles(0.52, 1.53);
                servo.TurnTo(turn);
                var window = (ISearchParameterRelativeAngles)search.CreateParameter(SearchParameterType.RelativeAngles);
                window.HorizontalAngle = window.VerticalAngle = 0.1;
                search.Search(window);
                var measurement = sensor.GetInterface<ISsiMeasurement>();
                Assert.Equal(25.0, measurement.Measure(new MeasurementSettings(MeasurementType.AnglesAndDistance)).GetObservation<IDistanceObservation>().SlopeDistance, 9);
                var tracking = sensor.GetInterface<ISsiTracking>();
                var tracked = new System.Collections.Concurrent.BlockingCollection<IObservationContainer>();
                tracking.NewTrackingObservations += (s, e) => tracked.Add(e.GetMeasurement());
                tracking.StartTracking(TrackingMode.Distance);
                Assert.True(tracked.TryTake(out var observed, 2000));
                tracking.StopTracking();
                Assert.Equal(25.0, observed.GetObservation<IDistanceObservation>().SlopeDistance, 9);
                turn.Angles = new SphericalAngles(1.0, 1.53);
                servo.TurnTo(turn);
                Assert.Equal(10.0, measurement.Measure(new MeasurementSettings(MeasurementType.AnglesAndDistance)).GetObservation<IDistanceObservation>().SlopeDistance, 9);
                Assert.False(measurement.Measure(new MeasurementSettings(MeasurementType.Angles)).HasObservation<IDistanceObservation>());
            }
        }

        [Fact]
        public void ChangesFaceTurnsWithTheJoystickAndSetsTheLight()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = Create())
            {
                Connect(sensor, instrument);
                var idle = sensor.GetInterface<ISsiIdleAngles>();
                var face = sensor.GetInterface<ISsiFace>();
                Assert.Equal(InstrumentFace.Face1, face.GetFace());
                face.ChangeFace();
                // The driver reads the face from the angles its event queue has applied.
                Thread.Sleep(300);
                Assert.Equal(InstrumentFace.Face2, face.GetFace());
                Assert.Equal(Math.PI, idle.GetIdleAngles().HorizontalAngle, 9);
                face.ChangeFace();

                var joystick = sensor.GetInterface<ISsiJoystick>();
                var turn = (IJoystickTurnVariableDirection)joystick.CreateTurn(JoystickTurnType.VariableDirection);
                turn.HorizontalSpeed = 0.5;
                var watch = System.Diagnostics.Stopwatch.StartNew();
                joystick.StartJoystick(turn);
                Thread.Sleep(400);
                joystick.StopJoystick();
                Assert.Equal(TurningState.Stopped, joystick.TurningState);
                Assert.InRange(idle.GetIdleAngles().HorizontalAngle, 0.5 * 0.4, 0.5 * watch.Elapsed.TotalSeconds);

                var lights = sensor.GetInterface<ISsiStatusLight>();
                var laser = lights.CreateStatusLightConfiguration(StatusLightType.Laser);
                foreach (var state in new[] { StatusLightState.On, StatusLightState.Blink, StatusLightState.Off })
                {
                    laser.LightState = state;
                    lights.SetStatusLightConfiguration(new[] { laser });
                    Assert.Equal(state, lights.GetStatusLightConfiguration().Single().LightState);
                }

                sensor.Disconnect();
            }
        }

        [Fact]
        public void APinLockedInstrumentRefusesAWrongPinAndTakesItsOwn()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = Create())
            {
                instrument.Pin = "4711";
                Assert.Throws<AuthorizationException>(() => Connect(sensor, instrument, "1234"));
                Assert.Equal(ConnectionState.Disconnected, sensor.ConnectionState);
                Connect(sensor, instrument, "4711");
                Assert.Equal(ConnectionState.Connected, sensor.ConnectionState);
                var authentication = sensor.GetInterface<ISsiAuthentication>();
                authentication.SetAuthenticationPin("0815");
                Assert.Equal("0815", authentication.GetAuthenticationPin());
                sensor.Disconnect();
                Assert.Throws<AuthorizationException>(() => Connect(sensor, instrument, "4711"));
            }
        }

        [Fact]
        public void ReconnectsWhenTheLinkComesBack()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = Create())
            {
                Connect(sensor, instrument);
                var states = new System.Collections.Concurrent.ConcurrentQueue<ConnectionState>();
                sensor.ConnectionStateChanged += (s, e) => states.Enqueue(sensor.ConnectionState);
                var idle = sensor.GetInterface<ISsiIdleAngles>();
                instrument.DropLinks();
                for (int i = 0; i < 100 && !(states.Contains(ConnectionState.Standby) && sensor.ConnectionState == ConnectionState.Connected); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.Contains(ConnectionState.Standby, states);
                Assert.Equal(ConnectionState.Connected, sensor.ConnectionState);
                Assert.Equal(Math.PI / 2, idle.GetIdleAngles().VerticalAngle, 12);
                sensor.Disconnect();
            }
        }

        [Fact]
        public void AfterAShutdownAndAReconnectEachTrackedObservationIsReportedOnce()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = Create())
            {
                Connect(sensor, instrument);
                ((TorvaDor.DriverCommon.SensorBase)sensor).Disconnect(DisconnectMode.Shutdown);
                Connect(sensor, instrument);
                var tracking = sensor.GetInterface<ISsiTracking>();
                var ticks = new System.Collections.Concurrent.ConcurrentQueue<long>();
                tracking.NewTrackingObservations += (s, e) => ticks.Enqueue(e.GetMeasurement().GetObservation<ITimeObservation>().TickCount);
                tracking.StartTracking(TrackingMode.Distance);
                Thread.Sleep(1000);
                tracking.StopTracking();
                Assert.NotEmpty(ticks);
                Assert.Equal(ticks.Distinct().Count(), ticks.Count);
                sensor.Disconnect();
            }
        }

        [Fact]
        public void AnApplicationTheLicenceTableDoesNotEntitleGetsOnlyTheBaseFeatures()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = Host.Driver(Host.Manager(Host.GnssOnly), "BrimetoSXSeries").CreateSensor())
            {
                Connect(sensor, instrument);
                Assert.Equal(6, sensor.ListSupportedInterfaceTypes().Count());
                Assert.Null(sensor.GetInterface<ISsiMeasurement>());
                sensor.Disconnect();
            }
        }

        /// <summary>
        /// Each value kind of the codec's type table reads back what it writes, under its type code;
        /// strings and blobs carry a 4-byte length, lists a 4-byte count, varints 7 bits a byte.
        /// </summary>
        [Fact]
        public void TheCodecReadsBackEachValueKindItWrites()
        {
            var library = typeof(SxInstrument).Assembly;
            // Each kind's sample and its encoded length.
            var samples = new Dictionary<string, Tuple<object, int>>
            {
                { "TU8", Tuple.Create<object, int>((byte)200, 1) }, { "TU16", Tuple.Create<object, int>((ushort)65000, 2) },
                { "TU32", Tuple.Create<object, int>(4000000000u, 4) }, { "TU64", Tuple.Create<object, int>(ulong.MaxValue, 8) },
                { "TS8", Tuple.Create<object, int>((sbyte)-100, 1) }, { "TS16", Tuple.Create<object, int>((short)-30000, 2) },
                { "TS32", Tuple.Create<object, int>(-2000000000, 4) }, { "TS64", Tuple.Create<object, int>(long.MinValue, 8) },
                { "TD32", Tuple.Create<object, int>(1.5f, 4) }, { "TD64", Tuple.Create<object, int>(-2.25e-7, 8) },
                { "TBool", Tuple.Create<object, int>(true, 1) }, { "TBlob", Tuple.Create<object, int>(new byte[] { 1, 0, 255 }, 4 + 3) },
                { "TStringA", Tuple.Create<object, int>("SX12", 4 + 4) }, { "TStringW", Tuple.Create<object, int>("\u00c4\u00b0", 4 + 4) },
            };
            var mappings = (Array)library.GetType("Messages.TypeCodes").GetField("Mappings").GetValue(null);
            Assert.Equal(samples.Count, mappings.Length);
            foreach (var mapping in mappings)
            {
                var name = (string)mapping.GetType().GetField("Name").GetValue(mapping);
                var wrapper = (Type)mapping.GetType().GetField("WrapperType").GetValue(mapping);
                var value = Activator.CreateInstance(wrapper, samples[name].Item1);
                Assert.Equal(mapping.GetType().GetField("Code").GetValue(mapping), wrapper.GetProperty("TypeId").GetValue(value));
                var copy = RoundTrip(value, out int length);
                Assert.Equal(value, copy);
                Assert.Equal(samples[name].Item2, length);
            }

            var list = Activator.CreateInstance(library.GetType("Messages.ItemList`1").MakeGenericType(library.GetType("Messages.UInt16Value")));
            list.GetType().GetMethod("Add").Invoke(list, new[] { Activator.CreateInstance(library.GetType("Messages.UInt16Value"), (ushort)7) });
            Assert.Equal(list, RoundTrip(list, out int listLength));
            Assert.Equal(4 + 2, listLength);

            var codes = library.GetType("Messages.TypeCodes");
            var stream = new MemoryStream();
            codes.GetMethod("WriteVarint").Invoke(null, new object[] { 300, new BinaryWriter(stream) });
            Assert.Equal(new byte[] { 0xAC, 0x02 }, stream.ToArray());
            stream.Position = 0;
            Assert.Equal(300, codes.GetMethod("ReadVarint").Invoke(null, new object[] { new BinaryReader(stream) }));
        }

        private static object RoundTrip(object value, out int length)
        {
            var stream = new MemoryStream();
            value.GetType().GetMethod("Write", new[] { typeof(BinaryWriter) }).Invoke(value, new object[] { new BinaryWriter(stream) });
            length = (int)stream.Length;
            stream.Position = 0;
            var copy = Activator.CreateInstance(value.GetType());
            value.GetType().GetMethod("Read", new[] { typeof(BinaryReader), typeof(int) }).Invoke(copy, new object[] { new BinaryReader(stream), 1 });
            Assert.Equal(length, stream.Position);
            return copy;
        }
    }
}
