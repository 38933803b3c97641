/*
 * Computes a target point, its angles and distances, and a radius from one measured face plus
 * sighted angles, with the instrument at the origin. The first Compute uses a single sight: the
 * horizontal difference between face and sight sets the radius, and the target lies on the face's
 * bearing at the face's horizontal distance plus that radius. The second Compute passes left and
 * right edge sights with the face to OffsetTarget. OffsetTarget converts the angles through
 * TryToSixteenthSeconds and solves the plan position and radius, and the target's vertical angle
 * then sets the 3D point. Both Compute methods finish by adding the station height to Z and
 * subtracting the shared TargetManager.Default height.
 */
using System;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;
using GARTEBEX.DataStore;
using GARTEBEX.DataStore.Computation.Data;

namespace GARTEBEX.DataStore.Computation.Survey.Cogo
{
    /// <summary>
    /// Shindashi cogo calculator.
    /// </summary>
    public static class ShindashiCogoCalculator
    {
        #region Public Methods

        /// <summary>
        /// Computes the target point.
        /// </summary>
        /// <returns>True when the point was computed.</returns>
        /// <param name="face">Face.</param>
        /// <param name="angles">Angles.</param>
        /// <param name="stationHeight">Station height.</param>
        public static bool Compute(IMeasurements face, Angles angles, Distance stationHeight, out Point3 point, out Angle ha, out Angle va, out Distance sd, out Distance hd, out Distance vd, out Distance radius)
        {
            point = Point3.Empty;
            ha = Angle.NaN;
            va = Angle.NaN;
            sd = Distance.NaN;
            hd = Distance.NaN;
            vd = Distance.NaN;
            radius = Distance.NaN;

            // The face needs HA, VA and slope distance, and the sight needs both angles, otherwise
            // the method returns false with every output NaN or empty.
            if (!face.HasHorizontalAngle || !face.HasVerticalAngle || !face.HasSlopeDistance || !angles.HasHorizontalAngle || !angles.HasVerticalAngle)
            {
                return false;
            }

            // margin is the sine of 288000 seconds (80°). A horizontal difference whose sine
            // exceeds it, a tgt_Sin above it, or a negative cosine for either angle is rejected.
            var margin = Math.Sin(Angle.Revert(AngleUnitType.Second, 288000.0).Raw);

            // The horizontal difference is cut to whole seconds before being turned back into
            // radians, so sub-second parts are dropped.
            var xstrDelta = new Angle(face.HorizontalAngle, AngleUnitType.Second) - new Angle(angles.HorizontalAngle, AngleUnitType.Second);
            var lngDelta = (long)xstrDelta.Disp;
            var rad_Delta = Angle.Revert(AngleUnitType.Second, lngDelta).Raw;

            var rad_Delta_Sin = Math.Sin(rad_Delta);
            var rad_Delta_Cos = Math.Cos(rad_Delta);
            // lngAngleTgt is ANG_SEC090L minus the sighted vertical angle in whole seconds. Its
            // cosine gives the horizontal share of the target sight and its sine the vertical
            // share.
            var lngAngleTgt = Cogo.ANG_SEC090L - (long)new Angle(angles.VerticalAngle, AngleUnitType.Second).Disp;
            var rad_AngleTgt = Angle.Revert(AngleUnitType.Second, lngAngleTgt).Raw;

            var tgt_Sin = Math.Sin(rad_AngleTgt);
            var tgt_Cos = Math.Cos(rad_AngleTgt);
            if (Math.Abs(rad_Delta_Sin) > margin || rad_Delta_Cos < 0 || tgt_Sin > margin || tgt_Cos < 0)
            {
                return false;
            }

            // With face horizontal distance d and s = |sin Δ|, the radius is d·s/(1−s), and the
            // horizontal run to the target is d + radius. For example, d 10 and Δ 30° give s 0.5,
            // radius 10 and, with tgt_Cos 1, sd 20.
            var sd_AB1 = DistanceExtensions.CalcHorizontalDistance(face.SlopeDistance, face.VerticalAngle);
            radius = (sd_AB1 * Math.Abs(rad_Delta_Sin) / (1.0 - Math.Abs(rad_Delta_Sin)));
            sd = (sd_AB1 + radius) / tgt_Cos;

            hd = (sd * tgt_Cos);
            vd = (sd * tgt_Sin);
            // The point combines the face's horizontal angle with the sighted vertical angle. ha
            // and va are returned as given, without DataIntercepter.Resolve.
            point = Cogo.ToPoint3(new Measurements(face.HorizontalAngle, angles.VerticalAngle, sd));
            ha = face.HorizontalAngle;
            va = angles.VerticalAngle;

            // Setting the specified height of station.
            if (!Distance.IsNaN(stationHeight))
            {
                point.Z += stationHeight;
            }

            // Setting the specified height of target.
            if (!Distance.IsNaN(TargetManager.Default.Height))
            {
                point.Z -= TargetManager.Default.Height;
            }

            return true;
        }

