/*
 * Provides shared survey geometry: it converts angles between radians and integer units of 1/16
 * arc-second, turns a horizontal distance and angle observation into a local X/Y/Z point, and
 * intersects a sighting from the origin with a base line through two points. Angles are quantized
 * by going through RadToDeg16 and back through Deg16ToRad, which also folds them into one turn.
 * GenerateBasePlaneFrom2pt produces the line and unit vector that CalcPointFromPlane then
 * consumes. On degenerate input the methods return false and leave their out values empty.
 */
using System;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Computation.Survey.Cogo
{
    internal static class Cogo
    {
        #region 定数
        /// <summary>
        /// The constants come in two scales: ANG_SEC* count whole arc-seconds and ANG_DEG* count
        /// 1/16 arc-seconds, so each ANG_DEG value is 16 times its ANG_SEC partner (324000 × 16 =
        /// 5184000).
        /// </summary>
        public const long ANG_SEC090L = 324000L;						//90度
        public const long ANG_SEC180L = 648000L;						//180度
        public const long ANG_SEC360L = 1296000L;						//360度
        public const long ANG_DEG090L = 5184000L;						//90度(1/16秒単位)
        public const long ANG_DEG180L = 10368000L;						//180度(1/16秒単位)
        public const long ANG_DEG360L = 20736000L;						//360度(1/16秒単位)
        public static readonly Distance CALC_OVERRANGE = (Distance)0x08000000;
        #endregion

        #region 座標系変換
        /// <summary>
        /// 1/16秒単位の角度をラジアンに変換
        /// </summary>
        /// <param name="lngDeg"></param>
        /// <returns></returns>
        public static double Deg16ToRad(long lngDeg)
        {
            //360度以内に正規化
            lngDeg = (lngDeg + Cogo.ANG_DEG360L) % Cogo.ANG_DEG360L;
            //ラジアンに変換
            return lngDeg * Math.PI / Cogo.ANG_DEG180L;
        }

        /// <summary>
        /// ラジアンを1/16秒単位の角度に変換
        /// </summary>
        /// <param name="dblRad"></param>
        /// <returns></returns>
        public static long RadToDeg16(double dblRad)
        {
            //0.5を足して四捨五入
            long lngDeg =
               (long) ((dblRad * Cogo.ANG_DEG360L / Math.PI));
            // The product above is twice the 1/16-second count (π rad gives 2 × ANG_DEG180L),
            // already truncated toward zero. Adding ±1 and halving with integer division rounds
            // half away from zero. Example: π/2 gives 10368000, and (10368000 + 1) / 2 = 5184000,
            // exactly ANG_DEG090L.
            lngDeg = ((lngDeg + (lngDeg < 0 ? -1:1)) / 2);
            // Adding one full turn before the remainder puts the result in [0, ANG_DEG360L) for
            // any count from -ANG_DEG360L upward.
            return (lngDeg + Cogo.ANG_DEG360L) % Cogo.ANG_DEG360L;			//正規化
        }
        #endregion


        //器械観測値（距離　角度）をXYZPointに変換
        public static Point3 ToPoint3(IMeasurements measurements)
        {

            // Only these three raw values take part: the horizontal angle in radians, the
            // horizontal distance and the vertical distance.
            double angle = measurements.HorizontalAngle.Raw;    //stn 視準 orientation のdegree min-sec to radian
            double distance = measurements.HorizontalDistance.Raw;     //器械から視準
            double dh = measurements.VerticalDistance.Raw;

            //観測距離は絶対値を残して、角度の向きを変える
            double m_sd = (distance < 0.0) ? -distance : distance;
            // A negative horizontal distance is read as a sighting in the opposite direction, so
            // its magnitude is kept and the angle is turned by 180°. The round trip through
            // RadToDeg16 also quantizes the angle to 1/16 second and normalizes it, so -π/2
            // becomes 3π/2.
            double m_ha = Deg16ToRad(RadToDeg16(angle) + (distance < 0.0 ? Cogo.ANG_DEG180L : 0));
            double m_vd = dh;

            // Converts polar to rectangular, with the angle measured from +X toward +Y. Distance 5
            // at angle 0 gives (5, 0), and at π/2 it gives about (0, 5).
            double x = m_sd * Math.Cos(m_ha);
            double y = m_sd * Math.Sin(m_ha);
            double z = m_vd;

            return new Point3(x, y, z);
        }

        //plane = 器械点-後視点
        public static bool GenerateBasePlaneFrom2pt(Point3 pt1, Point3 pt2, out Vector3 line, out Vector2 vec)
        {
            line = Vector3.Empty;
            vec = Vector2.Empty;

            // The direction between the points is undefined when either point lacks planar
            // coordinates or both share X and Y. Hypot would also compute 0/0 there.
            if (!pt1.Has2D || !pt2.Has2D || pt1.X == pt2.X && pt1.Y == pt2.Y)//計算不能
                return false;

            //平面線のぶん
            double nx = (pt2.X - pt1.X).Raw;
            double ny = (pt2.Y - pt1.Y).Raw;
            // line keeps the raw X/Y difference with its planar length in Z, and vec is the same
            // direction scaled to unit length. Example: pt1 (0,0) and pt2 (3,4) give line (3,4,5)
            // and vec (0.6,0.8).
            double nz = Hypot(nx, ny);

            line = new Vector3(nx, ny, nz);

            //視準線のぶん
            double vx = nx / nz;
            double vy = ny / nz;

            vec = new Vector2(vx, vy);
            return true;
        }


        //calc
        //ANGLE ANGLE, PLANE plane, VECT plane, PC90 PC90, PT PT, PTPT PTPT 
        public static bool CalcPointFromPlane(Angles angles, Point3 pt1, Point3 pt2, Vector3 line, Vector2 vec, out Point3 calculated)
        {
            // The sighting is a ray from the origin with the given horizontal and vertical angles.
            // The result is where its plan projection crosses the line through pt1 along vec.
            calculated = Point3.Empty;
            if(!angles.HasHorizontalAngle || !angles.HasVerticalAngle)//計算不能
                return false;
            
            //1/16秒単位の角度に変換
            long lngDeg1 = Cogo.RadToDeg16(angles.HorizontalAngle.Raw);
            long lngDeg2 = Cogo.RadToDeg16(angles.VerticalAngle.Raw);
            //器械点から視準点の距離
            double dblDx = -1 * pt1.X.Raw;
            double dblDy = -1 * pt1.Y.Raw;

            // The cross product with line is near zero when the origin lies on the base line. In
            // that case every sighting meets the line at the origin itself.
            if (Math.Abs(dblDx * line.Y - dblDy * line.X) < 5e-7)//計算不能（未定義）状態 
                return false;


            lngDeg2 = (lngDeg2 + Cogo.ANG_DEG360L) % Cogo.ANG_DEG360L;//正規化

            // Vertical angles of exactly 0° and 180° are rejected, because the height step below
            // divides by their tangent, which is zero there.
            switch (lngDeg2)
            {
                case 0L:
                case Cogo.ANG_DEG180L:
                    return false;

                    
                default:
                    break;
            }

            // A vertical angle past 180° is the opposite face of the same sight, so the horizontal
            // angle is turned by 180° and the vertical angle is mirrored. For example, 270°
            // becomes 90° with the horizontal direction reversed.
            if (lngDeg2 >= Cogo.ANG_DEG180L)
            {
                lngDeg1 = (lngDeg1 + Cogo.ANG_DEG180L) % Cogo.ANG_DEG360L;
                lngDeg2 = Cogo.ANG_DEG360L - lngDeg2;
            }

            double dblRad = Deg16ToRad(lngDeg1);
            double dblSin = Math.Sin(dblRad);
            double dblCos = Math.Cos(dblRad);

            //水平前方交会法
            //pc90, pt, ptpt
            double dblTan = 0.0;
            // At exactly 90° the tangent stays 0 and the height term below is skipped, which
            // avoids the unbounded tangent. The sight is level there.
            if (lngDeg2 != Cogo.ANG_DEG090L) 
                dblTan = Math.Tan(Cogo.Deg16ToRad(lngDeg2));

            //ハッチング部分（まったく同じ方法）
            double dblWk = (vec.X * dblSin) - (vec.Y * dblCos);
            if (Math.Abs(dblWk) < 5e-7)//計算不能（未定義）状態
                return false;

            //計算点までの距離
            double dblWk1 = (dblDx * dblSin - dblDy * dblCos) / dblWk;

            //ハッチング部分（まったく違う方法）
            double height = -pt1.Z.Raw;

            // The fraction is the plan distance from the origin to the crossing divided by the
            // tangent of the vertical angle. Because height starts from -pt1.Z, z = pt1.Z + height
            // comes out as just that rise above the origin. In the example below (plan distance
            // 1), a vertical angle of 45° gives z = 1.
            if (lngDeg2 != ANG_DEG090L) 
                height += (vec.Y * dblDx - vec.X * dblDy) / (dblWk * dblTan);

            //逆計算
            double x = pt1.X.Raw + (dblWk1 /line.Z) * line.X;//真の計算値
            double y = pt1.Y.Raw + (dblWk1 /line.Z) * line.Y;//真の計算値
            double z = pt1.Z.Raw + height;

            calculated = new Point3(x, y, z);

            return true;
        }

        #region private methods

        /// <summary>
        /// Computes the length of (x, y) as the larger magnitude times sqrt(1 + ratio²), so
        /// squaring cannot overflow. For (3, 4), the values swap to x = 4 and y = 3, giving
        /// 4·sqrt(1.5625) = 5. If both inputs are zero, 0/0 makes the result NaN.
        /// </summary>
        public static double Hypot(double x, double y)
        {
            x = Math.Abs(x);
            y = Math.Abs(y);

            if (y > x)
            {
                double swap = y;
                y = x;
                x = swap;
            }

            return (double)(x * Math.Sqrt(1.0e0 + ((y / x) * (y / x))));
        } 
        #endregion
    }
}
