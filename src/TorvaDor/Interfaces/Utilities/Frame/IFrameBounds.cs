using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.Interfaces.Utilities.Frame
{
    /// <summary>
    /// The rectangle bounding a frame, and its spans in radians.
    /// </summary>
    public interface IFrameBounds
    {
        IFrameRectangular BoundingFrame { get; }

        double HorizontalSpan { get; }

        double VerticalSpan { get; }
    }
}
