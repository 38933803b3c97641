/*
 * Tracks the device's current target and offers the target types it can use, with the laser
 * pointer type only while the device reports its laser as enabled. CreateTarget builds a default
 * object for each type, and SetTarget checks a candidate against those defaults and the device
 * before storing and configuring it. The stored target is shared by GetTarget, SetTarget,
 * ApplyTarget and RefreshPrismState, and a prism advanced target's state follows whether the
 * device reports a lock. Device work in SetTarget sits between BeginOperation and ExitBusyState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace Messages
{
    class TargetsDriver : SsiTargetsBase
    {
        private readonly VisionDriver _ssiTotalStationBase;
        // The current target.
        private ITarget _target;

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetsDriver"/> class.
        /// </summary>
        /// <param name="ssiTotalStationBase">Driver instance.</param>
        public TargetsDriver(VisionDriver ssiTotalStationBase)
        {
            _ssiTotalStationBase = ssiTotalStationBase;
        }

        /// <summary>
        /// Returns the list of target types supported by this device.
        /// </summary>
        /// <returns>A list of supported target types.</returns>
        public override IEnumerable<TargetType> ListSupportedTargetTypes()
        {
            yield return TargetType.DirectReflex;
            yield return TargetType.PrismRound;
            yield return TargetType.PrismAdvanced;
            yield return TargetType.BrimetoStandardPassive;
            yield return TargetType.BrimetoMultiTrackPassive;

            // The iterator asks the device each time it is enumerated, so the listed types can
            // change between calls.
            if (_ssiTotalStationBase.Device.IsLaserEnabled())
            {
                yield return TargetType.LaserPointerAdvanced;
            }
        }

        /// <summary>
        /// Gets the current target.
        /// </summary>
        /// <returns>The target.</returns>
        public override ITarget GetTarget()
        {
            // Returns null until SetTarget or ApplyTarget has stored a target.
            return _target;
        }

        /// <summary>
        /// Sets the current target.
        /// </summary>
        /// <param name="target">The target.</param>
        public override void SetTarget(ITarget target)
        {
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }

            // The check compares exact runtime classes, so another class implementing ITarget for
            // a listed type is rejected here.
            if (!IsSupportedTarget(target))
            {
                throw new ArgumentException("Target not supported.", nameof(target));
            }

            // Whatever the reason the device rejects the target, this is the exception thrown,
            // with this message.
            if (!_ssiTotalStationBase.Device.IsTargetValid(target))
            {
                throw new NotSupportedModeException("Laser not compatible with tele camera");
            }

            _ssiTotalStationBase.BeginOperation("SetTarget");
            // Kept so the catch block can restore the previous target, which may be null.
            var oldTarget = _target;
            try
            {
                // The target is stored and its prism state set before the device is configured, so
                // OnTargetChanged sees the new target; if ConfigureTarget or the event throws, the
                // old target is reapplied before the exception goes to LogAndThrowException.
                ApplyTarget(target);
                _ssiTotalStationBase.Device.ConfigureTarget(target);
                OnTargetChanged(target);
            }
            catch (Exception e)
            {
                ApplyTarget(oldTarget);
                _ssiTotalStationBase.LogAndThrowException(Logger.GetMethodName("SetTarget"), e, "", "");
            }
            finally
            {
                // Runs on every path, pairing with the BeginOperation call above.
                _ssiTotalStationBase.ExitBusyState();
            }
        }

        /// <summary>
        /// Create target with supported types.
        /// </summary>
        /// <param name="targetType"><see cref="TargetType"/> target type.</param>
        /// <returns>A matching <see cref="ITarget"/> interface without any values.</returns>
        public override ITarget CreateTarget(TargetType targetType)
        {
            if (!IsTargetTypeSupported(targetType))
            {
                throw new ArgumentException("Given target type is not supported.", "targetType");
            }

            switch (targetType)
            {
                case TargetType.DirectReflex:
                    return new DefaultDirectReflexTarget(false);
                case TargetType.PrismRound:
                    return new DefaultPrismTarget();
                case TargetType.PrismAdvanced:
                    // Each call builds a new mode array with Standard as the default; the passive
                    // Brimeto targets below use the same two modes.
                    IEnumerable<WorkingMode> prismWorkingModes = new[] { WorkingMode.Standard, WorkingMode.TopEdge };
                    // Standard is both the first listed mode and the default passed in.
                    return new DefaultPrismAdvancedTarget(prismWorkingModes, WorkingMode.Standard);
                case TargetType.BrimetoStandardPassive:
                    IEnumerable<WorkingMode> trumblestandardWorkingModes = new[] { WorkingMode.Standard, WorkingMode.TopEdge };
                    return new DefaultBrimeto360PassiveTarget(trumblestandardWorkingModes, WorkingMode.Standard);
                case TargetType.BrimetoMultiTrackPassive:
                    IEnumerable<WorkingMode> trumbleMultitrackWorkingModes = new[] { WorkingMode.Standard, WorkingMode.TopEdge };
                    return new DefaultBrimetoMultiTrackPassiveTarget(trumbleMultitrackWorkingModes, WorkingMode.Standard);
                case TargetType.LaserPointerAdvanced:
                    return new DefaultLaserPointerAdvancedTarget(LaserPointerOperationMode.AtrMapping);

                default:
                    throw new ArgumentException("Given target type is not supported.", "targetType");
            }
        }

        private bool IsTargetTypeSupported(TargetType targetType)
        {
            if (!IsSupported(targetType))
            {
                return false;
            }

            return true;
        }

        private bool IsSupportedTarget(ITarget target)
        {
            // Builds a fresh default target for every listed type and matches the candidate's
            // class exactly; for example a DefaultPrismTarget matches what CreateTarget returns
            // for PrismRound. Each call queries the device's laser state again.
            return ListSupportedTargetTypes().Select(CreateTarget).Any(ssiTarget => target.GetType() == ssiTarget.GetType());
        }

        /// <summary>
        /// Set state in target.
        /// </summary>
        internal void RefreshPrismState()
        {
            IPrismAdvancedTarget prismTarget = _target as IPrismAdvancedTarget;
            if (prismTarget != null)
            {
                ((DefaultPrismAdvancedTarget)prismTarget).SetState(IsMeasurementOk());
                // The change event is raised only when a prism advanced target's state was
                // updated; other targets are left alone.
                OnTargetChanged(_target);
            }
        }

        /// <summary>
        /// Initialize current target.
        /// </summary>
        internal void ApplyTarget(ITarget target)
        {
            _target = target;

            IPrismAdvancedTarget prismTarget = _target as IPrismAdvancedTarget;
            // The state is taken from the device lock at the moment the target is applied and is
            // only refreshed by RefreshPrismState.
            if (prismTarget != null) ((DefaultPrismAdvancedTarget)prismTarget).SetState(IsMeasurementOk());
        }

        private TargetState IsMeasurementOk()
        {
            // A locked device gives Measured; any other answer gives Empty.
            if (_ssiTotalStationBase.Device.IsLocked())
            {
                return TargetState.Measured;
            }
            return TargetState.Empty;
        }
    }
}
