/*
 * Wraps a multi-track active target with two device cores: a multi-track core carrying target ID,
 * check-ID mode, working mode and lock state, and a plain prism core. The constructor receives one
 * core and creates the other through the ssiTargets factory. UseTargetlock decides which core
 * GetTargetCore returns. ID and mode writes are validated against the multi-track core's supported
 * lists. Check-ID modes are translated between the device enum and the local enum, with only
 * InclCheck and NoCheck distinguished.
 */
using GARTEBEX.DataStore.Entity.Survey;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public sealed class BrimetoMultiTrackActiveTarget : IBrimetoMultiTrackActiveTarget
    {
        /// <summary>
        /// Source of target ID, check-ID mode, working mode, supported lists and lock state,
        /// regardless of UseTargetlock.
        /// </summary>
        private readonly TorvaDor.Interfaces.TotalStation.Targets.IBrimetoMultiTrackTarget _targetCoreMT;
        /// <summary>
        /// Prism core handed out by GetTargetCore while UseTargetlock is false.
        /// </summary>
        private readonly TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget _targetCore;

        public GARTEBEX.DataStore.Entity.Survey.TargetType TargetType => GARTEBEX.DataStore.Entity.Survey.TargetType.BrimetoMultiTrackActive;

        public bool UseTargetlock { get; set; }

        /// <summary>
        /// Locked only when targetlock is on, Adr is supported and the multi-track core's State is
        /// Locked; otherwise Unlocked.
        /// </summary>
        public TargetlockState TargetlockState
        {
            get
            {
                if (!UseTargetlock)
                    return TargetlockState.Unlocked;
                if (IsTargetlockSupported())
                    return _targetCoreMT.State == TargetState.Locked ? TargetlockState.Locked : TargetlockState.Unlocked;
                return TargetlockState.Unlocked;
            }
        }

        public int TargetId
        {
            get { return _targetCoreMT.TargetId; }
            // Unsupported IDs are dropped silently; the previous ID stays on the core.
            set { if (IsSupported(value)) _targetCoreMT.TargetId = value; }
        }

        public BrimetoMultiTrackCheckIdMode Mode
        {
            get { return FromBrimetoEnum(_targetCoreMT.CheckIdMode); }
            // A value is accepted only if it appears in the core's list after mapping to local
            // values; anything else is ignored without error.
            set { if (IsSupported(value)) _targetCoreMT.CheckIdMode = ToBrimetoEnum(value); }
        }

        /// <summary>
        /// Used with a multi-track core: targetlock starts on, the core is switched to Adr, and an
        /// ActiveTrim3D prism target is created as the second core; the existing check-ID mode is
        /// kept.
        /// </summary>
        internal BrimetoMultiTrackActiveTarget(TorvaDor.Interfaces.TotalStation.Targets.IBrimetoMultiTrackTarget targetCore, ISsiTargets ssiTargets)
        {
            UseTargetlock = true;

            _targetCoreMT = targetCore;
            _targetCoreMT.WorkingMode = TorvaDor.Interfaces.TotalStation.Targets.WorkingMode.Adr;
            _targetCore = (TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget)ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.ActiveTrim3D);
        }
        /// <summary>
        /// Used with a prism core: targetlock starts off, and a new multi-track core is created in
        /// Adr mode with NoCheck as its check-ID mode.
        /// </summary>
        internal BrimetoMultiTrackActiveTarget(TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget targetCore, ISsiTargets ssiTargets)
        {
            UseTargetlock = false;

            _targetCore = targetCore;
            _targetCoreMT = (TorvaDor.Interfaces.TotalStation.Targets.IBrimetoMultiTrackTarget)ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoMultiTrack);
            _targetCoreMT.WorkingMode = TorvaDor.Interfaces.TotalStation.Targets.WorkingMode.Adr;
            _targetCoreMT.CheckIdMode = TorvaDor.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode.NoCheck;
        }

        internal TorvaDor.Interfaces.TotalStation.Targets.ITarget GetTargetCore()
        {
            return UseTargetlock ? _targetCoreMT : _targetCore;
        }

        public bool IsTargetlockSupported()
        {
            return _targetCoreMT.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.WorkingMode.Adr);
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
            return _targetCoreMT.ListSupportedTargetIds();
        }

        public bool IsSupported(BrimetoMultiTrackCheckIdMode mode)
        {
            return ListSupportedCheckIdModes().Contains(mode);
        }

        /// <summary>
        /// Mapping through FromBrimetoEnum can turn distinct core values into the same local
        /// NoCheck, so the sequence may contain repeats; Contains is unaffected.
        /// </summary>
        public IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes()
        {
            return _targetCoreMT.ListSupportedCheckIdModes().Select(x => FromBrimetoEnum(x));
        }

        /// <summary>
        /// Only InclCheck is kept; every other core value becomes NoCheck.
        /// </summary>
        private BrimetoMultiTrackCheckIdMode FromBrimetoEnum(TorvaDor.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode mode)
        {
            if (mode == TorvaDor.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode.InclCheck)
                return BrimetoMultiTrackCheckIdMode.InclCheck;
            return BrimetoMultiTrackCheckIdMode.NoCheck;
        }

        /// <summary>
        /// Anything but InclCheck is written to the core as NoCheck.
        /// </summary>
        private TorvaDor.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode ToBrimetoEnum(BrimetoMultiTrackCheckIdMode mode)
        {
            if (mode == BrimetoMultiTrackCheckIdMode.InclCheck)
                return TorvaDor.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode.InclCheck;
            return TorvaDor.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode.NoCheck;
        }

        /// <summary>
        /// e.g. targetlock on but unlocked, ID 2 and InclCheck give Type='BrimetoMultiTrackActive',
        /// Targetlock='Unlocked', Id='2', Mode='InclCheck', Search='Supported'; with targetlock off
        /// only Targetlock='Off' and Search follow Type.
        /// </summary>
        public override string ToString()
        {
            string retVal = $"Type='{TargetType}'";

            if (IsTargetlockSupported())
            {
                var tagetLock = UseTargetlock ? $"{TargetlockState}" : "Off";
                retVal += $", Targetlock='{tagetLock}'";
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
