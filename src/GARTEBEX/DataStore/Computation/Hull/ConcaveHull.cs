using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Computation.Hull
{
    /// <summary>
    /// Traces a concave outline around a point set and returns the input indices of the outline
    /// vertices in boundary order.
    /// </summary>
    public static class ConcaveHull
    {
        /// <summary>
        /// concavity is a cosine threshold: an interior point splits an edge only when the angle it
        /// makes with the edge ends has a cosine below it. At -1 no edge is ever split, so the
        /// result is the convex hull. scaleFactor is the grid cell size used to find points near an
        /// edge.
        /// </summary>
        public static IEnumerable<int> Calculate(IEnumerable<Point2> points, double concavity, int scaleFactor = 0)
        {

            // Clamped to [-1, 1], the range of a cosine.
            concavity = Math.Min(concavity, 1);
            concavity = Math.Max(concavity, -1);

            var nodelist = new List<HullNode>();

            //getting node list from different line 
            for (var i = 0; i < points.Count(); i++)
            {
                var point = points.ElementAt(i);
                // Coincident points are kept once, under the index of their first occurrence, so
                // duplicates never form zero-length edges.
                if (!nodelist.Any(x => x.X == point.X && x.Y == point.Y))
                {
                    nodelist.Add(new HullNode(i, point.X.Comp, point.Y.Comp));
                }
            }
            //for later getting all the points in the examination
            var node_list = new List<HullNode>(nodelist);

            // edges along the border of nodes
            var edgelist = new List<HullNodeEdge>();

            // getting convex hull nodes
            var convexHull = ConvexHull.GrahamScan(nodelist);

            // connect to convex_hull of nodes
            for (int i = 0; i < convexHull.Count; i++)
            {
                // The modulo closes the ring by joining the last hull node back to the first.
                edgelist.Add(new HullNodeEdge(convexHull[i], convexHull[(i + 1) % convexHull.Count]));
            }

            //remove convexHull from node_list
            foreach (var edge in edgelist)
            {
                // Hull vertices are removed so only interior points remain candidates for
                // splitting.
                node_list.RemoveAll(x => x.Id == edge.Node0.Id);
                node_list.RemoveAll(x => x.Id == edge.Node1.Id);
            }

            // concave_hull = convex_hull
            var concave_hull = new List<HullNodeEdge>(edgelist);

            bool repeat;
            do
            {
                repeat = false;
                // The scan stops at the first split because the list has changed. The do loop then
                // re-sorts so the longest edges come first, and restarts.
                for (var i = 0; i < concave_hull.Count && !repeat; i++)
                {
                    var edge = concave_hull[i];

                    //feach the points  
                    var nearbyPoints = getNearbyPoints(edge, node_list, scaleFactor);
                    var dividedLines = getDividedLines(edge, nearbyPoints, concave_hull, concavity);


                    if (dividedLines.Any())
                    {
                        repeat = true;
                        // Node1 of the first new edge is the chosen point. Removing it stops it
                        // being picked for another edge.
                        node_list.Remove(node_list.Where(x => x.Id == dividedLines[0].Node1.Id).FirstOrDefault());
                        // New edges are appended before the old one is removed, so index i still
                        // points at the split edge.
                        concave_hull.AddRange(dividedLines);
                        concave_hull.RemoveAt(i);
                    }
                }

                //sorting again
                concave_hull = concave_hull.OrderByDescending(x => HullNodeEdge.Length(x.Node0, x.Node1)).ToList();
            } while (repeat);

            //getting from concave_hull to concave
            var concave = new List<HullNode> { concave_hull[0].Node0, concave_hull[0].Node1 };
            // Indexing the first edge assumes the hull has at least one edge. Every split keeps
            // the edge direction (Node0, then the new point, then Node1), so following Node0 from
            // the last added node walks the ring in order.
            concave_hull.RemoveAt(0);
            while (concave_hull.Any())
            {
                var tmp = concave_hull.Where(x => x.Node0.Id == concave[concave.Count - 1].Id).FirstOrDefault();
                concave.Add(tmp.Node1);
                concave_hull.Remove(tmp);
            }
            // The walk ends back at the start node, which would otherwise appear twice.
            if (concave[0].Id == concave[concave.Count - 1].Id)
            {
                concave.RemoveAt(0);
            }

            return concave.Select(x => x.Id).ToList();
        }

        // getting nearby points
        static List<HullNode> getNearbyPoints(HullNodeEdge edge, List<HullNode> nodeList, int scaleFactor)
        {
            var nearbyPoints = new List<HullNode>();
            // A second pass with a larger cell runs only if the first finds nothing. The cell
            // grows by integer 4/3, so 10 becomes 13; below 3 it stays the same.
            for (int j = 0; j < 2 && nearbyPoints.Count == 0; j++)
            {
                // define boundary of examination
                var boundary = getBoundary(edge, scaleFactor);

                // get nearby points
                foreach (var node in nodeList)
                {
                    // Points on an edge end are skipped because they would give a zero length in
                    // getCos.
                    if (node.X == edge.Node0.X && node.Y == edge.Node0.Y) continue;
                    if (node.X == edge.Node1.X && node.Y == edge.Node1.Y) continue;
                    // Points and boundary are compared in whole grid cells, or in raw coordinates
                    // when scaleFactor is zero. A point in any cell covered by the edge's bounding
                    // box counts as nearby.
                    var x = toCell(node.X, scaleFactor);
                    var y = toCell(node.Y, scaleFactor);
                    if (x >= boundary[0] && x <= boundary[2]
                        && y >= boundary[1] && y <= boundary[3])
                    {
                        nearbyPoints.Add(node);
                    }

                }

                scaleFactor = (scaleFactor * 4 / 3);
            }

            return nearbyPoints;
        }

        // define boundary of examination
        static double[] getBoundary(HullNodeEdge edge, int scaleFactor)
        {
            var node0 = edge.Node0;
            var node1 = edge.Node1;
            var xmin = toCell(Math.Min(node0.X, node1.X), scaleFactor);
            var ymin = toCell(Math.Min(node0.Y, node1.Y), scaleFactor);
            var xmax = toCell(Math.Max(node0.X, node1.X), scaleFactor);
            var ymax = toCell(Math.Max(node0.Y, node1.Y), scaleFactor);
            return new double[] { xmin, ymin, xmax, ymax };
        }

        // grid cell of a coordinate, or the coordinate itself when scaleFactor is zero
        static double toCell(double coordinate, int scaleFactor)
        {
            return scaleFactor == 0 ? coordinate : Math.Floor(coordinate / scaleFactor);
        }

        // get divided line
        static List<HullNodeEdge> getDividedLines(HullNodeEdge eddge, List<HullNode> nearbyPoints, List<HullNodeEdge> concave_hull, double concavity)
        {
            var dividedLineGroup = new List<HullNodeEdge>();
            var concaveNodeA = new List<HullNode>();
            foreach (var node in nearbyPoints)
            {
                // Determine whether the node is concave at the edge
                var cosTheta = getCos(eddge.Node0, eddge.Node1, node);

                // Determine whether the node is convex ()concave at the edge", if it is not, characterize it as concave
                if (cosTheta >= concavity)
                    continue;

                // the two points of the line, divided by concave point
                var newNodeEddge0 = new HullNodeEdge(eddge.Node0, node);
                var newNodeEddge1 = new HullNodeEdge(node, eddge.Node1);

                // check collide with the hull,
                // if yes, it is not the concave_hull
                if (lineCollidesWithHull(newNodeEddge0, concave_hull) || lineCollidesWithHull(newNodeEddge1, concave_hull))
                    continue;

                // Cos is kept on the node only to sort these candidates. It is overwritten each
                // time the node is tested.
                node.Cos = cosTheta;
                concaveNodeA.Add(node);
            }

            // order by cosTheta
            if (concaveNodeA.Count > 0)
            {
                // The widest angle wins, so the edge is pulled in toward the point nearest to it.
                concaveNodeA = concaveNodeA.OrderBy(p => p.Cos).ToList();
                dividedLineGroup.Add(new HullNodeEdge(eddge.Node0, concaveNodeA[0]));
                dividedLineGroup.Add(new HullNodeEdge(concaveNodeA[0], eddge.Node1));
            }

            return dividedLineGroup;
        }

        // see if the line colloids the concave hull,
        private static bool lineCollidesWithHull(HullNodeEdge line, List<HullNodeEdge> concave_hull)
        {
            foreach (var hullNodeEdge in concave_hull)
            {
                // Hull edges that share an end with the line touch it at that vertex and would
                // always count as intersecting, so they are ignored.
                if (line.Node0.Id != hullNodeEdge.Node0.Id && line.Node0.Id != hullNodeEdge.Node1.Id && line.Node1.Id != hullNodeEdge.Node0.Id && line.Node1.Id != hullNodeEdge.Node1.Id)
                {
                    if (doIntersect(line.Node0, line.Node1, hullNodeEdge.Node0, hullNodeEdge.Node1))
                    {
                        return true;
                    }
                }

            }
            return false;
        }

        // Law of cosines
        private static double getCos(HullNode a, HullNode b, HullNode o)
        {
            // With squared lengths, cos O = (oa² + ob² − ab²) / (2·oa·ob). For a=(0,0), b=(2,0),
            // o=(1,1) this is (2 + 2 − 4) / 4 = 0, a right angle.
            var oaPow2 = Math.Pow(a.X - o.X, 2) + Math.Pow(a.Y - o.Y, 2);
            var obPow2 = Math.Pow(b.X - o.X, 2) + Math.Pow(b.Y - o.Y, 2);
            var abPow2 = Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2);
            // Rounded to 4 decimals before the threshold test and the sort.
            return Math.Round((oaPow2 + obPow2 - abPow2) / (2 * Math.Sqrt(oaPow2 * obPow2)), 4);
        }

        // To judge whether the line segments intersect, see mathematical foundation of computer graphics P16
        private static bool doIntersect(HullNode p1, HullNode q1, HullNode p2, HullNode q2)
        {
            // The triangle direction of the quadrilateral
            var o1 = orientation(p1, q1, p2);
            var o2 = orientation(p1, q1, q2);
            var o3 = orientation(p2, q2, p1);
            var o4 = orientation(p2, q2, q1);

            // The ends of each segment lie on opposite sides of the other segment, which is a
            // proper crossing.
            if (o1 != o2 && o3 != o4)
                return true;

            // In the collinear cases the segments meet only if an end lies within the other
            // segment. Touching counts as a collision.
            if (o1 == 0 && onSegment(p1, p2, q1))
                return true;

            if (o2 == 0 && onSegment(p1, q2, q1))
                return true;

            if (o3 == 0 && onSegment(p2, p1, q2))
                return true;

            if (o4 == 0 && onSegment(p2, q1, q2))
                return true;

            return false;
        }

        /// <summary>
        /// Determine whether <paramref name="q"/> is on <paramref name="p"/> and <paramref name="r"/>'s segment
        /// </summary>
        private static bool onSegment(HullNode p, HullNode q, HullNode r)
        {
            // A bounding-box test is enough because callers reach it only when the three points
            // are collinear.
            if (q.X <= Math.Max(p.X, r.X) && q.X >= Math.Min(p.X, r.X) &&
                q.Y <= Math.Max(p.Y, r.Y) && q.Y >= Math.Min(p.Y, r.Y))
            {
                return true;
            }

            return false;
        }

        // orientation == 0: The points are collinear
        // orientation == 1: Clockwise
        // orientation == 2: Counterclockwise
        // https://baike.baidu.org/item/%E5%89%8D%E5%90%91%E5%8F%89%E4%B9%98%E7%AE%97%E6%B3%95
        private static int orientation(HullNode p, HullNode q, HullNode r)
        {
            // This is the sign of the cross product. For p=(0,0), q=(1,0), r=(1,1) it is 0·0 − 1·1
            // = −1, which gives 2. The test for zero is exact, so nearly collinear points still
            // get a direction.
            var value = (q.Y - p.Y) * (r.X - q.X) - (q.X - p.X) * (r.Y - q.Y);
            if (value == 0)
            {
                // collinear
                return 0;
            }

            return (value > 0) ? 1 : 2; // clock or counterclockwise
        }

        /// <summary>
        /// NodeEdge
        /// </summary>
        private class HullNodeEdge
        {
            public HullNode Node0 { get; }
            public HullNode Node1 { get; }

            public HullNodeEdge(HullNode node0, HullNode node1)
            {
                Node0 = node0;
                Node1 = node1;
            }

            /// <summary>
            /// Returns the squared length. It is used only for ordering, and squaring keeps the
            /// order.
            /// </summary>
            public static double Length(HullNode node1, HullNode node2)
            {
                return Math.Pow(node1.Y - node2.Y, 2) + Math.Pow(node1.X - node2.X, 2);
            }

            public override string ToString()
            {
                return string.Format("{0} {1}", Node0, Node1);
            }
        }
    }

    /// <summary>
    /// A point together with its index in the input sequence. Hull edges are linked by Id, not by
    /// coordinates.
    /// </summary>
    internal class HullNode
    {
        /// <summary> X  </summary>
        public double X { get; }

        /// <summary> Y </summary>
        public double Y { get; }

        /// <summary> Id, index of the source point</summary>
        public int Id { get; }

        public double Cos { get; set; }

        public HullNode(int id, double x, double y)
        {
            Id = id;
            X = x;
            Y = y;
        }

        public override string ToString()
        {
            return string.Format("{0}:({1}, {2})", Id, X, Y);
        }
    }
}
