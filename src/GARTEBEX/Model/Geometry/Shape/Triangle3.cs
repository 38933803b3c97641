using System.Collections.Generic;
using System.Linq;

namespace GARTEBEX.Model.Geometry.Shape
{
    /// <summary>
    /// Spatial triangle given by its three vertices in order.
    /// </summary>
    public class Triangle3
    {
        public IEnumerable<Point3> Vertices { get; }

        public Triangle3(IEnumerable<Point3> vertices)
        {
            Vertices = vertices.ToArray();
        }
    }
}