        /// <summary>
        /// Computes the target point.
        /// </summary>
        /// <returns>True when the point was computed.</returns>
        /// <param name="face">Face.</param>
        /// <param name="left">Left edge angles.</param>
        /// <param name="right">Right edge angles.</param>
        /// <param name="p3">Target angles.</param>
        /// <param name="stationHeight">Station height.</param>
        public static bool Compute(IMeasurements face, Angles left, Angles right, Angles p3, Distance stationHeight, out Point3 point, out Angle ha, out Angle va, out Distance sd, out Distance hd, out Distance vd, out Distance radius)
        {

            point = Point3.Empty;
            ha = Angle.NaN;
            va = Angle.NaN;
            sd = Distance.NaN;
            hd = Distance.NaN;
            vd = Distance.NaN;
            radius = Distance.NaN;

            if (!face.HasHorizontalAngle || !face.HasVerticalAngle || !face.HasSlopeDistance ||
                !left.HasHorizontalAngle || !left.HasVerticalAngle ||
                !right.HasHorizontalAngle || !right.HasVerticalAngle ||
                !p3.HasHorizontalAngle || !p3.HasVerticalAngle)
            {
                return false;
            }

            Point3 otP;
            double otHa;
            double otRad;
            double otHd;

            // OffsetTarget supplies the plan position, its bearing, its horizontal distance and
            // the radius. Only p3's vertical angle is used afterwards.
            if (!OffsetTarget(face, left, right, out otP, out otHa, out otRad, out otHd))
            {
                return false;
            }

            double tgt_Rad = p3.VerticalAngle.Raw;

            var tgt_Sin = Math.Sin(tgt_Rad);
            var tgt_Cos = Math.Cos(tgt_Rad);

            // sd is the horizontal distance divided by the sine of p3's vertical angle, and vd is
            // the matching cosine share, both as absolute values. For example, hd 10 at 60° gives
            // sd about 11.547 and vd about 5.774.
            sd = (Distance)Math.Abs(otHd / tgt_Sin);
            vd = (Distance)Math.Abs(sd.Raw * tgt_Cos);

            // 座標算出
            point = Cogo.ToPoint3(new Measurements((Angle)otHa, p3.VerticalAngle, sd));

            // 水平角・垂直角
            var m = DataIntercepter.Resolve(new Angles((Angle)otHa, Angle.NaN));
            ha = m.HorizontalAngle;
            va = p3.VerticalAngle;

            // 水平距離
            hd = (Distance)otHd;

            // 半径
            radius = (Distance)otRad;

            // 器械高の指定がある場合
            if (!Distance.IsNaN(stationHeight))
            {
                point.Z += stationHeight;
            }

            // 目標高の指定がある場合
            if (!Distance.IsNaN(TargetManager.Default.Height))
            {
                point.Z -= TargetManager.Default.Height;
            }

            return true;
        }

