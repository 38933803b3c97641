/*
 * Whether the track light is off or on.
 */
namespace GARTEBEX.InstrumentControl.Unit.Light
{
    public enum TrackLightState
    {
        Off,
        On
    }
}
