using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.Interfaces.Utilities.Frame
{
    /// <summary>
    /// The vertical angles (radians from the zenith) a frame lies within.
    /// </summary>
    public interface IFrameVerticalLimits
    {
        double VerticalLimitMin { get; }

        double VerticalLimitMax { get; }
    }
}
