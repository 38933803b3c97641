/*
 * Panorama-only option that switches fixed exposure on or off. The parameterless constructor
 * leaves it false, and ToString renders FixedExposure=True or FixedExposure=False.
 */
using System;

namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    [Serializable]
    public sealed class FixedExposureOption : IPanoramaOption
    {
        public bool FixedExposure { get; set; }

        public FixedExposureOption()
        {
            //nothing to do
        }

        public FixedExposureOption(bool fixedExposure)
        {
            FixedExposure = fixedExposure;
        }

        public override string ToString()
        {
            return $"{nameof(FixedExposure)}={FixedExposure}";
        }
    }
}
