/*
 * Wraps a prism target that can switch between a finelock core and a plain prism core. Each
 * constructor stores the core it is given and creates the other one through the supplied target
 * factory, so both cores exist from construction on. UseTargetlock then decides which core
 * GetTargetCore hands out and how ToString reports the lock mode.
 */
using System;
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.InstrumentControl;
using TorvaDor.Interfaces.TotalStation.Targets;
using Ssi = TorvaDor.Interfaces.TotalStation.Targets;
using TargetType = GARTEBEX.DataStore.Entity.Survey.TargetType;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public sealed class BrimetoPrismFinelockTarget : IPrismFinelockTarget
    {
        private readonly Ssi.IPrismFinelockTarget _targetCoreFL;
        private readonly Ssi.IPrismTarget _targetCore;

        public TargetType TargetType => TargetType.PrismFinelock;

        public bool UseTargetlock { get; set; }

        public TargetlockState TargetlockState { get; internal set; } = TargetlockState.Unlocked;

        /// <summary>
        /// Built from a finelock core, so targetlock starts on; the cast throws
        /// InvalidCastException if the factory returns something that isn't an IPrismTarget.
        /// </summary>
        internal BrimetoPrismFinelockTarget(Ssi.IPrismFinelockTarget targetCore, ISsiTargets ssiTargets)
        {
            UseTargetlock = true;
            _targetCoreFL = targetCore;
            _targetCore = (Ssi.IPrismTarget)ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.PrismGeoSure);
        }
        /// <summary>
        /// Built from a plain prism core, so targetlock starts off, while the created finelock core
        /// stays ready for switching on.
        /// </summary>
        internal BrimetoPrismFinelockTarget(Ssi.IPrismTarget targetCore, ISsiTargets ssiTargets)
        {
            UseTargetlock = false;
            _targetCore = targetCore;
            _targetCoreFL = (Ssi.IPrismFinelockTarget)ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.PrismFinelockGeoSure);

        }

        internal Ssi.ITarget GetTargetCore()
        {
            if (!UseTargetlock)
                return _targetCore;

            Ssi.IPrismTarget target = _targetCoreFL;
            return target;
        }

        public bool IsTargetlockSupported() => true;

        public bool IsSearchSupported() => false;

        public override string ToString()
        {
            // With targetlock on and the default state this yields "Type='PrismFinelock',
            // Targetlock='Unlocked'"; the search part is never appended because IsSearchSupported
            // returns false.
            String result = String.Format($"Type='{TargetType}'");

            if (IsTargetlockSupported())
            {
                var mode = UseTargetlock ? $"{TargetlockState}" : "Off";
                result = result + $", Targetlock='{mode}'";
            }

            if (IsSearchSupported())
            {
                result += ", Search='Supported'";
            }

            return result;
        }
    }
}
