/*
 * Computes a target point, its horizontal and vertical angles and its slope, horizontal and
 * vertical distances, all seen from an instrument at the origin, from one or two measured faces.
 * Each public Compute first gets two 3D points from GeneratePlane: either two measured points, or
 * one measured point plus a helper point built by Offset. The plain overloads intersect the given
 * angles with the base plane from Cogo. The offset overloads instead slide along the line between
 * the two points through OffsetTarget. Angles and distances are taken before Z is raised by the
 * station height and lowered by the shared TargetManager.Default height, so only the returned
 * point carries those heights.
 */
using System;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using GARTEBEX.DataStore;
using GARTEBEX.DataStore.Computation.Data;

namespace GARTEBEX.DataStore.Computation.Survey.Cogo
{
    public static class KadodashiCogoCalculator
    {
        /// <summary>
        /// Finds where the sight given by angles meets the plane built from one face and its helper
        /// point. Returns false when the face lacks HA, VA or slope distance, or when Cogo cannot
        /// build the plane or the intersection.
        /// </summary>
        public static bool Compute(IMeasurements face, Angles angles, Distance stationHeight, out Point3 point, out Angle ha, out Angle va, out Distance sd, out Distance hd, out Distance vd)
        {

            // Every output starts as NaN or empty, so the early false returns leave no stale
            // values from a previous call.
            point = Point3.Empty;
            ha = Angle.NaN;
            va = Angle.NaN;
            sd = Distance.NaN;
            hd = Distance.NaN;
            vd = Distance.NaN;

            if (!GeneratePlane(face, out Point3 pt1, out Point3 pt2, out Vector3 line, out Vector2 vec))
            {
                return false;
            }

            if (!Cogo.CalcPointFromPlane(angles, pt1, pt2, line, vec, out point))
            {
                return false;
            }

            var org = new Point3(0.0, 0.0, 0.0);
            var pow_x = Math.Pow((point.X - org.X).Raw, 2);
            var pow_y = Math.Pow((point.Y - org.Y).Raw, 2);
            var pow_z = Math.Pow((point.Z - org.Z).Raw, 2);

            // The distances are measured from the origin before any height adjustment. For
            // example, a point at (3, 4, 12) gives hd 5, sd 13 and vd 12.
            hd = (Distance)Math.Sqrt(pow_x + pow_y);
            sd = (Distance)Math.Sqrt(pow_x + pow_y + pow_z);
            vd = point.Z - org.Z;

            // The bearing and vertical angle from the origin are made positive, and ha and va are
            // taken from what DataIntercepter.Resolve returns, not from the raw angles.
            var aMeasurement = DataIntercepter.Resolve(new Angles(org.CalcHorizontalAngle(point).Positive(), org.CalcVerticalAngle(point).Positive()));
            ha = aMeasurement.HorizontalAngle;
            va = aMeasurement.VerticalAngle;

            // A NaN station height or target height is skipped. These shifts change only point.Z,
            // never the distances or angles already computed.
            if (!Distance.IsNaN(stationHeight))
            {
                point.Z += stationHeight;
            }

            if (!Distance.IsNaN(TargetManager.Default.Height))
            {
                point.Z -= TargetManager.Default.Height;
            }

            return true;
        }

