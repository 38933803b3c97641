/*
 * Brightness setting usable as a vision or panorama option. DefaultBrightness is 0, which is also
 * what the parameterless constructor leaves, and ToString prints it as Brightness=value.
 */
using System;

namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    [Serializable]
    public sealed class BrightnessOption : IVisionOption, IPanoramaOption
    {
        public const int DefaultBrightness = 0;

        public int Brightness { get; set; }

        public BrightnessOption()
        {
            //nothing to do
        }

        public BrightnessOption(int brightness)
        {
            Brightness = brightness;
        }

        public override string ToString()
        {
            return $"{nameof(Brightness)}={Brightness}";
        }
    }
}
