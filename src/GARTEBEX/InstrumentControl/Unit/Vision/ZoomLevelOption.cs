/*
 * Vision-only zoom level that starts at 1, the same as DefaultZoomLevel, when built without an
 * argument. ToString gives ZoomLevel=value, for example ZoomLevel=1.
 */
using System;

namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    [Serializable]
    public sealed class ZoomLevelOption : IVisionOption
    {
        public const int DefaultZoomLevel = 1;

        public int ZoomLevel { get; set; } = 1;

        public ZoomLevelOption()
        {
            //nothing to do
        }

        public ZoomLevelOption(int zoomLevel)
        {
            ZoomLevel = zoomLevel;
        }

        public override string ToString()
        {
            return $"{nameof(ZoomLevel)}={ZoomLevel}";
        }
    }
}