        /// <summary>
        /// Works like the single-face overload, except that both plane points are measured points
        /// taken from the two faces.
        /// </summary>
        public static bool Compute(IMeasurements face1, IMeasurements face2, Angles angles, Distance stationHeight, out Point3 point, out Angle ha, out Angle va, out Distance sd, out Distance hd, out Distance vd)
        {

            point = Point3.Empty;
            ha = Angle.NaN;
            va = Angle.NaN;
            sd = Distance.NaN;
            hd = Distance.NaN;
            vd = Distance.NaN;

            if (!GeneratePlane(face1, face2, out Point3 pt1, out Point3 pt2, out Vector3 line, out Vector2 vec))
            {
                return false;
            }

            if (!Cogo.CalcPointFromPlane(angles, pt1, pt2, line, vec, out point))
            {
                return false;
            }

            var org = new Point3(0.0, 0.0, 0.0);
            var pow_x = Math.Pow((point.X - org.X).Raw, 2);
            var pow_y = Math.Pow((point.Y - org.Y).Raw, 2);
            var pow_z = Math.Pow((point.Z - org.Z).Raw, 2);

            hd = (Distance)Math.Sqrt(pow_x + pow_y);
            sd = (Distance)Math.Sqrt(pow_x + pow_y + pow_z);
            vd = point.Z - org.Z;

            var aMeasurement = DataIntercepter.Resolve(new Angles(org.CalcHorizontalAngle(point).Positive(), org.CalcVerticalAngle(point).Positive()));
            ha = aMeasurement.HorizontalAngle;
            va = aMeasurement.VerticalAngle;

            if (!Distance.IsNaN(stationHeight))
            {
                point.Z += stationHeight;
            }

            if (!Distance.IsNaN(TargetManager.Default.Height))
            {
                point.Z -= TargetManager.Default.Height;
            }

            return true;
        }

        /// <summary>
        /// Single-face offset form. The result starts from the measured point and moves along its
        /// line to the helper point. hd and vd are split from sd by the resolved va, and
        /// heightOffset lifts Z in addition to the station height.
        /// </summary>
        public static bool Compute(IMeasurements face, Angles angles, Distance stationHeight, Distance distOffset, Distance heightOffset, out Point3 point, out Angle ha, out Angle va, out Distance sd, out Distance hd, out Distance vd)
        {

            point = Point3.Empty;
            ha = Angle.NaN;
            va = Angle.NaN;
            sd = Distance.NaN;
            hd = Distance.NaN;
            vd = Distance.NaN;

            if (!GeneratePlane(face, out Point3 pt1, out Point3 pt2, out Vector3 line, out Vector2 vec))
            {
                return false;
            }

            Point3 pointP1, pointP2;
            double distP1P2;

            // P1 is the helper point and P2 the measured point, and the offset is negated. A
            // positive distOffset therefore moves from the measured point towards the helper
            // point. A NaN offset becomes 0, which returns the measured point itself.
            pointP1 = pt2;
            pointP2 = pt1;
            distP1P2 = Distance.IsNaN(distOffset) ? 0 : -distOffset.Raw;

            double otSdP2pt;
            // Passing 0.0 as the first distance makes OffsetTarget use the true P1–P2 slope
            // length. The signed offset is the distance to travel from P2.
            if (!OffsetTarget(pointP1, pointP2, 0.0, distP1P2, out point, out otSdP2pt))
            {
                return false;
            }

            var org = new Point3(0.0, 0.0, 0.0);
            var pow_x = Math.Pow((point.X - org.X).Raw, 2);
            var pow_y = Math.Pow((point.Y - org.Y).Raw, 2);
            var pow_z = Math.Pow((point.Z - org.Z).Raw, 2);

            var aMeasurement = DataIntercepter.Resolve(new Angles(org.CalcHorizontalAngle(point).Positive(), org.CalcVerticalAngle(point).Positive()));
            ha = aMeasurement.HorizontalAngle;
            va = aMeasurement.VerticalAngle;

            // sd comes from the coordinates, but hd and vd are derived from sd and the va returned
            // by DataIntercepter.Resolve, so they follow that resolved angle.
            sd = (Distance)Math.Sqrt(pow_x + pow_y + pow_z);
            hd = DistanceExtensions.CalcHorizontalDistance(sd, va);
            vd = DistanceExtensions.CalcVerticalDistance(sd, va);

            // heightOffset, the station height and the target height shift only the returned Z,
            // after all distances are fixed. Each is skipped when NaN.
            if (!Distance.IsNaN(heightOffset))
            {
                point.Z += heightOffset;
            }

            if (!Distance.IsNaN(stationHeight))
            {
                point.Z += stationHeight;
            }

            if (!Distance.IsNaN(TargetManager.Default.Height))
            {
                point.Z -= TargetManager.Default.Height;
            }

            return true;
        }

