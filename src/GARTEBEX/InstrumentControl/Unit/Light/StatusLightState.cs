/*
 * Patterns a status light can show, from off and on to flashing and fixed colours.
 */
namespace GARTEBEX.InstrumentControl.Unit.Light
{
    public enum StatusLightState
    {
        Off,
        On,
        SlowFlash,
        FastFlash,
        RedFixed,
        YellowFixed,
        GreenFlashing
    }
}
