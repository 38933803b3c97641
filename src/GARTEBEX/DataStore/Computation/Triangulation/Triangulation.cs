/*
 * Splits a polygon, given as its vertices in outline order, into triangles by cutting off one
 * corner at a time. Working state lives in static fields that each Calculate call clears and
 * rebuilds; DetecteTriangle runs until three vertices remain, each call cutting a corner, dropping
 * a straight one or moving the candidate along, and the last three form the final triangle. The
 * Point3 overloads triangulate X and Y in 2D, then build triangles from the original 3D points by
 * index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Geometry.Shape;

namespace GARTEBEX.DataStore.Computation.Triangulation
{
    public static class Triangulation
    {
        private static readonly List<Vector3> Vertices = new List<Vector3>();
        private static readonly List<int> Triangles = new List<int>();
        /// <summary>
        /// True marks a vertex that has been cut off or dropped; only false entries still belong to
        /// the remaining polygon.
        /// </summary>
        private static readonly Dictionary<int, bool> VerticesBuffer = new Dictionary<int, bool>();

        private static int _curIndex;
        private static int _nextIndex;
        private static int _prevIndex;

        /// <summary>
        /// Turn sign recorded at a candidate that had to be passed over; NaN means no reference,
        /// and the next step restarts from the farthest vertex.
        /// </summary>
        private static double _prevDirection = double.NaN;

        public static IEnumerable<Triangle2> Calculate(IEnumerable<Point2> vertices)
        {
            return Calculate(vertices, out _);
        }

        public static IEnumerable<Triangle2> Calculate(IEnumerable<Point2> vertices, out IEnumerable<int[]> triangleVertices)
        {
            Vertices.Clear();
            VerticesBuffer.Clear();
            Triangles.Clear();
            _prevDirection = double.NaN;

            Vertices.AddRange(from x in vertices select new Vector3(x.X.Comp, x.Y.Comp, 0));

            for (var index = 0; index < vertices.Count(); index++)
                VerticesBuffer.Add(index, false);

            while (VerticesBuffer.Where(buf => !buf.Value).ToArray().Length > 3)
            {
                DetecteTriangle();
            }

            Triangles.AddRange(VerticesBuffer.Where(x => !x.Value).Select(x => x.Key));

            var triangle = new List<Triangle2>();
            var vertexes = new List<int[]>();
            // Stepping by three while i + 2 < Count ignores a trailing group of fewer than three,
            // so input with under three vertices gives no triangles.
            for (var i = 0; i + 2 < Triangles.Count; i += 3)
            {
                vertexes.Add(new        int[] { Triangles[i], Triangles[i + 1], Triangles[i + 2] });
                var p1 = new Point2(Vertices[Triangles[i]].X, Vertices[Triangles[i]].Y);
                var p2 = new Point2(Vertices[Triangles[i + 1]].X, Vertices[Triangles[i + 1]].Y);
                var p3 = new Point2(Vertices[Triangles[i + 2]].X, Vertices[Triangles[i + 2]].Y);
                var t = new Triangle2(new[] { p1, p2, p3 });
                triangle.Add(t);
            }


            triangleVertices = vertexes;

            return triangle;
        }

        public static IEnumerable<Triangle3> Calculate(IEnumerable<Point3> vertices)
        {
            return Calculate(vertices, out _);
        }

        /// <summary>
        /// A null input counts as empty; the 2D result's index triples are mapped back to the input
        /// points, so each triangle keeps the original Z values.
        /// </summary>
        public static IEnumerable<Triangle3> Calculate(IEnumerable<Point3> boundaryPoints, out IEnumerable<int[]> triangleVertices)
        {
            if (boundaryPoints == null)
                boundaryPoints = new List<Point3>();

            Calculate(boundaryPoints.Select(x => new Point2(x.X, x.Y)).ToList(), out triangleVertices);

            var triangles = new List<Triangle3>();

            for (var i = 0; i < triangleVertices.Count(); i++)
            {
                var vertices = triangleVertices.ElementAt(i);
                var p1 = boundaryPoints.ElementAt(vertices[0]);
                var p2 = boundaryPoints.ElementAt(vertices[1]);
                var p3 = boundaryPoints.ElementAt(vertices[2]);
                var t = new Triangle3(new[] { p1, p2, p3 });
                triangles.Add(t);
            }

            return triangles;
        }

        private static void DetecteTriangle()
        {
            // With no reference the walk starts at the remaining vertex farthest from the origin,
            // which is a convex hull vertex and so turns the same way as the outline.
            if (double.IsNaN(_prevDirection))
                FindFarPoint();

            var cur = Vertices[_curIndex];
            var next = Vertices[_nextIndex];
            var prev = Vertices[_prevIndex];

            var r1 = next - cur;
            var r2 = prev - cur;

            var dot = Vector3.DotProduct(Vector3.Normalize(r1), Vector3.Normalize(r2));
            // Rounding can push the dot product of two unit vectors just past ±1, where Math.Acos
            // returns NaN; the clamp avoids that, and 57.29578 converts the result from radians to
            // degrees.
            dot = dot > 1 ? 1 : dot;
            dot = dot < -1 ? -1 : dot;
            // A straight angle, as at a vertex in the middle of an edge, adds nothing to the
            // outline, so that vertex is dropped without a triangle and the walk moves on.
            if (Math.Acos(dot) * 57.29578 >= 180)
            {
                VerticesBuffer[_curIndex] = true;
                MoveToNext();
                return;
            }

            if (!double.IsNaN(_prevDirection))
            {
                var direction = GetCurrentDirection();
                // The reference sign comes only from the farthest vertex or from candidates that
                // already passed this test, so an opposite sign marks a corner bending the other
                // way, which is skipped; a zero direction is not skipped here.
                if (_prevDirection < 0 && direction > 0 || _prevDirection > 0 && direction < 0)
                {
                    MoveToNext();
                    return;
                }
            }

            if (IsIncludePoint())
            {
                _prevDirection = GetCurrentDirection();
                MoveToNext();
                return;
            }

            // Cutting: the reference is cleared so the next call restarts from the farthest
            // vertex, the triangle (cur, next, prev) is stored, and cur is marked removed, which
            // joins next and prev directly.
            _prevDirection = double.NaN;

            Triangles.Add(_curIndex);
            Triangles.Add(_nextIndex);
            Triangles.Add(_prevIndex);
            VerticesBuffer[_curIndex] = true;
        }

        private static bool IsIncludePoint()
        {
            foreach (var index in VerticesBuffer.Keys)
            {
                if (VerticesBuffer[index]) continue;
                if (index == _curIndex || index == _nextIndex || index == _prevIndex) continue;

                if (CheckInPoint(Vertices[index]))
                    return true;
            }
            return false;
        }

        private static double GetCurrentDirection()
        {
            var next = Vertices[_nextIndex] - Vertices[_curIndex];
            next = Vector3.Normalize(next);

            var prev = Vertices[_prevIndex] - Vertices[_curIndex];
            prev = Vector3.Normalize(prev);

            // Z component of the cross product of the unit vectors toward next and prev: its sign
            // is the turn direction at cur and its size the sine of the angle between them.
            return next.X * prev.Y - next.Y * prev.X;
        }

        private static bool CheckInPoint(Vector3 target)
        {
            var points = new[]
            {
                Vertices[_curIndex],
                Vertices[_nextIndex],
                Vertices[_prevIndex]
            };

            var last = Vector3.Empty;

            for (var i = 0; i < points.Length; i++)
            {
                var r1 = target - points[i];
                var r2 = target - points[(i + 1) % points.Length];

                // With every Z equal to 0, each cross product lies along ±Z, so its normalized
                // form is (0, 0, 1) or (0, 0, −1); the 0.99 test then requires all three edges to
                // give the same sign, meaning the target is on the same side of each edge.
                var cross = Vector3.CrossProduct(r1, r2);
                cross = Vector3.Normalize(cross);

                if (!last.Has2D)
                    last = cross;
                else if (Vector3.DotProduct(last, cross) <= 0.99)
                    return false;
            }

            return true;
        }

        private static void MoveToNext()
        {
            // The candidate moves to the next remaining vertex in index order, and its neighbours
            // are found again among remaining vertices.
            _curIndex = FindNextIndex(_curIndex);
            _nextIndex = FindNextIndex(_curIndex);
            _prevIndex = FindPrevIndex(_curIndex);
        }

        private static void FindFarPoint()
        {
            var far = -1;
            var farDist = double.NaN;
            foreach (var index in VerticesBuffer.Keys)
            {
                if (VerticesBuffer[index]) continue;

                var dist = Vector3.Distance(Vector3.Zero, Vertices[index]);
                // The strict comparison keeps the earlier vertex, in key order, when two are
                // equally far.
                if (!double.IsNaN(farDist) && !(dist > farDist)) continue;

                farDist = dist;
                far = index;
            }

            _curIndex = far;
            _nextIndex = FindNextIndex(_curIndex);
            _prevIndex = FindPrevIndex(_curIndex);
        }

        private static int FindNextIndex(int start)
        {
            var next = start;

            do
            {
                // Wraps from the last index to 0 and skips removed vertices. Example: with 5
                // vertices and vertex 0 removed, start 4 gives 1; FindPrevIndex mirrors this,
                // wrapping from 0 to the last index.
                next = (next + 1) % Vertices.Count;
            }
            while (VerticesBuffer[next]);

            return next;
        }

        private static int FindPrevIndex(int start)
        {
            var prev = start;

            do
            {
                prev = (prev - 1) < 0 ? Vertices.Count - 1 : prev - 1;
            }
            while (VerticesBuffer[prev]);

            return prev;
        }
    }
}
