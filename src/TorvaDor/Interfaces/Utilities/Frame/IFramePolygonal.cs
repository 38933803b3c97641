using System.Collections.Generic;
using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A frame within a polygon of at least three vertices.
    /// </summary>
    public interface IFramePolygonal : IFrame, IFrameVerticalLimits, IFrameBounds
    {
        ICollection<HaVaAngles> VertexList { get; set; }
    }
}
