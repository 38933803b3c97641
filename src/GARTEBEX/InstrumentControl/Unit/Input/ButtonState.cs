/*
 * What a button did: pressed down, released, or held long.
 */
namespace GARTEBEX.InstrumentControl.Unit.Input
{
    public enum ButtonState
    {
        Down,
        Up,
        LongPress
    }
}
