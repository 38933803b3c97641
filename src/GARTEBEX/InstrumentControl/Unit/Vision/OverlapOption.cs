/*
 * Panorama overlap setting as an integer that ToString shows with a percent sign, so 30 becomes
 * Overlap=30%. The parameterless constructor leaves the value at 0.
 */
using System;

namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    [Serializable]
    public sealed class OverlapOption : IPanoramaOption
    {
        public int Overlap { get; set; }

        public OverlapOption()
        {
            //nothing to do
        }

        public OverlapOption(int overlap)
        {
            Overlap = overlap;
        }

        public override string ToString()
        {
            return $"{nameof(Overlap)}={Overlap}%";
        }
    }
}
