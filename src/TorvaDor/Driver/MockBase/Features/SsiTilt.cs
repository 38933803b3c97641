using System.Collections.Generic;
using TorvaDor.DriverCommon.Interfaces.Tilt;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Tilt;

namespace TorvaDor.Driver.MockBase.Features
{
    /// <summary>
    /// This class implements the SsiTiltBase.
    /// </summary>
    public class SsiTilt : SsiTiltBase
    {
        private readonly MockSensorBase _sensor;
        private bool _isStreaming;
        private TiltState _lastTiltState;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sensor">The sensor object for configuration.</param>
        public SsiTilt(MockSensorBase sensor)
        {
            _sensor = sensor;

            // The handler is attached for the whole lifetime of this object, so state changes are
            // tracked even while not streaming.
            _sensor.Simulator.TiltChanged += SimulatorOnTiltChanged;
            // Streaming starts off; tilt values are passed on only after _isStreaming is set.
            _isStreaming = false;
        }

        /// <summary>
        /// Lists all tilt states supported by this driver.
        /// </summary>
        /// <returns>The list of supported tilt states.</returns>
        public override IEnumerable<TiltState> ListSupportedTiltStates()
        {
            yield return TiltState.InCircle;
            yield return TiltState.OutOfCircle;
        }
        /// <summary>
        /// Gets the current tilt values.
        /// An exception will be thrown if one or more of the values couldn't be read.
        /// Note that calibration is performed by transforming the tilt by the orientation offset, so only uncalibrated tilt and temperature will be set in the returned type.
        /// </summary>
        /// <returns>Uncalibrated tilt and temperature values.</returns>
        public override LevelTilt GetTilt()
        {
            _sensor.ThrowSensorErrors();

            return _sensor.Simulator.GetTilt();
        }

        /// <summary>
        /// Starts the streaming of tilt values.
        /// </summary>
        public override void StartStreamingTiltValues()
        {
            _sensor.ThrowSensorErrors();

            StreamingState = StreamingState.Starting;
            _isStreaming = true;
            StreamingState = StreamingState.Streaming;
        }

        /// <summary>
        /// Stops the streaming of tilt values.
        /// </summary>
        /// <exception cref="NotSupportedModeException">Motorized mode.</exception>
        /// <exception cref="NotSupportedModeException">Driver mode.</exception>
        public override void StopStreamingTiltValues()
        {
            _sensor.ThrowSensorErrors();

            // Stopping goes through the Stopping state before Idle, so observers see the usual
            // order of transitions.
            StreamingState = StreamingState.Stopping;
            _isStreaming = false;
            StreamingState = StreamingState.Idle; 
        }

        private void SimulatorOnTiltChanged(object sender, TiltChangedEventArgs e)
        {
            // Tilt values reach listeners only while streaming is on; state changes below are
            // reported either way.
            if (_isStreaming)
            {
                OnTiltChanged(e);
            }

            // _lastTiltState starts at the enum default, so the first event raises a change only
            // if its state differs from that default.
            if (_lastTiltState != e.Tilt.State)
            {
                OnTiltStateChanged(new TiltStateChangedEventArgs(e.Tilt.State));
                // Updated after raising the event, so a handler that throws leaves the old state
                // and the change is reported again on the next event.
                _lastTiltState = e.Tilt.State;
            }
        }
    }
}
