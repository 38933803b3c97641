namespace TorvaDor.Driver.MockGnss.Scenarios
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Gnss.Satellites;

    /// <summary>
    /// Satellites: the simulated constellation, streamed every fifth tick, with an elevation mask,
    /// the systems to track and single satellites switched off.
    /// </summary>
    public class SsiSatellites : SsiSatellitesBase
    {
        private readonly MockSensor sensor;

        private SatelliteMask satelliteMask = DefaultMask();

        public SsiSatellites(MockSensor sensor)
        {
            this.sensor = sensor;
            this.sensor.Simulator.NewSatelliteValues += (sender, e) => this.OnSatellitesUpdate(e.SatelliteContainer);
        }

        /// <summary>
        /// The mask the simulator starts with: 10 degrees, every system tracked.
        /// </summary>
        private static SatelliteMask DefaultMask()
        {
            return new SatelliteMask(new ISatelliteMaskParameter[]
            {
                new SatelliteMaskParameterMinElevation(0, 90) { MinElevation = 10 },
                new SatelliteMaskParameterTrackGPS { TrackGPS = true },
                new SatelliteMaskParameterTrackGlonass { TrackGlonass = true },
                new SatelliteMaskParameterTrackGalileo { TrackGalileo = true },
                new SatelliteMaskParameterTrackQZSS { TrackQZSS = true }
            });
        }

        public override IEnumerable<SatelliteMaskParameterType> ListSupportedSatelliteMaskParameterTypes()
        {
            return this.satelliteMask.Parameters.Select(p => p.Type);
        }

        public override ISatelliteMaskParameter CreateSatelliteMaskParameter(SatelliteMaskParameterType satelliteMaskParameterType)
        {
            switch (satelliteMaskParameterType)
            {
                case SatelliteMaskParameterType.MinElevation:
                    return new SatelliteMaskParameterMinElevation(0, 90);
                case SatelliteMaskParameterType.TrackGPS:
                    return new SatelliteMaskParameterTrackGPS();
                case SatelliteMaskParameterType.TrackGlonass:
                    return new SatelliteMaskParameterTrackGlonass();
                case SatelliteMaskParameterType.TrackGalileo:
                    return new SatelliteMaskParameterTrackGalileo();
                case SatelliteMaskParameterType.TrackQZSS:
                    return new SatelliteMaskParameterTrackQZSS();
                default:
                    throw new ArgumentException("Unsupported satellite mask parameter type.", "satelliteMaskParameterType");
            }
        }

        public override SatelliteMask GetSatelliteMask()
        {
            return this.satelliteMask;
        }

        /// <summary>
        /// Parameters the mask leaves out keep their current values.
        /// </summary>
        public override void SetSatelliteMask(SatelliteMask satelliteMask)
        {
            this.sensor.ThrowSensorErrors();
            var parameters = this.satelliteMask.Parameters
                .Select(current => satelliteMask.Parameters.FirstOrDefault(p => p.Type == current.Type) ?? current)
                .ToArray();
            this.sensor.Simulator.EnableSatelliteTracking(
                parameters.OfType<ISatelliteMaskParameterMinElevation>().Single().MinElevation,
                parameters.OfType<ISatelliteMaskParameterTrackGPS>().Single().TrackGPS,
                parameters.OfType<ISatelliteMaskParameterTrackGlonass>().Single().TrackGlonass,
                parameters.OfType<ISatelliteMaskParameterTrackGalileo>().Single().TrackGalileo,
                parameters.OfType<ISatelliteMaskParameterTrackQZSS>().Single().TrackQZSS);
            this.satelliteMask = new SatelliteMask(parameters);
        }

        public override void StartSatelliteStreaming()
        {
            this.sensor.ThrowSensorErrors();
            // The simulator holds the satellites back while it reads the electronic bubble.
            this.sensor.Simulator.StopElectronicBubbleReadingStrategy();
            this.CurrentStreamingState = StreamingState.Streaming;
        }

        public override void StopSatelliteStreaming()
        {
            this.sensor.ThrowSensorErrors(true);
            this.sensor.Simulator.SetElectronicBubbleReadingStrategy();
            this.CurrentStreamingState = StreamingState.NotStreaming;
        }

        public override void SetSatelliteEnabled(ISatellite satellite, bool enabled)
        {
            this.sensor.ThrowSensorErrors();
            this.sensor.Simulator.RegisterSatellite(satellite, enabled);
        }

        public override IEnumerable<SatelliteType> ListSupportedSatelliteTypes()
        {
            yield return SatelliteType.Gps;
            yield return SatelliteType.Glonass;
            yield return SatelliteType.Galileo;
            yield return SatelliteType.Qzss;
        }

        public override void ResetSatelliteTracking()
        {
            this.SetSatelliteMask(DefaultMask());
        }
    }
}