        public static bool Compute(IMeasurements face1, IMeasurements face2, Angles angles, Distance stationHeight, Distance distOffset, KadodashiOffsetTarget offset, out Point3 point, out Angle ha, out Angle va, out Distance sd, out Distance hd, out Distance vd)
        {

            point = Point3.Empty;
            ha = Angle.NaN;
            va = Angle.NaN;
            sd = Distance.NaN;
            hd = Distance.NaN;
            vd = Distance.NaN;

            if (!GeneratePlane(face1, face2, out Point3 pt1, out Point3 pt2, out Vector3 line, out Vector2 vec))
            {
                return false;
            }

            Point3 pointP1, pointP2;
            double distP1P2;

            // With Point2, the result extends past the second face's point, away from the first,
            // by distOffset. Otherwise it moves from the first face's point towards the second.
            // For example, pt1 (0,0,0), pt2 (3,4,0) and distOffset 5 give (6,8,0) with Point2 and
            // (3,4,0) otherwise.
            pointP1 = (offset == KadodashiOffsetTarget.Point2) ? pt1 : pt2;
            pointP2 = (offset == KadodashiOffsetTarget.Point2) ? pt2 : pt1;
            distP1P2 = Distance.IsNaN(distOffset) ? 0 : (offset == KadodashiOffsetTarget.Point2) ? distOffset.Raw : -distOffset.Raw;

            double otSdP2pt;
            if (!OffsetTarget(pointP1, pointP2, 0.0, distP1P2, out point, out otSdP2pt))
            {
                return false;
            }

            var org = new Point3(0.0, 0.0, 0.0);
            var pow_x = Math.Pow((point.X - org.X).Raw, 2);
            var pow_y = Math.Pow((point.Y - org.Y).Raw, 2);
            var pow_z = Math.Pow((point.Z - org.Z).Raw, 2);

            var aMeasurement = DataIntercepter.Resolve(new Angles(org.CalcHorizontalAngle(point).Positive(), org.CalcVerticalAngle(point).Positive()));
            ha = aMeasurement.HorizontalAngle;
            va = aMeasurement.VerticalAngle;

            sd = (Distance)Math.Sqrt(pow_x + pow_y + pow_z);
            hd = DistanceExtensions.CalcHorizontalDistance(sd, va);
            vd = DistanceExtensions.CalcVerticalDistance(sd, va);

            if (!Distance.IsNaN(stationHeight))
            {
                point.Z += stationHeight;
            }

            if (!Distance.IsNaN(TargetManager.Default.Height))
            {
                point.Z -= TargetManager.Default.Height;
            }

            return true;
        }

