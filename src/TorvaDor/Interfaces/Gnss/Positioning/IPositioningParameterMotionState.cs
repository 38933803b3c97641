using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The expected motion of the receiver.
    /// </summary>
    public interface IPositioningParameterMotionState : IPositioningParameter
    {
        MotionState State { get; set; }
        IEnumerable<MotionState> ListSupportedMotionStates();
    }
}
