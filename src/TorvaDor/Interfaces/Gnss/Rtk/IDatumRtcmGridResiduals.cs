using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Grid residuals received in RTCM messages.
    /// </summary>
    public interface IDatumRtcmGridResiduals
    {
        int MessageNumber { get; set; }
        int SystemIDNumber { get; set; }
        int HorizontalShiftIndicator { get; set; }
        int VerticalShiftIndicator { get; set; }
        double GridAreaLatOrigin { get; set; }
        double GridAreaLongOrigin { get; set; }
        double GridAreaLatSpacing { get; set; }
        double GridAreaLongSpacing { get; set; }
        double MeanLatOffset { get; set; }
        double MeanLongOffset { get; set; }
        double MeanAltOffset { get; set; }
        IEnumerable<double> LatOffsets { get; set; }
        IEnumerable<double> LongOffsets { get; set; }
        IEnumerable<double> AltOffsets { get; set; }
        int HorizontalInterpolationMethod { get; set; }
        int VerticalInterpolationMethod { get; set; }
        int HorizontalGridQualityIndicator { get; set; }
        int VerticalGridQualityIndicator { get; set; }
        int ModifiedJulianDate { get; set; }
    }
}
