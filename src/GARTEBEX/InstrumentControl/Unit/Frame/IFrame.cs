/*
 * Base of the frame shapes, reporting which FrameType a frame is.
 */
namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    public interface IFrame
    {
        FrameType FrameType { get; }
    }
}
