/*
 * Wraps a single 360 passive core and keeps no flags of its own. Targetlock on or off is read from
 * and written to the core's working mode, with Adr meaning on and Prism meaning off.
 */
using GARTEBEX.DataStore.Entity.Survey;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public sealed class Brimeto360Target : IBrimeto360Target
    {
        private readonly IBrimeto360PassiveTarget _targetCore;

        public GARTEBEX.DataStore.Entity.Survey.TargetType TargetType => GARTEBEX.DataStore.Entity.Survey.TargetType.Brimeto360;

        /// <summary>
        /// Reads true only when Adr is supported and the core is in Adr mode; writes are ignored
        /// when Adr is unsupported, so setting true then still reads false.
        /// </summary>
        public bool UseTargetlock
        {
            get
            {
                return IsTargetlockSupported() && (_targetCore.WorkingMode == WorkingMode.Adr);
            }
            set
            {
                if (IsTargetlockSupported())
                    _targetCore.WorkingMode = value ? TorvaDor.Interfaces.TotalStation.Targets.WorkingMode.Adr : TorvaDor.Interfaces.TotalStation.Targets.WorkingMode.Prism;
            }
        }

        /// <summary>
        /// Falls to Unlocked whenever UseTargetlock is false, which already covers an unsupported
        /// Adr mode; otherwise it follows the core's State.
        /// </summary>
        public TargetlockState TargetlockState
        {
            get
            {
                if (!UseTargetlock)
                    return TargetlockState.Unlocked;
                if (IsTargetlockSupported())
                    return _targetCore.State == TargetState.Locked ? TargetlockState.Locked : TargetlockState.Unlocked;
                return TargetlockState.Unlocked;
            }
        }

        internal Brimeto360Target(TorvaDor.Interfaces.TotalStation.Targets.IBrimeto360PassiveTarget targetCore)
        {
            _targetCore = targetCore;
        }

        /// <summary>
        /// Returns the same core whatever the working mode, since the mode is stored on that core.
        /// </summary>
        internal TorvaDor.Interfaces.TotalStation.Targets.ITarget GetTargetCore()
        {
            return _targetCore;
        }

        public bool IsTargetlockSupported()
        {
            return _targetCore.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.WorkingMode.Adr);
        }

        public bool IsSearchSupported()
        {
            return true;
        }

        /// <summary>
        /// Without Adr support the text is Type='Brimeto360', Search='Supported'; with it, a
        /// Targetlock entry showing Off, Locked or Unlocked comes in between.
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
