using TorvaDor;
using TorvaDor.Driver.MockTotalStation;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.TotalStation;

namespace MockSciFeatures.Features
{
    /// <summary>
    /// Reads and streams the angles the simulated instrument points at.
    /// </summary>
    public class SsiAngleMeasurement : SsiIdleAnglesBase
    {
        private readonly MockSensor _sensor;

        public SsiAngleMeasurement(MockSensor sensor)
        {
            _sensor = sensor;
            _sensor.Simulator.IdleAnglesChanged += SimulatorOnIdleAnglesChanged;
        }

        public override SphericalAngles GetIdleAngles()
        {
            _sensor.ThrowSensorErrors(true);
            return _sensor.Simulator.IdleAngles;
        }

        public override void StartStreamingIdleAngles()
        {
            _sensor.ThrowSensorErrors(true);
            CurrentStreamingState = StreamingState.Streaming;
        }

        public override void StopStreamingIdleAngles()
        {
            _sensor.ThrowSensorErrors(true);
            CurrentStreamingState = StreamingState.NotStreaming;
        }

        private void SimulatorOnIdleAnglesChanged(object sender, IdleAnglesEventArgs e)
        {
            if (CurrentStreamingState == StreamingState.Streaming)
            {
                OnIdleAnglesChanged(this, e);
            }
        }
    }
}
