/*
 * Wraps a multi-track finelock target by keeping a prism finelock core and a multi-track passive
 * core together. One core is passed in and the other is created through the ssiTargets factory.
 * UseTargetlock picks which one GetTargetCore returns. Targetlock support is fixed to true and
 * search support to false.
 */
using GARTEBEX.DataStore.Entity.Survey;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public sealed class BrimetoMultiTrackFinelockTarget : IBrimetoMultiTrackFinelockTarget
    {
        private readonly TorvaDor.Interfaces.TotalStation.Targets.IPrismFinelockTarget _targetCoreFL;
        private readonly IBrimetoMultiTrackPassiveTarget _targetCore;

        public GARTEBEX.DataStore.Entity.Survey.TargetType TargetType => GARTEBEX.DataStore.Entity.Survey.TargetType.BrimetoMultiTrackFinelock;

        public bool UseTargetlock { get; set; }

        /// <summary>
        /// Starts Unlocked and is never updated by this class; only same-assembly code can set it.
        /// </summary>
        public TargetlockState TargetlockState { get; internal set; } = TargetlockState.Unlocked;

        /// <summary>
        /// Used with the finelock core: targetlock starts on, and a multi-track passive core is
        /// created for when targetlock is switched off.
        /// </summary>
        internal BrimetoMultiTrackFinelockTarget(TorvaDor.Interfaces.TotalStation.Targets.IPrismFinelockTarget targetCore, ISsiTargets ssiTargets)
        {
            UseTargetlock = true;

            _targetCoreFL = targetCore;
            _targetCore = (IBrimetoMultiTrackPassiveTarget)ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoMultiTrackPassive);
        }
        /// <summary>
        /// Used with the passive core: targetlock starts off, and a prism finelock core is created
        /// for when it is switched on.
        /// </summary>
        internal BrimetoMultiTrackFinelockTarget(IBrimetoMultiTrackPassiveTarget targetCore, ISsiTargets ssiTargets)
        {
            UseTargetlock = false;

            _targetCore = targetCore;
            _targetCoreFL = (TorvaDor.Interfaces.TotalStation.Targets.IPrismFinelockTarget)ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.PrismFinelock);
        }

        internal TorvaDor.Interfaces.TotalStation.Targets.ITarget GetTargetCore()
        {
            if (UseTargetlock) { return _targetCoreFL; } else { return _targetCore; }
        }

        public bool IsTargetlockSupported()
        {
            return true;
        }

        public bool IsSearchSupported()
        {
            return false;
        }

        /// <summary>
        /// Always includes Targetlock, since support is fixed to true, and never Search; e.g.
        /// Type='BrimetoMultiTrackFinelock', Targetlock='Unlocked' while targetlock is on.
        /// </summary>
        public override string ToString()
        {
            string retVal = $"Type='{TargetType}'";

            if (IsTargetlockSupported())
            {
                var tagetLock = UseTargetlock ? $"{TargetlockState}" : "Off";
                retVal += $", Targetlock='{tagetLock}'";
            }
            if (IsSearchSupported())
            {
                retVal += ", Search='Supported'";
            }
            return retVal;
        }
    }
}
