/*
 * Plane and 3D coordinate geometry on the project's Point2, Point3, Distance and Angle types. It
 * covers a point-in-polygon winding test, perpendicular offsets of a segment, several intersection
 * constructions (line–line, circle–circle, circle–line, bearing–bearing, station-and-offset, equal
 * division), triangle and polygon areas through triangulation, azimuths and included angles, and
 * internal and external division points. Every member is a static method, and no state is shared
 * between calls. The public intersection and widening methods first rebuild their inputs from Comp
 * values, then work on Raw doubles through the private helpers WideningInternal and
 * Intersection4pt. Rejected input usually comes back as Point2.Empty, an empty list or Square.NaN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Geometry.Shape;
using GARTEBEX.Model.Raw;
using GARTEBEX.DataStore.Computation.Triangulation;

namespace GARTEBEX.DataStore.Computation
{
    /// <summary>
    /// Computational geometry
    /// </summary>
    public static class Cogo
    {
        /// <summary>
        /// Determines whether point is include in polygon
        /// </summary>
        /// <returns><c>true</c> if is include the specified boundaryPoints point; otherwise, <c>false</c>.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        /// <param name="point">Point.</param>
        public static bool IsInclude(IEnumerable<Point2> boundaryPoints, Point2 point)
        {
            // Signed crossing tally: +1 for each edge that crosses the horizontal through point
            // going upward to the right of point, -1 for each such downward crossing. It ends as
            // the winding number, and the result applies the nonzero rule, so a point inside a
            // self-overlapping loop still counts as included.
            var count = 0;
            for (int i = 0; i < boundaryPoints.Count(); i++)
            {
                var p1 = boundaryPoints.ElementAt(i);
                // The modulo joins the last vertex back to the first, so the ring need not repeat
                // its start point. If it does repeat, that closing edge has zero length and can
                // never pass the crossing tests.
                var p2 = boundaryPoints.ElementAt((i + 1) % boundaryPoints.Count());
                // Half-open Y test (lower end included, upper end excluded): a vertex lying
                // exactly at point.Y is counted once for the two edges meeting there, and
                // horizontal edges never count.
                if (p1.Y <= point.Y && p2.Y > point.Y)
                {
                    // Fraction along the edge where its Y equals point.Y. The Y test above
                    // guarantees p1.Y differs from p2.Y, so the divisor is never zero.
                    double t = (point.Y - p1.Y).Comp / (p2.Y - p1.Y).Comp;
                    // Counts the crossing only when point lies strictly left of it, i.e. a ray
                    // from point toward +X meets the edge.
                    if (point.X < p1.X + t * (p2.X - p1.X))
                        count++;
                }
                if (p1.Y > point.Y && p2.Y <= point.Y)
                {
                    double t = (point.Y - p1.Y).Comp / (p2.Y - p1.Y).Comp;
                    if (point.X < p1.X + t * (p2.X - p1.X))
                        count--;
                }
            }
            // Example with the square (0,0),(1,0),(1,1),(0,1) and point (0.5,0.5): edge
            // (1,0)-(1,1) crosses upward at X=1, giving +1; edge (0,1)-(0,0) crosses downward at
            // X=0, which is not right of 0.5. Count is 1, so the result is true.
            return count != 0;
        }

        /// <summary>
        /// Projection
        /// </summary>
        /// <param name="a">tail</param>
        /// <param name="b">head</param>
        /// <param name="wide">wid</param>
        /// <param name="isRight">base side</param>
        /// <param name="sp">start projection</param>
        /// <param name="ep">end projection</param>
        public static void Widening(Point2 a, Point2 b, Distance wide, bool isRight,
            out Point2 sp, out Point2 ep)
        {
            // Rebuilds the ends and width from their Comp values; the shared routine below then
            // reads coordinates through Raw and the width through Comp.
            a = new Point2(a.X.Comp, a.Y.Comp);
            b = new Point2(b.X.Comp, b.Y.Comp);
            wide = new Distance(wide.Comp);
            WideningInternal(a, b, wide, isRight, out sp, out ep);
        }

        /// <summary>
        /// Moves segment a–b sideways by wide: sp becomes the offset of a and ep the offset of b,
        /// both on the side chosen by isRight. Ends must differ, since the segment length is a
        /// divisor. Both public callers in this class reject equal ends first.
        /// </summary>
        private static void WideningInternal(Point2 a, Point2 b, Distance wide, bool isRight,
            out Point2 sp, out Point2 ep)
        {
            // Reversing the segment flips the direction angle by a half turn, so the single +90°
            // normal used below lands on the opposite side; the outputs are swapped back at the
            // end.
            if (!isRight)
            {
                var tmp = b;
                b = a;
                a = tmp;
            }
            #region test
            double x1 = a.X.Raw, y1 = a.Y.Raw;
            double x2 = b.X.Raw, y2 = b.Y.Raw;
            // Atan2 gives the full direction of the segment, including vertical segments.
            var fAlpha = Math.Atan2(y2 - y1, x2 - x1);
            double h_mm = wide.Comp;
            // l_mm is the segment length, always positive for distinct ends.
            double l_mm = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            // eplMM is the diagonal of the l × h rectangle. In the next lines eplMM_a1 reduces
            // algebraically to l_mm, and the Heron-based h2_mm reduces to h_mm, up to rounding.
            double eplMM = Math.Sqrt(l_mm * l_mm + h_mm * h_mm);
            double eplMM_a1 = (eplMM * eplMM - h_mm * h_mm + l_mm * l_mm) / (2 * l_mm);
            double s = (h_mm + eplMM + l_mm) / 2;
            double h2_mm = 2 * Math.Sqrt(s * (s - h_mm) * (s - eplMM) * (s - l_mm)) / l_mm;
            // Net effect: ep = b + h·(−sin α, cos α). Example: a=(0,0), b=(10,0), wide=2, isRight
            // true gives α=0, so ep=(10,2) and sp=(0,2); with isRight false the same input gives
            // sp=(0,-2) and ep=(10,-2).
            double x = eplMM_a1 * Math.Cos(fAlpha);
            double xp = h2_mm * Math.Sin(fAlpha);
            double y = eplMM_a1 * Math.Sin(fAlpha);
            double yp = h2_mm * Math.Cos(fAlpha);

            ep = new Point2(x - xp + x1, y + yp + y1);
            // sp is ep moved back by the full segment vector, so the offset segment keeps the
            // original length and direction.
            sp = new Point2(ep.X.Raw - (x2 - x1), ep.Y.Raw - (y2 - y1));

            // Restores the caller's order, so that sp again belongs to the original a after the
            // earlier swap.
            if (!isRight)
            {
                var tmp = ep;
                ep = sp;
                sp = tmp;
            }
            #endregion
        }

        /// <summary>
        /// Returns the station point at distance len along a→b (or len behind a when isBack),
        /// followed by its perpendicular offset by wide when wide &gt; 0. Offsets use the a→b
        /// direction in every branch, so isRight means the same side throughout.
        /// </summary>
        public static IEnumerable<Point2> Intersection(Point2 a, Point2 b,
            Distance len, bool isBack, Distance wide, bool isRight)
        {
            // Rejected input (missing coordinates, negative len or wide, coincident ends) yields
            // an empty list, never an exception.
            if (!a.Has2D || !b.Has2D)
                return new List<Point2>();
            if (len < 0 || wide < 0)
                return new List<Point2>();
            if (a == b)
                return new List<Point2>();
            a = new Point2(a.X.Comp, a.Y.Comp);
            b = new Point2(b.X.Comp, b.Y.Comp);
            len = new Distance(len.Comp);
            wide = new Distance(wide.Comp);
            // Horizontal length of a–b; it decides whether the station falls before b, at b or
            // beyond b.
            double vw = PointExtension.CalcHorizontalDistance(a, b).Comp;
            Point2 _sp, _ep;
            Point2 result;
            // A zero length puts the station at a and takes the back branch for widening. The
            // station itself is dropped from the result at the end, so only the offset is returned
            // (or nothing when wide is also zero).
            if (len == 0)
            {
                _sp = a;
                isBack = true;
            }
            else if (isBack)
            {
                // OuterPoint(b, a, len) extends b→a past a, i.e. len behind a.
                _sp = OuterPoint(b, a, len);
            }
            else if (len > vw)
            {
                // Beyond b: extends a→b past b by the remaining len − vw, so the station ends up
                // len from a.
                _sp = OuterPoint(a, b, len - vw);
            }
            else if (len == vw)
            {
                _sp = b;
            }
            else
            {
                // Inside the segment: divides a–b in the ratio len : (vw − len). Example: a=(0,0),
                // b=(10,0), len=4 gives (4,0); with wide=2 and isRight true the result is
                // [(4,0),(4,2)].
                _sp = InnerPoint(a, b, len.Comp, (vw - len).Comp);
            }
            result = _sp;
            var tmp = new List<Point2>() { result };
            if (wide > 0)
            {
                // A station at a would give WideningInternal a zero-length segment, so a is moved
                // to the midpoint of a–b to keep the direction defined.
                if (_sp == a)
                {
                    a = InnerPoint(a, b, 1, 1);
                }
                // Here the segment runs station→a, which points the same way as a→b because the
                // station lies behind a; the offset of its start is the wanted point.
                if (isBack)
                {
                    WideningInternal(_sp, a, wide, isRight, out _sp, out _ep);
                }
                else
                {
                    // Here the segment runs a→station. The out arguments are swapped so that the
                    // station's offset lands in _sp and a's offset is discarded in _ep.
                    WideningInternal(a, _sp, wide, isRight, out _ep, out _sp);
                }
                tmp.Add(_sp);
            }
            if (len == 0)
                tmp.RemoveAt(0);
            return tmp;
        }

        /// <summary>
        /// Intersects the infinite lines a1a2 and b1b2, not the segments, so the point may lie
        /// outside both.
        /// </summary>
        private static Point2 Intersection4pt(Point2 a1, Point2 a2, Point2 b1, Point2 b2)
        {
            double x1 = a1.X.Raw, y1 = a1.Y.Raw;
            double x2 = a2.X.Raw, y2 = a2.Y.Raw;
            double x3 = b1.X.Raw, y3 = b1.Y.Raw;
            double x4 = b2.X.Raw, y4 = b2.Y.Raw;

            // S2 and S1 are cross products against the b direction; their sum equals the cross
            // product of that direction with a1 − a2. The sum is zero exactly when the lines are
            // parallel or coincide, and only an exact zero is treated as no intersection.
            double S2 = (x4 - x3) * (y1 - y3) - (y4 - y3) * (x1 - x3);
            double S1 = (x4 - x3) * (y3 - y2) - (y4 - y3) * (x3 - x2);
            if ((S2 + S1) == 0)
            {
                return Point2.Empty;
            }
            else
            {
                // The parameter along a1→a2 is S2 / (S2 + S1). Example: a1=(0,0), a2=(2,0),
                // b1=(1,-1), b2=(1,1) gives S2=2 and S1=2, so t=0.5 and the point is (1,0).
                double xc = x1 + (x2 - x1) * S2 / (S2 + S1);
                double yc = y1 + (y2 - y1) * S2 / (S2 + S1);
                return new Point2(xc, yc);
            }
        }

        /// <summary>
        /// Intersects two lines after each is offset sideways by its own width. A NaN or
        /// non-positive width leaves that line where it is, and parallel lines give Point2.Empty.
        /// </summary>
        public static Point2 Intersection(Point2 a1, Point2 a2, Point2 b1, Point2 b2,
            Distance wide1, bool isRight1, Distance wide2, bool isRight2)
        {
            if (!a1.Has2D || !a2.Has2D || !b1.Has2D || !b2.Has2D)
                return Point2.Empty;
            if (a1 == a2 || b1 == b2)
                return Point2.Empty;
            a1 = new Point2(a1.X.Comp, a1.Y.Comp);
            a2 = new Point2(a2.X.Comp, a2.Y.Comp);
            b1 = new Point2(b1.X.Comp, b1.Y.Comp);
            b2 = new Point2(b2.X.Comp, b2.Y.Comp);
            wide1 = new Distance(wide1.Comp);
            wide2 = new Distance(wide2.Comp);
            if (!Distance.IsNaN(wide1) && wide1 > 0)
                WideningInternal(a1, a2, wide1, isRight1, out a1, out a2);
            if (!Distance.IsNaN(wide2) && wide2 > 0)
                WideningInternal(b1, b2, wide2, isRight2, out b1, out b2);
            return Intersection4pt(a1, a2, b1, b2);
        }

        public static IEnumerable<Point2> Intersection(Point2 a, Distance ra, Point2 b, Distance rb)
        {
            if (!a.Has2D || !b.Has2D)
                return new List<Point2>();
            if (a == b || ra <= 0 || rb <= 0)
                return new List<Point2>();
            // Raw coordinates of the original centres are captured before the rebuild; they feed
            // only the ordering test further down.
            double x1 = a.X.Raw, y1 = a.Y.Raw;
            double x2 = b.X.Raw, y2 = b.Y.Raw;
            a = new Point2(a.X.Comp, a.Y.Comp);
            b = new Point2(b.X.Comp, b.Y.Comp);
            ra = new Distance(ra.Comp);
            rb = new Distance(rb.Comp);

            double x0 = a.X.Comp, y0 = a.Y.Comp;
            double x3 = b.X.Comp, y3 = b.Y.Comp;
            var d = Math.Sqrt(Math.Pow(x3 - x0, 2) + Math.Pow(y3 - y0, 2));
            // Atan2 takes (dx, dy) here, so a3 is measured from +Y toward +X, and positions below
            // use sin for X and cos for Y to match.
            var a3 = Math.Atan2(x3 - x0, y3 - y0);
            // Law of cosines for the angle at a between the centre line and each intersection.
            // When the circles do not meet, the argument falls outside [-1, 1] and Math.Acos
            // returns NaN, so both candidate points get NaN coordinates before the Has2D filter.
            var a123 = Math.Acos((Math.Pow(d, 2) + Math.Pow(ra.Comp, 2) - Math.Pow(rb.Comp, 2))
                                 / (2 * d * ra.Comp));
            // The two solutions sit at a3 ± a123 around centre a. Example: a=(0,0), ra=5, b=(8,0),
            // rb=5 gives a3=π/2 and cos a123=0.8, so the candidates are (4,-3) and (4,3).
            var x1_ = (Distance)(x0 + ra.Comp * Math.Sin(a3 + a123));
            var y1_ = (Distance)(y0 + ra.Comp * Math.Cos(a3 + a123));

            var x2_ = (Distance)(x0 + ra.Comp * Math.Sin(a3 - a123));
            var y2_ = (Distance)(y0 + ra.Comp * Math.Cos(a3 - a123));
            List<Point2> result = new List<Point2>();
            var pt1 = new Point2(x1_, y1_);
            var pt2 = new Point2(x2_, y2_);
            // Tangent circles give one point. Otherwise the sign of twice the signed area of
            // triangle (pt1, a, b) decides order: pt1 comes first when positive. In the example
            // that value is −24, so the result is [(4,3),(4,-3)].
            if (pt1 == pt2)
                result.Add(pt1);
            else if ((pt1.X.Raw * (y1 - y2) + x1 * (y2 - pt1.Y.Raw) + x2 * (pt1.Y.Raw - y1)) > 0)
            {
                result.Add(pt1);
                result.Add(pt2);
            }
            else
            {
                result.Add(pt2);
                result.Add(pt1);
            }

            return result.Where(x => x.Has2D).ToList();
        }

        /// <summary>
        /// Intersects two rays, one leaving a on bearing ra and one leaving b on bearing rb. Each
        /// ray is turned into a line through a second point at unit distance built by CalcPosition.
        /// </summary>
        public static Point2 Intersection(Point2 a, Angle ra, Point2 b, Angle rb, bool allowInverse = false)
        {
            if (!a.Has2D || !b.Has2D)
                return Point2.Empty;
            if (a == b)
                return Point2.Empty;
            a = new Point2(a.X.Comp, a.Y.Comp);
            b = new Point2(b.X.Comp, b.Y.Comp);
            var _a = PointExtension.CalcPosition(a, ra, (Angle)(Math.PI / 2), (Distance)1);
            var _b = PointExtension.CalcPosition(b, rb, (Angle)(Math.PI / 2), (Distance)1);
            var result = Intersection4pt(a, _a, b, _b);
            // Parallel bearings give no intersection from Intersection4pt.
            if (!result.Has2D)
                return Point2.Empty;
            // With allowInverse the lines' crossing is returned even when it lies behind a
            // station.
            if (allowInverse)
                return result;
            // A crossing behind a station lies on the reverse bearing from it, so its computed
            // angle fails this comparison; the check is applied to both stations.
            if (PointExtension.CalcHorizontalAngle(new Point2(a.X.Comp, a.Y.Comp), new Point2(result.X.Comp, result.Y.Comp)) != ra)
                return Point2.Empty;
            if (PointExtension.CalcHorizontalAngle(new Point2(b.X.Comp, b.Y.Comp), new Point2(result.X.Comp, result.Y.Comp)) != rb)
                return Point2.Empty;
            return result;
        }

        /// <summary>
        /// Splits a–b into n equal parts and returns the n − 1 interior division points, ordered
        /// from a. n = 1 gives an empty list. Example: (0,0) to (8,0) with n=4 gives
        /// (2,0),(4,0),(6,0).
        /// </summary>
        public static IEnumerable<Point2> Intersection(Point2 a, Point2 b, int n)
        {
            if (n <= 0)
                return new List<Point2>();
            if (!a.Has2D || !b.Has2D)
                return new List<Point2>();
            if (a == b)
                return new List<Point2>();
            a = new Point2(a.X.Comp, a.Y.Comp);
            b = new Point2(b.X.Comp, b.Y.Comp);
            List<Point2> result = new List<Point2>();
            for (int i = 1; i < n; i++)
            {
                result.Add(InnerPoint(a, b, i, n - i));
            }
            return result;
        }

        public static IEnumerable<Point2> Intersection(Point2 a, Distance ra, Point2 b, Point2 c)
        {
            if (!a.Has2D || !b.Has2D || !c.Has2D)
                return new List<Point2>();
            if (b == c)
                return new List<Point2>();
            a = new Point2(a.X.Comp, a.Y.Comp);
            b = new Point2(b.X.Comp, b.Y.Comp);
            c = new Point2(c.X.Comp, c.Y.Comp);
            ra = new Distance(ra.Comp);
            double xo = a.X.Comp, yo = a.Y.Comp, ro = ra.Comp;
            double xa = b.X.Comp, ya = b.Y.Comp;
            double xb = c.X.Comp, yb = c.Y.Comp;
            // Line through b and c written as yba·x + xab·y + c1 = 0; substituting b makes the
            // left side zero.
            double yba = yb - ya, xab = xa - xb;
            var c1 = -(yba * xa + xab * ya);
            var dAB = Math.Sqrt((xb - xa) * (xb - xa) + (yb - ya) * (yb - ya));
            // (cosq1, sinq2) is the unit direction b→c and (cosq2, sinq1) is that direction turned
            // +90°, i.e. the unit normal.
            double cosq1 = (xb - xa) / dAB;
            double sinq2 = (yb - ya) / dAB;
            double cosq2 = -sinq2;
            double sinq1 = cosq1;
            // The denominator simplifies to −|bc|, so t1 is the signed distance from centre a to
            // the line along the normal, and (a1, b1) below is the foot of the perpendicular.
            var t1 = -(yba * xo + xab * yo + c1) / (yba * cosq2 + xab * sinq1);
            // The line passes farther from the centre than the radius, so there is no
            // intersection.
            if (ro * ro - t1 * t1 < 0)
                return new List<Point2>();
            var a1 = xo + t1 * cosq2;
            var b1 = yo + t1 * sinq1;
            List<Point2> result = new List<Point2>();
            // Half chord length by Pythagoras from the radius and the centre-to-line distance.
            var t2a = Math.Sqrt(ro * ro - t1 * t1);
            // Zero half chord, compared as a Distance, means the line is tangent; the foot itself
            // is the single point.
            if ((Distance)t2a == 0)
            {
                return new List<Point2>() { new Point2(a1, b1) };
            }
            // The two intersections sit on the line at ± half chord from the foot. Example:
            // a=(0,0), ra=5, b=(-10,3), c=(10,3) gives t1=3, foot (0,3), half chord 4, points
            // (4,3) and (-4,3).
            var x3 = a1 + t2a * cosq1;
            var y3 = b1 + t2a * sinq2;
            result.Add(new Point2(x3, y3));
            var x33 = a1 - t2a * cosq1;
            var y33 = b1 - t2a * sinq2;
            result.Add(new Point2(x33, y33));
            // The point farther from b comes first; in the example (4,3) at 14 precedes (-4,3) at
            // 6.
            result = result.OrderByDescending(x => PointExtension.CalcHorizontalDistance(x, b)).ToList();
            return result;
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        public static Square Area(Point2 p0, Point2 p1, Point2 p2)
        {
            Vector2 v1, v2, v3;
            double vec1, vec2, vec3;
            // Builds the three side lengths of the triangle in plan and hands them to the Heron
            // overload.
            v1 = new Vector2((p1.X - p0.X).Comp, (p1.Y - p0.Y).Comp);
            v2 = new Vector2((p2.X - p1.X).Comp, (p2.Y - p1.Y).Comp);
            v3 = new Vector2((p0.X - p2.X).Comp, (p0.Y - p2.Y).Comp);
            vec1 = v1.Length;
            vec2 = v2.Length;
            vec3 = v3.Length;
            return Area((Distance)vec1, (Distance)vec2, (Distance)vec3);
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        public static Square Area(Point3 p0, Point3 p1, Point3 p2)
        {
            Vector3 v1, v2, v3;
            double vec1, vec2, vec3;
            // Side lengths here include the Z differences, so the result is the area of the
            // triangle in space, not its plan area.
            v1 = new Vector3((p1.X - p0.X).Comp, (p1.Y - p0.Y).Comp, (p1.Z - p0.Z).Comp);
            v2 = new Vector3((p2.X - p1.X).Comp, (p2.Y - p1.Y).Comp, (p2.Z - p1.Z).Comp);
            v3 = new Vector3((p0.X - p2.X).Comp, (p0.Y - p2.Y).Comp, (p0.Z - p2.Z).Comp);
            vec1 = v1.Length;
            vec2 = v2.Length;
            vec3 = v3.Length;
            return Area((Distance)vec1, (Distance)vec2, (Distance)vec3);
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="edge1">Edge1.</param>
        /// <param name="edge2">Edge2.</param>
        /// <param name="edge3">Edge3.</param>
        public static Square Area(Distance edge1, Distance edge2, Distance edge3)
        {
            // Heron's formula on the semi-perimeter. Example: sides 3, 4, 5 give s=6 and
            // √(6·3·2·1)=6. Collinear points give zero, and lengths that cannot form a triangle
            // make the product negative, so Math.Sqrt returns NaN.
            double a = edge1.Comp, b = edge2.Comp, c = edge3.Comp;
            double s = (a + b + c) / 2;
            return (Square)Math.Sqrt(s * (s - a) * (s - b) * (s - c));
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        public static Square Area(IEnumerable<Point2> boundaryPoints)
        {
            IEnumerable<Triangle2> triangles;
            // Convenience overload: no holes, and the triangles are discarded.
            return Area(boundaryPoints, null, out triangles);
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        /// <param name="triangles">Triangles.</param>
        public static Square Area(IEnumerable<Point2> boundaryPoints, out IEnumerable<Triangle2> triangles)
        {
            return Area(boundaryPoints, null, out triangles);
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        /// <param name="holeBoundaryPoints">Hole boundary points.</param>
        public static Square Area(IEnumerable<Point2> boundaryPoints, IEnumerable<IEnumerable<Point2>> holeBoundaryPoints)
        {
            IEnumerable<Triangle2> triangles;
            return Area(boundaryPoints, holeBoundaryPoints, out triangles);
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        /// <param name="holeBoundaryPoints">Hole boundary points.</param>
        /// <param name="triangles">Triangles.</param>
        public static Square Area(IEnumerable<Point2> boundaryPoints, IEnumerable<IEnumerable<Point2>> holeBoundaryPoints,
            out IEnumerable<Triangle2> triangles)
        {
            // triangles stays null on every early NaN return, so callers must check the area
            // before using it.
            triangles = null;
            if (boundaryPoints == null)
                return Square.NaN;
            // Fewer than three vertices cannot enclose an area.
            if (boundaryPoints.Count() < 3)
                return Square.NaN;
            if (boundaryPoints.Any(x => !x.Has2D))
                return Square.NaN;
            // With holes the Delaunay routine gets the boundary and the hole rings, with no
            // interior points.
            if (holeBoundaryPoints != null && holeBoundaryPoints.Any())
            {
                triangles = DelaunayTriangulation
                    .Calculate(boundaryPoints, null, holeBoundaryPoints);
            }
            else
            {
                // Without holes the boundary alone is triangulated by the Triangulation class of
                // the Triangulation namespace.
                triangles = Triangulation.Triangulation.Calculate(boundaryPoints);
            }
            // An empty triangulation is reported as NaN rather than zero.
            if (!triangles.Any())
                return Square.NaN;
            // Sums the Heron area of each triangle from its first three vertices; the same formula
            // as the edge-length overload, written inline.
            return (Square)triangles.Sum(x =>
            {
                var p0 = x.Vertices.ElementAt(0);
                var p1 = x.Vertices.ElementAt(1);
                var p2 = x.Vertices.ElementAt(2);
                var v1 = new Vector2((p1.X - p0.X).Comp, (p1.Y - p0.Y).Comp);
                var v2 = new Vector2((p2.X - p1.X).Comp, (p2.Y - p1.Y).Comp);
                var v3 = new Vector2((p0.X - p2.X).Comp, (p0.Y - p2.Y).Comp);
                var vec1 = v1.Length;
                var vec2 = v2.Length;
                var vec3 = v3.Length;
                double s = (vec1 + vec2 + vec3) / 2;
                return Math.Sqrt(s * (s - vec1) * (s - vec2) * (s - vec3));
            });
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        public static Square Area(IEnumerable<Point3> boundaryPoints)
        {
            IEnumerable<Triangle3> triangles;
            // Convenience overload: no interior points, no holes, and the triangles are discarded.
            return Area(boundaryPoints, null, null, out triangles);
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        /// <param name="triangles">Triangles.</param>
        public static Square Area(IEnumerable<Point3> boundaryPoints, out IEnumerable<Triangle3> triangles)
        {
            return Area(boundaryPoints, null, null, out triangles);
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        /// <param name="includePoints">Include points.</param>
        public static Square Area(IEnumerable<Point3> boundaryPoints, IEnumerable<Point3> includePoints)
        {
            IEnumerable<Triangle3> triangles;
            return Area(boundaryPoints, includePoints, null, out triangles);
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        /// <param name="includePoints">Include points.</param>
        /// <param name="triangles">Triangles.</param>
        public static Square Area(IEnumerable<Point3> boundaryPoints, IEnumerable<Point3> includePoints,
            out IEnumerable<Triangle3> triangles)
        {
            return Area(boundaryPoints, includePoints, null, out triangles);
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        /// <param name="holeBoundaryPoints">Hole boundary points.</param>
        public static Square Area(IEnumerable<Point3> boundaryPoints, IEnumerable<IEnumerable<Point3>> holeBoundaryPoints)
        {
            IEnumerable<Triangle3> triangles;
            return Area(boundaryPoints, null, holeBoundaryPoints, out triangles);
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        /// <param name="holeBoundaryPoints">Hole boundary points.</param>
        /// <param name="triangles">Triangles.</param>
        public static Square Area(IEnumerable<Point3> boundaryPoints, IEnumerable<IEnumerable<Point3>> holeBoundaryPoints,
            out IEnumerable<Triangle3> triangles)
        {
            return Area(boundaryPoints, null, holeBoundaryPoints, out triangles);
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        /// <param name="includePoints">Include points.</param>
        /// <param name="holeBoundaryPoints">Hole boundary points.</param>
        public static Square Area(IEnumerable<Point3> boundaryPoints, IEnumerable<Point3> includePoints,
            IEnumerable<IEnumerable<Point3>> holeBoundaryPoints)
        {
            IEnumerable<Triangle3> triangles;
            return Area(boundaryPoints, includePoints, holeBoundaryPoints, out triangles);
        }

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="boundaryPoints">Boundary points.</param>
        /// <param name="includePoints">Include points.</param>
        /// <param name="holeBoundaryPoints">Hole boundary points.</param>
        /// <param name="triangles">Triangles.</param>
        public static Square Area(IEnumerable<Point3> boundaryPoints, IEnumerable<Point3> includePoints,
            IEnumerable<IEnumerable<Point3>> holeBoundaryPoints, out IEnumerable<Triangle3> triangles)
        {
            // Unlike the 2D variant this one has no null check on boundaryPoints, so callers must
            // pass a non-null sequence; LINQ's Count() throws ArgumentNullException on null.
            triangles = null;
            if (boundaryPoints.Count() < 3)
                return Square.NaN;
            if (boundaryPoints.Any(x => !x.Has3D))
                return Square.NaN;
            // Interior points or holes switch to the Delaunay routine, which accepts both;
            // otherwise the plain boundary triangulation is used.
            if ((includePoints != null && includePoints.Any()) ||
                (holeBoundaryPoints != null && holeBoundaryPoints.Any()))
            {
                triangles = DelaunayTriangulation
                    .Calculate(boundaryPoints, includePoints, holeBoundaryPoints);
            }
            else
            {
                triangles = Triangulation.Triangulation.Calculate(boundaryPoints);
            }
            if (!triangles.Any())
                return Square.NaN;
            // Triangle sides include Z, so the sum is the surface area of the triangulated 3D
            // surface rather than its plan area.
            return (Square)triangles.Sum(x =>
            {
                var p0 = x.Vertices.ElementAt(0);
                var p1 = x.Vertices.ElementAt(1);
                var p2 = x.Vertices.ElementAt(2);
                var v1 = new Vector3((p1.X - p0.X).Comp, (p1.Y - p0.Y).Comp, (p1.Z - p0.Z).Comp);
                var v2 = new Vector3((p2.X - p1.X).Comp, (p2.Y - p1.Y).Comp, (p2.Z - p1.Z).Comp);
                var v3 = new Vector3((p0.X - p2.X).Comp, (p0.Y - p2.Y).Comp, (p0.Z - p2.Z).Comp);
                var vec1 = v1.Length;
                var vec2 = v2.Length;
                var vec3 = v3.Length;
                double s = (vec1 + vec2 + vec3) / 2;
                return Math.Sqrt(s * (s - vec1) * (s - vec2) * (s - vec3));
            });
        }

        /// <summary>
        /// Azimuth
        /// </summary>
        public static Angle Azimuth(Point2 p1, Point2 p2)
        {
            // Horizontal angle from p1 to p2, passed through Positive() on the Angle type.
            return PointExtension.CalcHorizontalAngle(p1, p2).Positive();
        }

        /// <summary>
        /// IncludeAngle
        /// </summary>
        public static Angle IncludedAngle(Point2 po, Point2 p1, Point2 p2)
        {
            var fAlpha1Z = Azimuth(po, p1);
            var fAlpha2Z = Azimuth(po, p2);
            // Takes both one-way differences between the two azimuths, each passed through
            // Positive(), and keeps the smaller, so the result does not depend on which ray is
            // given first.
            var t = fAlpha1Z - fAlpha2Z;
            t = t.Positive();
            var fAlpha = t.Raw;
            t = fAlpha2Z - fAlpha1Z;
            t = t.Positive();
            return (Angle)Math.Min(fAlpha, t.Raw);
        }

        /// <summary>
        /// Inners the point.
        /// </summary>
        /// <returns>The point.</returns>
        /// <param name="p">P.</param>
        /// <param name="q">Q.</param>
        /// <param name="m">M.</param>
        /// <param name="n">N.</param>
        public static Point2 InnerPoint(Point2 p, Point2 q, double m, double n)
        {
            // Negative weights are rejected with Point2.Empty.
            if (m < 0 || n < 0)
                return Point2.Empty;
            // Point dividing p→q internally in the ratio m : n measured from p. Example: p=(0,0),
            // q=(8,0), m=1, n=3 gives (2,0). Zero for both weights leaves nothing to divide by.
            return new Point2((p.X * n + q.X * m) / (m + n), (p.Y * n + q.Y * m) / (m + n));
        }

        /// <summary>
        /// Outers the point.
        /// </summary>
        /// <returns>The point.</returns>
        /// <param name="p">P.</param>
        /// <param name="q">Q.</param>
        /// <param name="l">L.</param>
        public static Point2 OuterPoint(Point2 p, Point2 q, Distance l)
        {
            // Negative extension is rejected with Point2.Empty.
            if (l < 0)
                return Point2.Empty;
            // Horizontal length p–q is the divisor below, so p and q must differ.
            var vw = PointExtension.CalcHorizontalDistance(p, q).Raw;
            // Equals q + (q − p)·l / |pq|: the point on the extension of p→q lying l beyond q.
            // Example: p=(0,0), q=(10,0), l=5 gives (15,0).
            return new Point2((p.X * -l.Comp + q.X * (vw + l.Comp)) / vw, (p.Y * -l.Comp + q.Y * (vw + l.Comp)) / vw);
        }
    }
}
