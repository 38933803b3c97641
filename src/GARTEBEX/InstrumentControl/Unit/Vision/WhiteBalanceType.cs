/*
 * Default is member 0, so default(WhiteBalanceType) is Default.
 */
namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    public enum WhiteBalanceType
    {
        Default,
        Auto,
        Daylight,
        Cloudy,
        LightBulb,
        Neon,
        Customizable,
    }
}
