/*
 * Status lights that can be addressed; only the white LED is listed.
 */
namespace GARTEBEX.InstrumentControl.Unit.Light
{
    public enum StatusLightType
    {
        WhiteLED
    }
}
