using System;
using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.Interfaces.Utilities.Frame
{
    /// <summary>
    /// An area to scan or capture, seen from the instrument.
    /// </summary>
    public interface IFrame : IEquatable<IFrame>
    {
        FrameType FrameType { get; }
    }
}
