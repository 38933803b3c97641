using System.Collections.Generic;
using System.Linq;
using TorvaDor.Driver.MockTotalStation;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace MockSciFeatures.Features
{
    /// <summary>
    /// Tracks with the simulator, which sends angle and distance observations on each tick while
    /// tracking.
    /// </summary>
    public class SsiTracking : SsiTrackingBase
    {
        private readonly MockSensor _sensor;

        public SsiTracking(MockSensor sensor)
        {
            _sensor = sensor;
            _sensor.Simulator.TrackingObservations += (sender, e) => OnNewTrackingObservations(e);
        }

        public override IEnumerable<TrackingMode> ListSupportedTrackingModes()
        {
            yield return TrackingMode.Normal;
        }

        /// <summary>
        /// The simulator follows any target.
        /// </summary>
        public override bool IsTargetSupported(ITarget target)
        {
            return true;
        }

        public override bool IsTargetSupported(ITarget target, TrackingMode speed)
        {
            return ListSupportedTrackingModes().Contains(speed);
        }

        public override void StartTracking()
        {
            StartTracking(TrackingMode.Normal);
        }

        public override void StartTracking(TrackingMode speed)
        {
            _sensor.ThrowSensorErrors();
            TrackingState = TrackingState.Starting;
            _sensor.Simulator.StartTracking();
            TrackingState = TrackingState.Tracking;
        }

        public override void StopTracking()
        {
            _sensor.ThrowSensorErrors(true);
            TrackingState = TrackingState.Stopping;
            _sensor.Simulator.StopTracking();
            TrackingState = TrackingState.NotTracking;
        }
    }
}
