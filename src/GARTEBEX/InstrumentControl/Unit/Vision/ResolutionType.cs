/*
 * Default is 0 and the other members carry fixed codes 1 to 11, so their int values stay the same
 * if members are reordered.
 */
namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    public enum ResolutionType
    {
        Default = 0,
        QQVGA160x120 = 1,
        QVGA320x240 = 2,
        VGA640x480 = 3,
        WVGA16TH184x120 = 4,
        WVGA4TH376x240 = 5,
        WVGA752x480 = 6,
        XGA16TH256x192 = 7,
        XGA4TH512x384 = 8,
        XGA1024x768 = 9,
        QXGA2048x1536 = 10,
        FiveMP2592x1944 = 11,
    }
}
