/*
 * Exposes the instrument's level (bubble) tilt through the SsiTiltBase contract, using the shared
 * VisionDriver's device for every hardware call. GetTilt takes a single reading, while the
 * streaming methods move the base StreamingState through Start/Streaming or Stop/Idle around the
 * device's start and stop calls. SetTilt and UpdateStreamingState are internal entry points: the
 * first stores a new reading and raises the base events, and the second keeps StreamingState in
 * line with the connection. Each public operation is wrapped in BeginOperation and ExitBusyState.
 */
using System;
using System.Collections.Generic;
using Brimeto.Contracts;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Tilt;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Tilt;
namespace Messages
{
    internal class LevelTiltDriver : TorvaDor.DriverCommon.Interfaces.Tilt.SsiTiltBase
    {
        private readonly VisionDriver driver;
        /// <summary>
        /// Holds the last reading given to SetTilt; it starts as NotLevelled with zero roll and
        /// pitch and is used only to detect state changes.
        /// </summary>
        private TorvaDor.Interfaces.Tilt.LevelTilt currentTilt;

        public LevelTiltDriver(VisionDriver visionDriver)
        {
            driver = visionDriver;
            // Initialize with default tilt
            currentTilt = new TorvaDor.Interfaces.Tilt.LevelTilt(TorvaDor.Interfaces.Tilt.TiltState.NotLevelled, 0d, 0d);
        }

        public override IEnumerable<TorvaDor.Interfaces.Tilt.TiltState> ListSupportedTiltStates()
        {
            // A fixed list of four states, produced lazily each time it is enumerated.
            yield return TorvaDor.Interfaces.Tilt.TiltState.Unknown;
            yield return TorvaDor.Interfaces.Tilt.TiltState.Levelled;
            yield return TorvaDor.Interfaces.Tilt.TiltState.NotLevelled;
            yield return TorvaDor.Interfaces.Tilt.TiltState.OutOfRange;
        }

        public override TorvaDor.Interfaces.Tilt.LevelTilt GetTilt()
        {
            // ExitBusyState sits in the finally block, so the busy state is released even when the
            // read or the conversion throws.
            driver.BeginOperation("GetTilt");
            try
            {
                // While streaming, the bubble tilt is already running and is left on, so the
                // stream continues after this read; otherwise it is started only for this read and
                // stopped again.
                bool isStreaming = base.StreamingState == StreamingState.Streaming;
                if (!isStreaming)
                {
                    driver.Device.StartBubbleTilt();
                }
                ObservationRecord observation = driver.Device.ReadBubbleTilt();
                if (!isStreaming)
                {
                    driver.Device.StopBubbleTilt();
                }
                return CameraController.ConvertLevelTilt(observation);
            }
            finally
            {
                driver.ExitBusyState();
            }
        }

        public override void StartStreamingTiltValues()
        {
            driver.BeginOperation("StartStreamingTiltValues");
            try
            {
                // Any state other than Idle (Start, Streaming, Stop) makes this a no-op, but the
                // finally block still releases the busy state.
                if (base.StreamingState != StreamingState.Idle)
                {
                    return;
                }
                base.StreamingState = StreamingState.Start;
                driver.Device.StartBubbleTilt();
                base.StreamingState = StreamingState.Streaming;
            }
            catch (Exception ex)
            {
                // The state is rolled back to Idle before the failure is reported; the original
                // exception becomes the inner exception of an SsiException.
                base.StreamingState = StreamingState.Idle;
                driver.LogAndThrowException(TorvaDor.DriverCommon.Logger.GetMethodName("StartStreamingTiltValues"), new SsiException("Start streaming tilt values failed.", 0, ex), "", "");
            }
            finally
            {
                driver.ExitBusyState();
            }
        }

        public override void StopStreamingTiltValues()
        {
            driver.BeginOperation("StopStreamingTiltValues");
            try
            {
                // There is no Idle guard, so this runs from any state; on failure the state is set
                // to Streaming whatever it was before.
                base.StreamingState = StreamingState.Stop;
                driver.Device.StopBubbleTilt();
                base.StreamingState = StreamingState.Idle;
            }
            catch (Exception ex)
            {
                base.StreamingState = StreamingState.Streaming;
                driver.LogAndThrowException(TorvaDor.DriverCommon.Logger.GetMethodName("StopStreamingTiltValues"), new SsiException("Stop streaming tilt values failed.", 0, ex), "", "");
            }
            finally
            {
                driver.ExitBusyState();
            }
        }

        /// <summary>
        /// Only the two settled states are switched: a disconnect moves Streaming to Idle, and a
        /// connect moves Idle to Streaming; Start and Stop are left unchanged.
        /// </summary>
        internal void UpdateStreamingState(bool isConnected)
        {
            if (!isConnected && base.StreamingState == StreamingState.Streaming)
            {
                base.StreamingState = StreamingState.Idle;
            }
            if (isConnected && base.StreamingState == StreamingState.Idle)
            {
                base.StreamingState = StreamingState.Streaming;
            }
        }

        internal void SetTilt(TorvaDor.Interfaces.Tilt.TiltState state, double rollAngleRad, double pitchAngleRad)
        {
            // The flag is true only when the new state differs from the stored one; for example, a
            // first call with NotLevelled after construction raises no state event.
            bool flag = (currentTilt != null && currentTilt.State != state);
            currentTilt = new TorvaDor.Interfaces.Tilt.LevelTilt(state, rollAngleRad, pitchAngleRad);
            // TiltChanged is raised only while streaming, whereas TiltStateChanged is raised on
            // any state change, after TiltChanged.
            if (base.StreamingState == StreamingState.Streaming)
            {
                base.OnTiltChanged(new TorvaDor.Interfaces.Tilt.TiltChangedEventArgs(currentTilt));
            }
            if (flag)
            {
                base.OnTiltStateChanged(new TiltStateChangedEventArgs(state));
            }
        }
    }
}
