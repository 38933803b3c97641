/*
 * Wraps a direct reflex device target and exposes its laser pointer. Every read and write of the
 * laser flag is gated on whether the core reports laser support.
 */
using GARTEBEX.DataStore.Entity.Survey;
using System;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public sealed class BrimetoDirectReflexTarget : IDirectReflexTarget
    {
        private readonly TorvaDor.Interfaces.TotalStation.Targets.IDirectReflexTarget _targetCore;

        public GARTEBEX.DataStore.Entity.Survey.TargetType TargetType => GARTEBEX.DataStore.Entity.Survey.TargetType.DirectReflex;

        /// <summary>
        /// Reads false whenever the laser is unsupported, whatever the core flag holds; setting it
        /// is then ignored.
        /// </summary>
        public bool UseLaser
        {
            get { return IsLaserSupported() && _targetCore.UseLaserPointer;}
            set { if (IsLaserSupported()) _targetCore.UseLaserPointer = value;}
        }

        internal BrimetoDirectReflexTarget(TorvaDor.Interfaces.TotalStation.Targets.IDirectReflexTarget targetCore)
        {
            _targetCore = targetCore;
        }

        internal TorvaDor.Interfaces.TotalStation.Targets.ITarget GetTargetCore()
        {
            return _targetCore;
        }

        public bool IsLaserSupported()
        {
            return _targetCore.IsLaserSupported;
        }

        /// <summary>
        /// Without laser support the text is just Type='DirectReflex'; with it, Laser='On' or
        /// Laser='Off' is appended.
        /// </summary>
        public override string ToString()
        {
            string retVal = $"Type='{TargetType}'";

            if (IsLaserSupported())
            {
                var laser = UseLaser ? "On" : "Off";
                retVal += $", Laser='{laser}'";
            }
            return retVal;
        }
    }
}
