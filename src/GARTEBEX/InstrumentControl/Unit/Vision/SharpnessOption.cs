/*
 * Sharpness setting for vision or panorama. DefaultSharpness is 0, which matches what the
 * parameterless constructor leaves, and ToString gives Sharpness=value.
 */
using System;

namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    [Serializable]
    public sealed class SharpnessOption : IVisionOption, IPanoramaOption
    {
        public const int DefaultSharpness = 0;

        public int Sharpness { get; set; }

        public SharpnessOption()
        {
            //nothing to do
        }

        public SharpnessOption(int sharpness)
        {
            Sharpness = sharpness;
        }

        public override string ToString()
        {
            return $"{nameof(Sharpness)}={Sharpness}";
        }
    }
}
