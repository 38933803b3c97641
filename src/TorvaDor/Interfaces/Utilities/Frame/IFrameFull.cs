using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.Interfaces.Utilities.Frame
{
    /// <summary>
    /// The full circle between the vertical limits.
    /// </summary>
    public interface IFrameFull : IFrame, IFrameVerticalLimits, IFrameBounds
    {
    }
}
