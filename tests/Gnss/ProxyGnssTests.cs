using System;
using System.Collections.Concurrent;
using System.Linq;
using Tests.Drivers;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Antenna;
using TorvaDor.Interfaces.Gnss.ElectronicBubble;
using TorvaDor.Interfaces.Gnss.NMEAOutput;
using TorvaDor.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Satellites;
using TorvaDor.Interfaces.OptionCode;
using Xunit;

namespace Tests.Gnss
{
    /// <summary>
    /// 008's mock GNSS driver over the GNSS proxy (027, 006) and the native libraries (here the
    /// stand-ins of stubs/CSWrapped), registered by the caller with the host.
    /// </summary>
    public class ProxyGnssTests
    {
        internal static T Next<T>(BlockingCollection<T> events)
        {
            T next;
            Assert.True(events.TryTake(out next, TimeSpan.FromSeconds(5)));
            return next;
        }

        [Fact]
        public void TheRegisteredProxyDriverConnectsAndDisconnectsTheReceiver()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                Assert.IsType<TorvaDor.DriverProxy.Gnss.Bridge.ProxyGnssSensor>(sensor);
                Assert.Equal(ConnectionState.Connected, sensor.ConnectionState);
                Assert.Contains((InterfaceType)InterfaceTypeGnss.Positioning, sensor.ListSupportedInterfaceTypes());
                sensor.Disconnect();
                Assert.Equal(ConnectionState.Disconnected, sensor.ConnectionState);
            }
        }

        [Fact]
        public void PositionsStreamFromWhereTheOptionCodePlacedTheReceiver()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var positions = new BlockingCollection<IObservation[]>();
                var positioning = sensor.GetInterface<ISsiPositioning>();
                positioning.NewPositioningObservations += (s, e) => positions.Add(e.GetObservations().GetObservations().ToArray());
                sensor.GetInterface<ISsiOptionCode>().InstallOptionCode("initpos:0.8,0.2,600;");
                positioning.StartPositioning(new PositioningSettings());

                var position = Next(positions);
                var coordinates = position.OfType<ICoordinateObservation>().Single().Coordinates;
                Assert.Equal(new[] { 0.8, 0.2, 600 }, new[] { coordinates.Latitude, coordinates.Longitude, coordinates.Height });
                Assert.Equal(SolutionType.Autonomous, position.OfType<ISolutionTypeObservation>().Single().SolutionType);
                Assert.Equal(1.5, position.OfType<IPrecisionObservation>().Single().HorizontalPrecision);
                positioning.StopPositioning();
                Assert.Throws<SsiException>(() => sensor.GetInterface<ISsiOptionCode>().InstallOptionCode("unknown"));
            }
        }

        [Fact]
        public void SatellitesStreamAboveTheMaskOfTheTrackedSystems()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var satellites = sensor.GetInterface<ISsiSatellites>();
                var elevation = (ISatelliteMaskParameterMinElevation)satellites.CreateSatelliteMaskParameter(SatelliteMaskParameterType.MinElevation);
                var glonass = (ISatelliteMaskParameterTrackGlonass)satellites.CreateSatelliteMaskParameter(SatelliteMaskParameterType.TrackGLONASS);
                elevation.MinElevation = 30;
                glonass.TrackGlonass = false;
                satellites.SetSatelliteMask(new SatelliteMask(new ISatelliteMaskParameter[] { elevation, glonass }));
                Assert.Equal(30, satellites.GetSatelliteMask().Parameters.OfType<ISatelliteMaskParameterMinElevation>().Single().MinElevation);

                var updates = new BlockingCollection<ISatellite[]>();
                satellites.SatellitesUpdate += (s, e) => updates.Add(e.SatelliteContainer.Satellites.ToArray());
                satellites.StartSatelliteStreaming();
                var update = Next(updates);
                satellites.StopSatelliteStreaming();
                Assert.NotEmpty(update);
                Assert.All(update, satellite => Assert.True(satellite.Elevation >= Math.PI / 6 && satellite.SatelliteType != SatelliteType.Glonass));
                Assert.Contains(update, satellite => satellite.SatelliteType == SatelliteType.Galileo);
            }
        }
    
        [Fact]
        public void TheAntennaHeightMovesThePositionToTheMark()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var antenna = sensor.GetInterface<ISsiAntenna>();
                var internalAntenna = antenna.GetAntenna(AntennaType.Internal);
                internalAntenna.HeightConfiguration = new AntennaHeightConfiguration(1.8, MeasurementMethod.VerticalSquareBottom);
                antenna.SetAntenna(internalAntenna);
                var used = antenna.GetAntenna(AntennaType.Internal);
                Assert.Equal(1.8655, used.TrueAntennaHeight, 9);
                Assert.Equal(MeasurementMethod.VerticalSquareBottom, used.HeightConfiguration.MeasurementMethod);

                var positions = new BlockingCollection<IObservation[]>();
                var positioning = sensor.GetInterface<ISsiPositioning>();
                positioning.NewPositioningObservations += (s, e) => positions.Add(e.GetObservations().GetObservations().ToArray());
                positioning.StartPositioning(new PositioningSettings());
                var height = Next(positions).OfType<ICoordinateObservation>().Single().Coordinates.Height;
                positioning.StopPositioning();
                Assert.Equal(520 - 1.8655, height, 9);
            }
        }

        [Fact]
        public void TheBubbleTellsItsTiltAndWhenItsCalibrationIsTooOld()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var bubble = sensor.GetInterface<ISsiElectronicBubble>();
                Assert.Equal(MotionSensorState.Ok, bubble.ElectronicBubbleState);
                Assert.Equal(0.0021, bubble.GetTiltValues().X);
                var states = new BlockingCollection<MotionSensorState>();
                bubble.ElectronicBubbleStateChanged += (s, e) => states.Add(e.State);
                bubble.SetCalibrationAgeLimit(5);
                Assert.Equal(MotionSensorState.MSS_CalibrationExpired, Next(states));
                Assert.Equal(5, bubble.GetCalibrationAgeInformation().CalibrationAgeLimit);

                // A tilted measurement reports the tip of the 2 m pole, compensated with the bubble's tilt.
                var antenna = sensor.GetInterface<ISsiAntenna>();
                var internalAntenna = antenna.GetAntenna(AntennaType.Internal);
                internalAntenna.HeightConfiguration = new AntennaHeightConfiguration(2, MeasurementMethod.AntennaApc);
                antenna.SetAntenna(internalAntenna);
                var positions = new BlockingCollection<IObservation[]>();
                var tilted = sensor.GetInterface<ISsiTiltedMeasurementBeta>();
                tilted.NewPositioningObservations += (s, e) => positions.Add(e.GetObservations().GetObservations().ToArray());
                tilted.StartPositioning();
                var tip = Next(positions).OfType<ICoordinateObservation>().Single().Coordinates;
                tilted.StopPositioning();
                Assert.Equal(520 - 2 * Math.Cos(0.0021) * Math.Cos(-0.0013), tip.Height, 9);
                Assert.True(tip.Latitude > 0.8377580409572781);
            }
        }
    
        [Fact]
        public void TheBubbleStreamsItsTilt()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var bubble = sensor.GetInterface<ISsiElectronicBubble>();
                var tilts = new BlockingCollection<TiltValues>();
                bubble.TiltValuesChanged += (s, e) => tilts.Add(e.TiltValues);
                bubble.StartStreamingTiltValues(PositionRate.OneHz);
                Assert.Equal(TorvaDor.Interfaces.StreamingState.Streaming, bubble.StreamingState);
                Assert.Equal(-0.0013, Next(tilts).Y);
                bubble.StopStreamingTiltValues();
                Assert.Equal(TorvaDor.Interfaces.StreamingState.Stopped, bubble.StreamingState);
            }
        }

        [Fact]
        public void TheConfiguredNmeaSentencesAreOutput()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var nmea = sensor.GetInterface<ISsiNmeaOutputBeta>();
                var settings = nmea.CreateNmeaOutputSettings(NmeaDevicePort.Bluetooth);
                settings.GGAOutputRate = OutputRate.OneHz;
                settings.GLLOutputRate = OutputRate.TwoSeconds;
                settings.GNSOutputRate = OutputRate.TenSeconds;
                settings.GSAOutputRate = OutputRate.FiveSeconds;
                var outputs = new BlockingCollection<NmeaOutputEventArgs>();
                nmea.NmeaOutputEvent += (s, e) => outputs.Add(e);
                nmea.ConfigureNmeaOutput(settings);
                var readBack = nmea.CreateNmeaOutputSettings(NmeaDevicePort.Bluetooth);
                Assert.Equal(OutputRate.OneHz, readBack.GGAOutputRate);
                Assert.Equal(OutputRate.TwoSeconds, readBack.GLLOutputRate);
                Assert.Equal(OutputRate.TenSeconds, readBack.GNSOutputRate);
                Assert.Equal(OutputRate.FiveSeconds, readBack.GSAOutputRate);
                Next(outputs);
                settings.GGAOutputRate = settings.GLLOutputRate = settings.GNSOutputRate = settings.GSAOutputRate = OutputRate.Off;
                nmea.ConfigureNmeaOutput(settings);
            }
        }
    }
}
