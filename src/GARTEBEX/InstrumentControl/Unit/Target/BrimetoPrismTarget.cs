/*
 * Wraps a prism target and exposes targetlock through the advanced prism interface. Targetlock is
 * available only when the core is an IPrismAdvancedTarget that supports the Targetlock working
 * mode. UseTargetlock maps onto that working mode, and TargetlockState combines it with the core's
 * lock state.
 */
using System;
using GARTEBEX.DataStore.Entity.Survey;
using TorvaDor.Interfaces.TotalStation.Targets;
using Ssi = TorvaDor.Interfaces.TotalStation.Targets;
using TargetType = GARTEBEX.DataStore.Entity.Survey.TargetType;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public class BrimetoPrismTarget : IPrismTarget
    {
        private readonly Ssi.IPrismTarget _targetCore;

        public TargetType TargetType => TargetType.Prism;

        /// <summary>
        /// Targetlock for Prisms is controlled by the PrismAdvanced WorkingMode
        /// </summary>
        public bool UseTargetlock
        {
            get
            {
                if (IsTargetlockSupported())
                    return ((IPrismAdvancedTarget)_targetCore).WorkingMode == WorkingMode.Targetlock;

                return false;
            }
            // Ignored when targetlock is unsupported; false switches the core to the Fov working
            // mode rather than leaving the mode unchanged.
            set
            {
                if (IsTargetlockSupported())
                    ((IPrismAdvancedTarget)_targetCore).WorkingMode = value ? WorkingMode.Targetlock : WorkingMode.Fov;
            }
        }

        public TargetlockState TargetlockState
        {
            // Reports Locked only when targetlock is in use and the core's state is Locked; every
            // other case, including an unsupported core, yields Unlocked.
            get
            {
                if (!UseTargetlock)
                    return TargetlockState.Unlocked;

                if (IsTargetlockSupported())
                {
                    if (((IPrismAdvancedTarget)_targetCore).State == TargetState.Locked)
                        return TargetlockState.Locked;
                }
                return TargetlockState.Unlocked;
            }
        }

        internal BrimetoPrismTarget(Ssi.IPrismTarget targetCore)
        {
            _targetCore = targetCore;
        }

        internal Ssi.ITarget GetTargetCore() => _targetCore;

        public bool IsTargetlockSupported()
        {
            // A core that is not an IPrismAdvancedTarget makes targetlock unsupported, which also
            // makes UseTargetlock read false.
            var prism = _targetCore as IPrismAdvancedTarget;
            if (prism != null)
            {
                return prism.IsSupported(WorkingMode.Targetlock);
            }

            return false;
        }

        public bool IsSearchSupported() => true;

        public override string ToString()
        {
            // For an unsupported core this gives "Type='Prism', Search='Supported'"; with
            // targetlock supported but off it inserts "Targetlock='Off'" between the two.
            String result = String.Format($"Type='{TargetType}'");
         
            if (IsTargetlockSupported())
            {
                var mode = UseTargetlock ? $"{TargetlockState}": "Off";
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
