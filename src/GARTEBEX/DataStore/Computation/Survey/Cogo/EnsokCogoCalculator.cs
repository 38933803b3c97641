/*
 * Reduces sightings to a local frame whose X is a horizontal offset and whose Z is a height, with
 * Y always 0. The first Compute takes one full measurement plus a second angle-only sighting and
 * works from the horizontal angle between the two directions. The second Compute turns two
 * measurements into points with Cogo.ToPoint3, builds their base line with
 * Cogo.GenerateBasePlaneFrom2pt, and intersects a third sighting with it using the same steps as
 * Cogo.CalcPointFromPlane. Both return Point3.Empty when the geometry cannot be solved.
 */
using System;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Computation.Survey.Cogo
{
    public static class EnsokCogoCalculator
    {
        public static Point3 Compute(IMeasurements p1, Distance p1Height, Angles p2, Distance originHeight)
        {
            //地平面通覧算出
            if (!GeneratePlane(p1, out double p1HA, out double p1HD, out double p1VD))
                return Point3.Empty;

            // p1HD and p1HA are the horizontal distance and face-corrected horizontal angle from
            // GeneratePlane. p1Height is taken off the height difference it derived.
            p1VD -= p1Height.Comp;//comp

            //1/16秒単位の角度に変換
            long p2VA = Cogo.RadToDeg16(p2.HorizontalAngle.Raw);
            // As named here, p2VA holds the horizontal angle and p2HA holds the vertical angle,
            // both in 1/16 second.
            long p2HA = Cogo.RadToDeg16(p2.VerticalAngle.Raw);
            p2HA = (p2HA + Cogo.ANG_DEG360L) % Cogo.ANG_DEG360L;//正規化

            // Turns an opposite-face sighting to the normal face: the horizontal angle gets +180°
            // and the vertical angle is mirrored about 180°.
            if (p2HA >= Cogo.ANG_DEG180L)
            {
                p2VA = (p2VA + Cogo.ANG_DEG180L) % Cogo.ANG_DEG360L;
                p2HA = Cogo.ANG_DEG360L - p2HA;
            }

            // Adding 15 and clearing the low five bits snaps the angle to a 32-unit (2-second)
            // grid. Vertical angles from 15 units below to 16 units above 0° or 180° therefore
            // land on a multiple of ANG_DEG180L and are rejected. Adding ANG_DEG360L first keeps
            // the sum positive.
            if (((p2HA + 15 + Cogo.ANG_DEG360L) & 0xFFFFFFE0) % Cogo.ANG_DEG180L == 0)
                return Point3.Empty;//x_under0_err

            //0度でないなら
            double p2Tangent = Math.Tan(Cogo.Deg16ToRad(Cogo.ANG_DEG090L - p2HA));//視準点に対する tangent

            // p3VA is the horizontal angle from the first sighting's direction to the second,
            // folded into one turn.
            long p3VA = (p2VA - Cogo.RadToDeg16(p1HA) + Cogo.ANG_DEG360L) % Cogo.ANG_DEG360L;//地平面通覧角(m_ha計算高速化のため)

            // The fold measures how far p3VA is from the first direction in either sense, so 350°
            // counts as 10°. Anything of 90° or more is rejected, since tan at 90° is unbounded.
            if (((p3VA <= Cogo.ANG_DEG180L) ? p3VA : Cogo.ANG_DEG360L - p3VA) >= Cogo.ANG_DEG090L)
                return Point3.Empty;//over90 計算不能

            double p3Tangent = Math.Tan(Cogo.Deg16ToRad(p3VA));

            // The second sight crosses the perpendicular raised at p1's horizontal distance, with
            // a lateral offset there of p1HD·tan(p3VA). For example, p1HD 10 at 30° gives about
            // 5.774.
            double p3DistanceX = p1HD * p3Tangent;//点作業から視準点距離
            // The height is the plan distance to that crossing times tan(90° − vertical angle),
            // less p1's height difference. Continuing the example, the plan distance is about
            // 11.547, and a vertical angle of 80° gives about 2.036 before p1VD is subtracted.
            double p2Height = Math.Sqrt(p1HD * p1HD + p3DistanceX * p3DistanceX) * p2Tangent - p1VD;

            // A NaN origin height counts as 0, so the returned Z is not NaN because of it.
            if (Distance.IsNaN(originHeight))
                originHeight = (Distance)0.0;

            return new Point3(p3DistanceX, 0, p2Height + originHeight.Raw);//左右x, 平面いずれも0,上下z
        }



        public static Point3 Compute(IMeasurements p1, IMeasurements p2, Distance p1Height, Distance p2Height, Angles p3, Distance originHeight)
        {
            // Both measurements become local points around the instrument at the origin. Their
            // heights are then subtracted from Z, with a NaN height counting as 0.
            Point3 pt1 = Cogo.ToPoint3(p1);//１点
            Point3 pt2 = Cogo.ToPoint3(p2);//２点

            //高さと器械・視準補正を加算
            pt1.Z = pt1.Z - (Distance.IsNaN(p1Height) ? (Distance)0.0 : p1Height);
            pt2.Z = pt2.Z - (Distance.IsNaN(p2Height) ? (Distance)0.0 : p2Height);

            //直角座標系 x yによる平面平行線での定義
            if (!Cogo.GenerateBasePlaneFrom2pt(pt1, pt2, out Vector3 line, out Vector2 vec))
                return Point3.Empty;

            //計算

            //器械点から視準点の距離
            double m_dx = -pt1.X.Raw;
            double m_dy = -pt1.Y.Raw;

            // These are the same degeneracy tests and face handling as in Cogo.CalcPointFromPlane.
            // The origin lying on the base line, a vertical angle of 0° or 180°, and a sight
            // parallel to the base line all return Point3.Empty.
            if (Math.Abs(m_dx * line.Y - m_dy * line.X) < 5e-7)//計算不能（未定義）状態
                return Point3.Empty;

            //1/16秒単位の角度に変換
            long m_va = Cogo.RadToDeg16(p3.HorizontalAngle.Raw);
            // m_va receives the horizontal angle and m_ha receives the vertical angle, despite the
            // names.
            long m_ha = Cogo.RadToDeg16(p3.VerticalAngle.Raw);

            m_ha = (m_ha + Cogo.ANG_DEG360L) % Cogo.ANG_DEG360L;//正規化

            switch (m_ha)
            {
                case 0L:
                case Cogo.ANG_DEG180L:
                    return Point3.Empty;

                default:
                    break;
            }


            if (m_ha >= Cogo.ANG_DEG180L)
            {
                m_va = (m_va + Cogo.ANG_DEG180L) % Cogo.ANG_DEG360L;
                m_ha = Cogo.ANG_DEG360L - m_ha;
            }

            double dblRad = Cogo.Deg16ToRad(m_va);
            double dblSin = Math.Sin(dblRad);
            double dblCos = Math.Cos(dblRad);

            //水平前方交会法
            double dblRadVA = 0.0;

            if (m_ha != Cogo.ANG_DEG090L) 
                dblRadVA = Math.Tan(Cogo.Deg16ToRad(m_ha));

            double dblWk = (vec.X * dblSin) - (vec.Y * dblCos);//ハッチング部分（まったく同じ方法）
            if (Math.Abs(dblWk) < 5e-7)//計算不能（未定義）状態
                return Point3.Empty;

            // m_sd is the signed distance along the base line from pt1 to where the sight crosses
            // it. It becomes the returned X.
            double m_sd = (m_dx * dblSin - m_dy * dblCos) / dblWk;//計算点までの距離

            double m_vd = 0.0;
            // If pt1 has no Z, the height stays 0. Otherwise it is the sight's rise at the
            // crossing minus pt1.Z, and for a level sight (90°) it is just -pt1.Z.
            if (pt1.Has3D)
            {
                m_vd = -pt1.Z.Raw;//ハッチング部分（まったく違う方法）

                if (m_ha != Cogo.ANG_DEG090L)
                    m_vd = m_vd + ((vec.Y * m_dx - vec.X * m_dy) / (dblWk * dblRadVA));
            }

            // X here is a distance along the base line from pt1, not a perpendicular offset as in
            // the first overload.
            return new Point3(m_sd, 0, m_vd + originHeight.Raw);//左右x, 平面いずれも0,上下z
        }

        #region private methods
        /// <summary>
        /// Turns a slope measurement into a horizontal angle in radians, a horizontal distance and
        /// a height difference, flipping opposite-face sightings first. Example: slope 10 at
        /// vertical angle 60° gives HD = 10·sin 60° ≈ 8.660 and VD = 8.660·tan 30° = 5.0. The same
        /// near-0°/180° test as in Compute fails the call and leaves all three outputs NaN.
        /// </summary>
        private static bool GeneratePlane(IMeasurements p1, out double radHa, out double meterHd, out double meterVd)
        {
            meterHd = double.NaN;
            meterVd = double.NaN;
            long p2HA = (Cogo.RadToDeg16(p1.VerticalAngle.Raw) + Cogo.ANG_DEG360L) % Cogo.ANG_DEG360L;//正規化

            if (p2HA < Cogo.ANG_DEG180L)
            {
                radHa = p1.HorizontalAngle.Raw;
            }
            else
            {
                // On the opposite face, the horizontal angle is turned 180° through 1/16-second
                // units and so comes back quantized. On the normal face, the raw radians pass
                // through unchanged.
                radHa = Cogo.Deg16ToRad((Cogo.RadToDeg16(p1.HorizontalAngle.Raw) + Cogo.ANG_DEG180L) % Cogo.ANG_DEG360L);
                p2HA = Cogo.ANG_DEG360L - p2HA;
            }

            if (((p2HA + 15 + Cogo.ANG_DEG360L) & 0xFFFFFFE0) % Cogo.ANG_DEG180L == 0)
            {
                radHa = double.NaN;
                return false;//x_under0_err
            }

            //0度でないなら
            double p2Sine = Math.Sin(Cogo.Deg16ToRad(p2HA));//sine
            double p2Tnagent = Math.Tan(Cogo.Deg16ToRad(Cogo.ANG_DEG090L - p2HA));//視準点に対する tangent

            meterHd = p1.SlopeDistance.Raw * p2Sine;
            meterVd = meterHd * p2Tnagent;
            return true;
        } 
        #endregion

    }
}
