/*
 * Immutable, serializable pair of tilt angles named Trunnion and Sighting, both set in the
 * constructor.
 */
using GARTEBEX.Model.Raw;
using System;

namespace GARTEBEX.InstrumentControl.Unit.Tilt
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    [Serializable]
    public sealed class TiltData
    {
        public Angle Trunnion { get; }
        public Angle Sighting { get; }

        public TiltData(Angle trunnion, Angle sighting)
        {
            Trunnion = trunnion;
            Sighting = sighting;
        }
    }
}
