/*
 * Wraps a 360 active target for the instrument layer by holding two device target objects at once:
 * a 360 core and a plain prism core. The 360 core carries the target ID, check-ID mode, working
 * mode and lock state. The constructor receives one of the two cores and creates the other through
 * the ssiTargets factory. UseTargetlock then picks which core GetTargetCore hands out. ID and mode
 * values are checked against the 360 core's supported lists before they are written.
 */
using GARTEBEX.DataStore.Entity.Survey;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public sealed class Brimeto360ActiveTarget : IBrimeto360ActiveTarget
    {
        /// <summary>
        /// Every ID, mode, lock and support query reads this core, even while UseTargetlock is
        /// false.
        /// </summary>
        private readonly TorvaDor.Interfaces.TotalStation.Targets.IBrimeto360Target _targetCore360;
        /// <summary>
        /// Prism core that GetTargetCore returns when UseTargetlock is false; nothing else in this
        /// class reads it.
        /// </summary>
        private readonly TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget _targetCore;

        public GARTEBEX.DataStore.Entity.Survey.TargetType TargetType => GARTEBEX.DataStore.Entity.Survey.TargetType.Brimeto360Active;

        public bool UseTargetlock { get; set; }

        /// <summary>
        /// Reports Locked only when UseTargetlock is on, Adr is supported and the 360 core's State
        /// is Locked; e.g. UseTargetlock false with a locked core still yields Unlocked.
        /// </summary>
        public TargetlockState TargetlockState
        {
            get
            {
                if (!UseTargetlock)
                    return TargetlockState.Unlocked;
                if (IsTargetlockSupported())
                    return _targetCore360.State == TargetState.Locked ? TargetlockState.Locked : TargetlockState.Unlocked;
                return TargetlockState.Unlocked;
            }
        }

        public int TargetId
        {
            get { return _targetCore360.TargetId; }
            // Values not in ListSupportedTargetIds are dropped without error; if the core lists 1,
            // 2 and 3, setting 7 leaves the previous ID in place.
            set { if (IsSupported(value)) _targetCore360.TargetId = value; }
        }

        public Brimeto360CheckIdMode Mode
        {
            get { return FromBrimetoEnum(_targetCore360.CheckIdMode); }
            // The check runs on the local enum after the core's list has been mapped, then the
            // value is mapped back for the core; unsupported modes are ignored silently.
            set { if (IsSupported(value)) _targetCore360.CheckIdMode = ToBrimetoEnum(value); }
        }

        /// <summary>
        /// Used when the device target is already a 360 type: targetlock starts on, the core is put
        /// into Adr mode, and an ActiveTrim3D prism target is created as the second core. The
        /// explicit cast throws if the factory returns an object of another kind, and the core's
        /// CheckIdMode is left as it was.
        /// </summary>
        internal Brimeto360ActiveTarget(TorvaDor.Interfaces.TotalStation.Targets.IBrimeto360Target targetCore, TorvaDor.Interfaces.TotalStation.Targets.ISsiTargets ssiTargets)
        {
            UseTargetlock = true;

            _targetCore360 = targetCore;
            _targetCore360.WorkingMode = TorvaDor.Interfaces.TotalStation.Targets.WorkingMode.Adr;
            _targetCore = (TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget)ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.ActiveTrim3D);
        }
        /// <summary>
        /// Used when starting from a prism target: targetlock starts off, and a new 360 core is
        /// created, set to Adr and given Plus4 as its check-ID mode.
        /// </summary>
        internal Brimeto360ActiveTarget(TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget targetCore, TorvaDor.Interfaces.TotalStation.Targets.ISsiTargets ssiTargets)
        {
            UseTargetlock = false;

            _targetCore = targetCore;
            _targetCore360 = (TorvaDor.Interfaces.TotalStation.Targets.IBrimeto360Target)ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360);
            _targetCore360.WorkingMode = TorvaDor.Interfaces.TotalStation.Targets.WorkingMode.Adr;
            _targetCore360.CheckIdMode = TorvaDor.Interfaces.TotalStation.Targets.Brimeto360CheckIdMode.Plus4;
        }

        /// <summary>
        /// Chooses the core by UseTargetlock at call time, so changing that property after
        /// construction switches which device target callers receive.
        /// </summary>
        internal TorvaDor.Interfaces.TotalStation.Targets.ITarget GetTargetCore()
        {
            return UseTargetlock ? _targetCore360 : _targetCore;
        }

        public bool IsTargetlockSupported()
        {
            return _targetCore360.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.WorkingMode.Adr);
        }

        public bool IsSearchSupported()
        {
            return true;
        }

        public bool IsSupported(int targetId)
        {
            return ListSupportedTargetIds().Contains(targetId);
        }

        public IEnumerable<int> ListSupportedTargetIds()
        {
            return _targetCore360.ListSupportedTargetIds();
        }

        public bool IsSupported(Brimeto360CheckIdMode mode)
        {
            return ListSupportedCheckIdModes().Contains(mode);
        }

        public IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes()
        {
            return _targetCore360.ListSupportedCheckIdModes().Select(x => FromBrimetoEnum(x));
        }

        /// <summary>
        /// Only NoCheck and InclCheck are matched by name; any other core value falls to the
        /// default and maps to Plus4.
        /// </summary>
        private Brimeto360CheckIdMode FromBrimetoEnum(TorvaDor.Interfaces.TotalStation.Targets.Brimeto360CheckIdMode mode)
        {
            switch (mode)
            {
                case TorvaDor.Interfaces.TotalStation.Targets.Brimeto360CheckIdMode.NoCheck: return Brimeto360CheckIdMode.NoCheck;
                case TorvaDor.Interfaces.TotalStation.Targets.Brimeto360CheckIdMode.InclCheck: return Brimeto360CheckIdMode.InclCheck;
                default: return Brimeto360CheckIdMode.Plus4;
            }
        }

        /// <summary>
        /// Mirror of FromBrimetoEnum: any local value other than NoCheck or InclCheck is sent to
        /// the core as Plus4.
        /// </summary>
        private TorvaDor.Interfaces.TotalStation.Targets.Brimeto360CheckIdMode ToBrimetoEnum(Brimeto360CheckIdMode mode)
        {
            switch (mode)
            {
                case Brimeto360CheckIdMode.NoCheck: return TorvaDor.Interfaces.TotalStation.Targets.Brimeto360CheckIdMode.NoCheck;
                case Brimeto360CheckIdMode.InclCheck: return TorvaDor.Interfaces.TotalStation.Targets.Brimeto360CheckIdMode.InclCheck;
                default: return TorvaDor.Interfaces.TotalStation.Targets.Brimeto360CheckIdMode.Plus4;
            }
        }

        /// <summary>
        /// Builds a one-line description; e.g. with targetlock on, supported and locked, ID 3 and
        /// mode Plus4 it gives Type='Brimeto360Active', Targetlock='Locked', Id='3', Mode='Plus4',
        /// Search='Supported'. Id and Mode appear only while UseTargetlock is on, and without Adr
        /// support only Type and Search are written.
        /// </summary>
        public override string ToString()
        {
            string retVal = $"Type='{TargetType}'";

            if (IsTargetlockSupported())
            {
                var targetLock = UseTargetlock ? $"{TargetlockState}" : "Off";
                retVal += $", Targetlock='{targetLock}'";
                if (UseTargetlock)
                {
                    retVal += $", Id='{TargetId}', Mode='{Mode}'";
                }
            }
            if (IsSearchSupported())
            {
                retVal += ", Search='Supported'";
            }
            return retVal;
        }
    }
}