        /// <summary>
        /// pt1 is the measured point. pt2 is a helper from Offset, at station sta along the
        /// origin-to-pt1 bearing and one unit to the side, where sta is the Comp of pt1's
        /// horizontal distance. Returns false if the face lacks HA, VA or slope distance, or if
        /// GenerateBasePlaneFrom2pt fails.
        /// </summary>
        private static bool GeneratePlane(IMeasurements face, out Point3 pt1, out Point3 pt2, out Vector3 line, out Vector2 vec)
        {
            pt1 = Point3.Empty;
            pt2 = Point3.Empty;
            line = Vector3.Empty;
            vec = Vector2.Empty;

            if (!face.HasHorizontalAngle || !face.HasVerticalAngle || !face.HasSlopeDistance)
            {
                return false;
            }

            var pt0 = new Point3(0.0, 0.0, 0.0);
            pt1 = Cogo.ToPoint3(face);

            var pow_x = Math.Pow(pt0.X.Raw - pt1.X.Raw, 2);
            var pow_y = Math.Pow(pt0.Y.Raw - pt1.Y.Raw, 2);
            var sta = ((Distance)Math.Sqrt(pow_x + pow_y)).Comp;
            var ofs = 1.0;

            pt2 = Offset(pt0, pt1, sta, ofs);

            if (!Cogo.GenerateBasePlaneFrom2pt(pt1, pt2, out line, out vec))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both plane points come straight from the two faces, so no helper point is needed.
        /// Returns false if either face lacks HA, VA or slope distance.
        /// </summary>
        private static bool GeneratePlane(IMeasurements face1, IMeasurements face2, out Point3 pt1, out Point3 pt2, out Vector3 line, out Vector2 vec)
        {
            pt1 = Point3.Empty;
            pt2 = Point3.Empty;
            line = Vector3.Empty;
            vec = Vector2.Empty;

            if (!face1.HasHorizontalAngle || !face1.HasVerticalAngle || !face1.HasSlopeDistance ||
                !face2.HasHorizontalAngle || !face2.HasVerticalAngle || !face2.HasSlopeDistance)
            {
                return false;
            }

            pt1 = Cogo.ToPoint3(face1);
            pt2 = Cogo.ToPoint3(face2);

            if (!Cogo.GenerateBasePlaneFrom2pt(pt1, pt2, out line, out vec))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Moves sta along the plan direction pt1→pt2 and ofs sideways, using (−dy, dx), which is
        /// that direction turned +90°. Z follows the pt1→pt2 slope, and a NaN Z becomes 0. For
        /// example, pt1 (0,0,0), pt2 (3,4,2), sta 5 and ofs 1 give l 5, dx 0.6, dy 0.8 and the
        /// point (2.2, 4.6, 2).
        /// </summary>
        private static Point3 Offset(Point3 pt1, Point3 pt2, double sta, double ofs)
        {
            if (!pt1.Has2D || !pt2.Has2D || (pt1.X == pt2.X && pt2.X == pt2.Y))
            {
                return Point3.Empty;
            }

            var vx = pt2.X.Raw - pt1.X.Raw;
            var vy = pt2.Y.Raw - pt1.Y.Raw;
            var vz = pt2.Z.Raw - pt1.Z.Raw;

            var l = Cogo.Hypot(vx, vy);

            var dx = vx / l;
            var dy = vy / l;

            var x = pt1.X.Raw + dx * sta - dy * ofs;
            var y = pt1.Y.Raw + dy * sta + dx * ofs;
            var z = pt1.Z.Raw + vz * sta / l;

            if (double.IsNaN(z))
            {
                z = 0;
            }

            return new Point3(x, y, z);
        }

        // #kadodashi offset
        private static bool OffsetTarget(Point3 pt1, Point3 pt2, double distp1p2, double distp2pt,
            out Point3 point, out double sd_p2pt)
        {
            point = Point3.Empty;
            sd_p2pt = double.NaN;

            // Fails when either point lacks 3D coordinates or distp1p2 is negative. It also fails
            // below when the points coincide, because their separation becomes the divisor.
            if (!pt1.Has3D || !pt2.Has3D || (distp1p2 < 0))
            {
                return false;
            }

            // 斜距 p2
            var pow_x = Math.Pow((pt2.X - pt1.X).Raw, 2);
            var pow_y = Math.Pow((pt2.Y - pt1.Y).Raw, 2);
            var pow_z = Math.Pow((pt2.Z - pt1.Z).Raw, 2);
            sd_p2pt = Math.Sqrt(pow_x + pow_y + pow_z);
            if (sd_p2pt == 0)
            {
                return false;
            }

            // A zero distp1p2 means the measured slope length between P1 and P2 is used.
            if (distp1p2 == 0)
            {
                distp1p2 = sd_p2pt;
            }

            // The result starts at P2 and is returned unchanged when distp2pt is zero.
            var x = pt2.X.Raw;
            var y = pt2.Y.Raw;
            var z = pt2.Z.Raw;

            // 座標を再計算
            if (distp2pt != 0)
            {
                // 単位ベクトル p1->p2
                var ux = (pt2.X - pt1.X).Raw / distp1p2;
                var uy = (pt2.Y - pt1.Y).Raw / distp1p2;

                // X and Y take horizontal components over the slope length, and Z takes the height
                // difference over the same length, so the move is distp2pt along the 3D line. For
                // example, pt1 (0,0,0), pt2 (0,3,4) and distp2pt 5 give (0,6,8).
                x = pt2.X.Raw + distp2pt * ux;
                y = pt2.Y.Raw + distp2pt * uy;
                z = pt2.Z.Raw + (pt2.Z - pt1.Z).Raw * (distp2pt / distp1p2);
            }

            point = new Point3(x, y, z);

            return true;
        }
    }
}
