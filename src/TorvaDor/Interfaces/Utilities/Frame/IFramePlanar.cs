using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A polygonal frame on a plane.
    /// </summary>
    public interface IFramePlanar : IFramePolygonal
    {
    }
}
