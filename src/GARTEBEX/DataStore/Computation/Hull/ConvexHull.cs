using System;
using System.Collections.Generic;
using System.Linq;

namespace GARTEBEX.DataStore.Computation.Hull
{
    /// <summary>
    /// Convex hull of a node set.
    /// </summary>
    internal static class ConvexHull
    {
        /// <summary>
        /// Graham scan: the hull nodes counter-clockwise, starting from the lowest node (lowest X
        /// on a tie). Nodes on a hull edge between two corners are left out.
        /// </summary>
        public static List<HullNode> GrahamScan(List<HullNode> nodes)
        {
            if (nodes.Count < 3) return new List<HullNode>(nodes);

            var start = nodes.OrderBy(n => n.Y).ThenBy(n => n.X).First();
            var sorted = nodes.Where(n => n != start)
                .OrderBy(n => Math.Atan2(n.Y - start.Y, n.X - start.X))
                .ThenBy(n => (n.X - start.X) * (n.X - start.X) + (n.Y - start.Y) * (n.Y - start.Y));

            var hull = new List<HullNode> { start };
            foreach (var node in sorted)
            {
                while (hull.Count > 1 && Cross(hull[hull.Count - 2], hull[hull.Count - 1], node) <= 0)
                    hull.RemoveAt(hull.Count - 1);
                hull.Add(node);
            }
            return hull;
        }

        /// <summary>
        /// Positive when o→a→b turns counter-clockwise.
        /// </summary>
        private static double Cross(HullNode o, HullNode a, HullNode b)
            => (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
    }
}
