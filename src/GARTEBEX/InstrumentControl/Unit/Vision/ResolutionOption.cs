/*
 * Resolution setting for vision or panorama. Unlike QualityOption, the parameterless constructor
 * leaves Resolution at the enum's zero value rather than assigning ResolutionType.Default.
 * ToString gives Resolution=value.
 */
using System;

namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    [Serializable]
    public sealed class ResolutionOption : IVisionOption, IPanoramaOption
    {
        private const ResolutionType DefaultResolution = ResolutionType.Default;

        public ResolutionType Resolution { get; set; }

        public ResolutionOption()
        {
            //nothing to do
        }

        public ResolutionOption(ResolutionType resolution)
        {
            Resolution = resolution;
        }

        public override string ToString()
        {
            return $"{nameof(Resolution)}={Resolution}";
        }
    }
}
