namespace TorvaDor.Driver.MockGnss.Scenarios
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Gnss.Positioning;

    /// <summary>
    /// Positioning: the simulator sends a position on each tick, without a fix until an RTK base
    /// setup (SsiRtk) has run, RTK fixed after it.
    /// </summary>
    public class SsiPositioning : SsiPositioningBase
    {
        private readonly MockSensor sensor;

        public SsiPositioning(MockSensor sensor)
            : base(sensor)
        {
            this.sensor = sensor;
            this.sensor.Simulator.NewPositioningObservations += this.OnNewPositioningObservations;
        }

        public override IEnumerable<PositioningParameterType> ListSupportedPositioningParameterTypes()
        {
            return Enumerable.Empty<PositioningParameterType>();
        }

        public override IPositioningParameter CreatePositioningParameter(PositioningParameterType positioningParameterType)
        {
            throw new ArgumentException("Unsupported positioning parameter type.", "positioningParameterType");
        }

        public override void StartPositioning(PositioningSettings settings)
        {
            this.sensor.ThrowSensorErrors();
            this.sensor.Simulator.StartPositioning();
            this.CurrentStreamingState = StreamingState.Streaming;
        }

        public override void StopPositioning()
        {
            this.sensor.ThrowSensorErrors(true);
            this.sensor.Simulator.StopPositioning();
            this.CurrentStreamingState = StreamingState.NotStreaming;
        }
    }
}