        /// <summary>
        /// Solves a plan position and radius from the face's bearing and horizontal distance and
        /// the left and right edge bearings. Fails when any angle conversion fails, the edges
        /// coincide or are a half-turn apart, or the square-root term turns negative.
        /// </summary>
        private static bool OffsetTarget(IMeasurements face, Angles left, Angles right,
            out Point3 point, out double ha, out double rad, out double hd)
        {

            point = Point3.Empty;
            ha = double.NaN;
            rad = double.NaN;
            hd = double.NaN;

            if (!TryToSixteenthSeconds(face.HorizontalAngle, face.VerticalAngle, out long p2Angle, out long p2ZenIth) ||
                !TryToSixteenthSeconds(left.HorizontalAngle, left.VerticalAngle, out long p1Angle, out long p1ZenIth) ||
                !TryToSixteenthSeconds(right.HorizontalAngle, right.VerticalAngle, out long p0Angle, out long p0ZenIth))
            {
                return false;
            }

            // Edge bearings are wrapped into [0, ANG_DEG360L), in the same units as the converted
            // angles.
            while (p1Angle < 0)
            {
                p1Angle += Cogo.ANG_DEG360L;
            }

            p1Angle %= Cogo.ANG_DEG360L;

            while (p0Angle < 0)
            {
                p0Angle += Cogo.ANG_DEG360L;
            }

            p0Angle %= Cogo.ANG_DEG360L;

            // angleDelta is the smaller angle between the edges. A value of 0 or ANG_DEG180L would
            // make sin(p0 − p1) zero, and that sine is the later divisor side3.
            double angleDelta = Math.Abs(p1Angle - p0Angle);

            if (angleDelta > Cogo.ANG_DEG180L)
            {
                angleDelta = Cogo.ANG_DEG360L - angleDelta;
            }

            // Angle
            if (angleDelta % Cogo.ANG_DEG180L == 0)
            {
                return false;
            }

            var p1 = p1Angle * Math.PI / Cogo.ANG_DEG180L;
            var p0 = p0Angle * Math.PI / Cogo.ANG_DEG180L;

            // Swapping makes sin(p0 − p1) positive, so side3 is positive. The radian values are
            // recomputed from the swapped pair.
            if (Math.Sin(p0 - p1) < 0)
            {
                var swap = p1Angle;
                var swap1 = p1ZenIth;
                p1Angle = p0Angle;
                p1ZenIth = p0ZenIth;
                p0Angle = swap;
                p0ZenIth = swap1;
            }

            p1 = p1Angle * Math.PI / Cogo.ANG_DEG180L;
            p0 = p0Angle * Math.PI / Cogo.ANG_DEG180L;

            var distP = face.HorizontalDistance.Raw;
            var angP = p2Angle * Math.PI / Cogo.ANG_DEG180L;

            // side1 and side2 are the sines of the face bearing's angles to each edge, and side3
            // is the sine of the angle between the edges. If (side1 + side2)² − side3² is
            // negative, side0 has no real value and the method fails.
            var side1 = Math.Sin(angP - p1);
            var side2 = Math.Sin(p0 - angP);
            var side3 = Math.Sin(p0 - p1);

            var tmpP1P0 = Math.Pow(side1 + side2, 2);
            var tmpP1P0p = Math.Pow(side3, 2);

            if (tmpP1P0 - tmpP1P0p < 0)
            {
                return false;
            }

            var side0 = Math.Sqrt(tmpP1P0 - tmpP1P0p);
            // dist lies along the p1 edge direction and dist2 is the perpendicular part, which is
            // also returned as the radius. (dist, dist2) is then rotated by p1 to give xd and yd.
            var dist = (distP / side3) * (side1 + side2 + side0);
            var dist2 = ((1 - Math.Cos(p0 - p1)) / side3) * dist;

            var xd = dist * Math.Cos(p1) - dist2 * Math.Sin(p1);
            var yd = dist * Math.Sin(p1) + dist2 * Math.Cos(p1);

            // 座標算出
            var org = new Point3(0.0, 0.0, 0.0);

            var pow_x = Math.Pow((xd - org.X).Raw, 2);
            var pow_y = Math.Pow((yd - org.Y).Raw, 2);
            var pow_z = Math.Pow((0.0 - org.Z).Raw, 2);

            // The point has Z 0, so pow_z is 0 and hd is its plan distance from the origin.
            point = new Point3(xd, yd, 0.0);

            var horizonAngle = org.CalcHorizontalAngle(point);
            horizonAngle = horizonAngle.Positive();

            ha = horizonAngle.Raw;

            hd = Math.Sqrt(pow_x + pow_y + pow_z);
            rad = dist2;

            return true;
        }

        /// <summary>
        /// Converts both angles to whole seconds times 16 and wraps the vertical value by
        /// ANG_DEG360L, rejecting exactly 0 or ANG_DEG180L. A vertical value at or past ANG_DEG180L
        /// is mirrored to ANG_DEG360L minus it, and the horizontal value gains ANG_DEG180L. For
        /// example, three quarters of ANG_DEG360L becomes one quarter.
        /// </summary>
        internal static bool TryToSixteenthSeconds(Angle ha, Angle va,
            out long lngHa, out long lngVa)
        {
            lngHa = (long)new Angle(ha, AngleUnitType.Second).Disp * 16;
            lngVa = (long)new Angle(va, AngleUnitType.Second).Disp * 16;

            lngVa = (lngVa + Cogo.ANG_DEG360L) % Cogo.ANG_DEG360L;
            if (lngVa == 0 || lngVa == Cogo.ANG_DEG180L)
            {
                return false;
            }

            if (lngVa >= Cogo.ANG_DEG180L)
            {
                lngHa = (lngHa + Cogo.ANG_DEG180L) % Cogo.ANG_DEG360L;
                lngVa = Cogo.ANG_DEG360L - lngVa;
            }

            return true;
        }
        #endregion
    }
}
