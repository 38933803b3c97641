/*
 * The two states a display can be in, off or on.
 */
using GARTEBEX.InstrumentControl.Unit.Focus;

namespace GARTEBEX.InstrumentControl.Unit.Display
{
    public enum DisplayState
    {
        Off,
        On
    }
}
