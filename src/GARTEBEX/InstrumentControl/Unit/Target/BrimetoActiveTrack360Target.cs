/*
 * Wraps an active-track 360 target with two device cores: an active-track core that carries the
 * target ID, working mode and lock state, and a plain prism core. The constructor receives one of
 * them and creates the other through the ssiTargets factory. UseTargetlock decides which core
 * GetTargetCore returns, while ID, support and lock queries always go to the active-track core. No
 * check-ID mode is exposed here.
 */
using GARTEBEX.DataStore.Entity.Survey;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public sealed class BrimetoActiveTrack360Target : IBrimetoActiveTrack360Target
    {
        private readonly TorvaDor.Interfaces.TotalStation.Targets.IBrimetoActiveTrack360Target _targetCoreAT;
        private readonly TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget _targetCore;

        public GARTEBEX.DataStore.Entity.Survey.TargetType TargetType => GARTEBEX.DataStore.Entity.Survey.TargetType.BrimetoActiveTrack360;

        public bool UseTargetlock { get; set; }

        /// <summary>
        /// Locked only when UseTargetlock is on, Adr is supported and the active-track core reports
        /// Locked; every other combination gives Unlocked.
        /// </summary>
        public TargetlockState TargetlockState
        {
            get
            {
                if (!UseTargetlock)
                    return TargetlockState.Unlocked;
                if (IsTargetlockSupported())
                    return _targetCoreAT.State == TargetState.Locked ? TargetlockState.Locked : TargetlockState.Unlocked;
                return TargetlockState.Unlocked;
            }
        }

        public int TargetId
        {
            get { return _targetCoreAT.TargetId; }
            // IDs outside ListSupportedTargetIds are ignored without error, leaving the core's
            // current ID unchanged.
            set { if (IsSupported(value)) _targetCoreAT.TargetId = value; }
        }

        /// <summary>
        /// Used with an active-track core: targetlock starts on, the core is switched to Adr, and
        /// an ActiveTrim3D prism target is created as the second core.
        /// </summary>
        internal BrimetoActiveTrack360Target(TorvaDor.Interfaces.TotalStation.Targets.IBrimetoActiveTrack360Target targetCore, ISsiTargets ssiTargets)
        {
            UseTargetlock = true;

            _targetCoreAT = targetCore;
            _targetCoreAT.WorkingMode = WorkingMode.Adr;
            _targetCore = (TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget)ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.ActiveTrim3D);
        }
        /// <summary>
        /// Used with a prism core: targetlock starts off, and an active-track core is created and
        /// put in Adr mode; no ID is set here.
        /// </summary>
        internal BrimetoActiveTrack360Target(TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget targetCore, ISsiTargets ssiTargets)
        {
            UseTargetlock = false;

            _targetCore = targetCore;
            _targetCoreAT = (TorvaDor.Interfaces.TotalStation.Targets.IBrimetoActiveTrack360Target)ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoActiveTrack360);
            _targetCoreAT.WorkingMode = WorkingMode.Adr;
        }

        internal TorvaDor.Interfaces.TotalStation.Targets.ITarget GetTargetCore()
        {
            // Follows UseTargetlock at call time, so toggling it swaps the core callers receive.
            return UseTargetlock ? _targetCoreAT : _targetCore;
        }

        public bool IsTargetlockSupported()
        {
            return _targetCoreAT.IsSupported(WorkingMode.Adr);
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
            return _targetCoreAT.ListSupportedTargetIds();
        }

        /// <summary>
        /// Id is appended only while targetlock is on; e.g. locked with ID 5 gives
        /// Type='BrimetoActiveTrack360', Targetlock='Locked', Id='5', Search='Supported'.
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
                    retVal += $", Id='{TargetId}'";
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
