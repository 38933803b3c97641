/*
 * Wraps a 360 finelock target by keeping a prism finelock core and a 360 passive core side by
 * side. One core is passed in and the other is created through the ssiTargets factory.
 * UseTargetlock chooses which of the two GetTargetCore returns. The two constructors differ only
 * in which core is supplied and in the starting UseTargetlock value.
 */
using GARTEBEX.DataStore.Entity.Survey;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public sealed class Brimeto360FinelockTarget : IBrimeto360FinelockTarget
    {
        private readonly TorvaDor.Interfaces.TotalStation.Targets.IPrismFinelockTarget _targetCoreFL;
        private readonly IBrimeto360PassiveTarget _targetCore;

        public GARTEBEX.DataStore.Entity.Survey.TargetType TargetType => GARTEBEX.DataStore.Entity.Survey.TargetType.Brimeto360Finelock;

        public bool UseTargetlock { get; set; }

        /// <summary>
        /// Starts Unlocked and this class never changes it; only code in the same assembly can set
        /// it, so it does not follow either core's state.
        /// </summary>
        public TargetlockState TargetlockState { get; internal set; } = TargetlockState.Unlocked;

        /// <summary>
        /// Used when starting from the finelock core: targetlock starts on, and a 360 passive core
        /// is created for when targetlock is switched off.
        /// </summary>
        internal Brimeto360FinelockTarget(TorvaDor.Interfaces.TotalStation.Targets.IPrismFinelockTarget targetCore, TorvaDor.Interfaces.TotalStation.Targets.ISsiTargets ssiTargets)
        {
            UseTargetlock = true;

            _targetCoreFL = targetCore;
            _targetCore = (IBrimeto360PassiveTarget)ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360Passive);
        }
        /// <summary>
        /// Used when starting from the passive core: targetlock starts off, and a prism finelock
        /// core is created for when it is switched on.
        /// </summary>
        internal Brimeto360FinelockTarget(TorvaDor.Interfaces.TotalStation.Targets.IBrimeto360PassiveTarget targetCore, TorvaDor.Interfaces.TotalStation.Targets.ISsiTargets ssiTargets)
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
        /// Targetlock support is fixed to true and search to false, so the text always has a
        /// Targetlock entry and never a Search entry, e.g. Type='Brimeto360Finelock',
        /// Targetlock='Off'.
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
