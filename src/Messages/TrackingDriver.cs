/*
 * Controls tracking measurements for a total station through the SsiTrackingBase contract, using
 * the shared VisionDriver's device. StartTracking checks the configured target and mode, stops any
 * running tracking, then starts a measurement in the mapped mode and moves the base TrackingState
 * from Start to Tracking. StopTracking moves the state through Stop to Idle. UpdateTrackingState
 * follows connection changes, and RaiseNewObservations forwards observations to subscribers only
 * while tracking.
 */
using System;
using System.Collections.Generic;
using Brimeto.Contracts;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace Messages
{
    internal class TrackingDriver : TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.SsiTrackingBase
    {
        private readonly VisionDriver driver;

        public TrackingDriver(VisionDriver visionDriver)
        {
            driver = visionDriver;
        }

        public override IEnumerable<TrackingMode> ListSupportedTrackingModes()
        {
            // A fixed list of three modes, produced lazily on each enumeration.
            yield return TrackingMode.Position;
            yield return TrackingMode.Distance;
            yield return TrackingMode.Velocity;
        }

        public override bool IsTargetSupported(ITarget target)
        {
            // Without an explicit mode, support is checked for Position.
            return IsTargetSupported(target, TrackingMode.Position);
        }

        public override bool IsTargetSupported(ITarget target, TrackingMode speed)
        {
            // The mode is checked before the target, so an unsupported mode with a null target
            // gives ArgumentException; any non-null target is accepted for a supported mode.
            if (!IsSupported(speed))
            {
                throw new ArgumentException("Given Tracking mode is not supported.", "speed");
            }
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            return true;
        }

        /// <summary>
        /// Reads the current target and sends it to the device again only when it is a
        /// LaserPointerAdvanced target with a non-zero OperationMode; the cast runs only after the
        /// type test passes because &amp;&amp; short-circuits.
        /// </summary>
        void ConfigureLaserPointer()
        {
            ITarget target = driver.GetInterface<ISsiTargets>(TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.Target).GetTarget();
            if (target.TargetType == TargetType.LaserPointerAdvanced && ((ILaserPointerAdvancedTarget)target).OperationMode != 0)
            {
                driver.Device.ConfigureTarget(target);
            }
        }

        public override void StartTracking()
        {
            StartTracking(TrackingMode.Position);
        }

        public override void StartTracking(TrackingMode speed)
        {
            // The target checks run before BeginOperation, so these exceptions are thrown without
            // entering the busy state.
            ITarget target = driver.GetInterface<ISsiTargets>(TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.Target).GetTarget();
            if (target == null)
            {
                throw new NoTargetConfiguredException();
            }
            if (!IsTargetSupported(target, speed))
            {
                throw new TargetNotSupportedException();
            }
            // Any tracking already running on the device is stopped first, outside the busy
            // bracket.
            driver.Device.StopTracking();
            driver.BeginOperation("StartTracking");
            try
            {
                base.TrackingState = TrackingState.Start;
                // The tracking mode is translated to the device's mode kind before the measurement
                // starts; the laser pointer is configured only after the measurement has started.
                driver.Device.StartMeasurement(ToCornerKind(speed));
                ConfigureLaserPointer();
                base.TrackingState = TrackingState.Tracking;
            }
            catch (Exception ex)
            {
                // On failure the state returns to Idle, and the original exception is passed
                // unchanged to LogAndThrowException instead of being wrapped in an SsiException as
                // the tilt drivers do.
                base.TrackingState = TrackingState.Idle;
                driver.LogAndThrowException(TorvaDor.DriverCommon.Logger.GetMethodName("StartTracking"), ex, "", "");
            }
            finally
            {
                driver.ExitBusyState();
            }
        }

        private TrackingModeKind ToCornerKind(TrackingMode mode)
        {
            // Each of the three supported modes maps one to one; any other value falls back to
            // Position.
            return mode switch
            {
                TrackingMode.Position => TrackingModeKind.Position,
                TrackingMode.Distance => TrackingModeKind.Distance,
                TrackingMode.Velocity => TrackingModeKind.Velocity,
                _ => TrackingModeKind.Position,
            };
        }

        public override void StopTracking()
        {
            // This method uses EnsureConnected rather than BeginOperation, so it has no matching
            // ExitBusyState.
            driver.EnsureConnected();
            try
            {
                base.TrackingState = TrackingState.Stop;
                driver.Device.StopTracking();
                ConfigureLaserPointer();
                base.TrackingState = TrackingState.Idle;
            }
            catch (Exception ex)
            {
                // On failure the state is set back to Tracking whatever it was before.
                base.TrackingState = TrackingState.Tracking;
                driver.LogAndThrowException(TorvaDor.DriverCommon.Logger.GetMethodName("StopTracking"), ex, "", "");
            }
            driver.Device.StartTracking();
        }

        /// <summary>
        /// Only the settled states change: a disconnect moves Tracking to Idle, and a connect moves
        /// Idle to Tracking; Start and Stop are left as they are.
        /// </summary>
        internal void UpdateTrackingState(bool isConnected)
        {
            if (!isConnected && base.TrackingState == TrackingState.Tracking)
            {
                base.TrackingState = TrackingState.Idle;
            }
            if (isConnected && base.TrackingState == TrackingState.Idle)
            {
                base.TrackingState = TrackingState.Tracking;
            }
        }

        internal void RaiseNewObservations(IObservationContainer observations, bool isInvalid)
        {
            // Observations that arrive in any state other than Tracking are dropped without
            // raising an event.
            if (base.TrackingState == TrackingState.Tracking)
            {
                // When isInvalid is set, the event carries an InvalidTrackingObservationsException
                // built from the same container; otherwise its error is null.
                TrackingObservationsEventArgs trackingObservationsEventArgs = (isInvalid ? new TrackingObservationsEventArgs(observations, new InvalidTrackingObservationsException(observations, isInvalid, false, false, false)) : new TrackingObservationsEventArgs(observations, null));
                OnNewTrackingObservations(trackingObservationsEventArgs);
            }
        }
    }
}
