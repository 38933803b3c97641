/*
 * Focus setting read from IVisionUnitControl.FocusMode and passed to SetFocusMode.
 */
namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    public enum FocusMode
    {
        Auto,
        Manual,
    }
}
