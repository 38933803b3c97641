using System.Collections.Generic;
using System.Linq;

namespace GARTEBEX.Model.Geometry.Shape
{
    /// <summary>
    /// Plane triangle given by its three vertices in order.
    /// </summary>
    public class Triangle2
    {
        public IEnumerable<Point2> Vertices { get; }

        public Triangle2(IEnumerable<Point2> vertices)
        {
            Vertices = vertices.ToArray();
        }
    }
}
