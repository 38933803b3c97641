/*
 * Immutable, serializable snapshot of a power level and whether the source is external.
 */
using System;

namespace GARTEBEX.InstrumentControl.Unit.Power
{
    [Serializable]
    public class PowerSource
    {
        public int Level { get; }
        public bool IsExternal { get; }

        public PowerSource(int level, bool isExternal)
        {
            Level = level;
            IsExternal = isExternal;
        }
    }
}
