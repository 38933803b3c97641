/*
 * Measures how far the current sighting lies to the side of a reference line through the
 * instrument position and a point derived from the section's checker measurement.
 * CalcLineDissociation builds that line for Direct or Indirect setups and can swap it for its
 * perpendicular. It then moves the sighted point into a frame whose X axis runs along the line,
 * and the local Y is the signed offset. The matrix helpers are used in the order chgmtrx, chginv,
 * chgcod.
 */
using System;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using GARTEBEX.DataStore.Entity.Survey.Odan;
using GARTEBEX.DataStore.Computation.Survey.Cogo;
using GARTEBEX.DataStore.Computation.Data;

namespace GARTEBEX.DataStore.Computation.Survey.Odan
{
    public static class OdanCalculator
    {
        public static bool CalcLineDissociation(OdanSectionEntity section, bool basedOnTangent, IMeasurements now, out Distance dissociation)
        {
            dissociation = Distance.NaN;
            OdanSetupType setupType = section.Current.SetupType;
            OdanMeasurementEntity checker = section.Current.LineChecker;

            // a is the instrument position: the origin for Direct setups, or the point located
            // from the indirect setup measurement.
            Point2 a = new Point2(0.0, 0.0);
            Angle angleCaromega = checker.HorizontalAngle;
            Angle caroalpha = checker.VerticalAngle;
            Distance d3 = checker.SlopeDistance;

            if (setupType == OdanSetupType.Indirect)
            {
                OdanSetupByIndirectEntity setupByIndirect = section.Current.SetupInfo as OdanSetupByIndirectEntity;
                a = a.CalcPosition(setupByIndirect.Measurement.ToMeasurements());//機械点
            }

            Point2 point2 = Point2.Empty;//機械点の後視点
            if (setupType == OdanSetupType.Direct)
            {
                // For Direct setups, the checker copy is set to a level vertical angle (π/2)
                // before point2 is located from a. With basedOnTangent, its horizontal angle is
                // also turned a quarter turn so the line runs square to the checker direction.
                Measurements backward = checker.ToMeasurements() as Measurements;
                backward.SetVerticalAngle((Angle)1.5707963267948966);
                if (basedOnTangent)
                    backward.SetHorizontalAngle(backward.HorizontalAngle + 1.5707963267948966);//直交をちゃんと出すため
                point2 = a.CalcPosition(backward);
            }
            else if (setupType == OdanSetupType.Indirect)
            {
                // For Indirect setups, point2 is the checker located from the origin. It must be
                // at least 0.001 from a to define a line.
                point2 = new Point2(0.0, 0.0).CalcPosition(checker.ToMeasurements());

                //計算不能
                if (a.CalcSlopeDistance(point2) < 0.001)
                    return false;

                //ずれ量算出が基線上の直交線に関するものなら、炉線の直交線の足を求める
                if (basedOnTangent)
                {
                    double oldx, oldy;
                    // linmid replaces point2 with a point 10 units from a, a quarter turn off the
                    // a→point2 direction, so the reference line becomes its perpendicular through
                    // a.
                    if (linmid(a, point2, out oldx, out oldy))
                        point2 = new Point2(oldx, oldy);
                    else
                        return false;
                }
            }

            // The current sighting is placed in plan from the origin using only its horizontal
            // distance and angle.
            double x = (now.HorizontalDistance * now.HorizontalAngle.Cos()).Raw;//スコープ中心
            double y = (now.HorizontalDistance * now.HorizontalAngle.Sin()).Raw;//スコープ中心

            LegacyMatrix mtrx;
            // Building the line-to-world transform and then inverting it gives world-to-line.
            // After chgcod, x is the distance along the line from a and y is the signed sideways
            // offset. Example: with a (0,0), point2 (10,0) and CalcHorizontalAngle giving 0, a
            // sighting at (3,2) gives 2.
            chgmtrx(a, point2, out mtrx);
            chginv(ref mtrx);
            chgcod(ref x, ref y, mtrx);

            dissociation = (Distance)y;
            return true;
        }


        /// <summary>
        /// ２点を指定すれば、０から見て１の方に１０下がった位置を出す
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="xq"></param>
        /// <param name="yq"></param>
        /// <returns></returns>
        private static bool linmid(Point2 a, Point2 b, out double xq, out double yq)
        {
            double x0 = a.X.Raw;
            double y0 = a.Y.Raw;
            double x1 = b.X.Raw;
            double y1 = b.Y.Raw;

            // Outputs are zeroed first, so a false return for points closer than 1e-7 in both X
            // and Y leaves (0, 0).
            xq = yq = 0.0;

            if (System.Math.Abs(x0 - x1) < 0.0000001 && System.Math.Abs(y0 - y1) < 0.0000001)
                return false;

            LegacyMatrix mtrx;
            chgmtrx(a, b, out mtrx);
            xq = 0.0;
            // The local point (0, 10) maps to a plus 10 units along the a→b direction turned a
            // quarter turn, as (-sin, cos) scaled by 10.
            yq = 10.0;
            chgcod(ref xq, ref yq, mtrx);
            return true;
        }

        //視準線を用いたLocalコード変換行列
        struct LegacyMatrix
        {
            /// <summary>
            /// The fields describe world = R(angle)·local·Scale + (Xb, Yb), where CSin and CCos
            /// hold the rotation angle's sine and cosine.
            /// </summary>
            public double Xb;          //始点x
            public double Yb;          //始点y
            public double CSin;        //sin
            public double CCos;        //cos
            public double Scale;       //平面直角座標系はscale=1
        }


        /// <summary>
        /// chgmtrx
        /// スコープから見た今のマトリックス 変換行列を作る fmatrix -> mtrx
        /// </summary>
        /// <param name="b"></param>
        /// <param name="e"></param>
        /// <param name="mtrx"></param>
        private static void chgmtrx(Point2 b, Point2 e, out LegacyMatrix mtrx)
        {
            mtrx = new LegacyMatrix();
            double wk = PointExtension.CalcHorizontalAngle(b, e).Raw;

            mtrx.Xb = b.X.Raw;   //視準線 始点
            mtrx.Yb = b.Y.Raw;   //視準線 始点

            // Exact quarter-turn angles get exact 0/±1 values, whereas Math.Cos(π/2) is about
            // 6e-17 rather than 0.
            if (wk == 1.5707963267948966)
            {   //形式的局線計算より sin cos を作成
                mtrx.CSin = 1.0;
                mtrx.CCos = 0.0;
            }
            else if (wk == 4.71238898038469)
            {   //同上
                mtrx.CSin = -1.0;
                mtrx.CCos = 0.0;
            }
            else
            {
                mtrx.CSin = System.Math.Sin(wk);
                mtrx.CCos = System.Math.Cos(wk);
            }

            // Scale is always 1 here, so chginv's reciprocal also leaves it 1.
            mtrx.Scale = 1;
        }

        //ローカルコードへ変換  fchgco  chgcod
        //param: Matrix
        private static void chgcod(ref double x, ref double y, LegacyMatrix mtrx)
        {
            double xx, yy;
            // Rotates, scales and then translates. Both new values are computed before x and y are
            // overwritten, because each needs the old pair.
            xx = (x * mtrx.CCos - y * mtrx.CSin) * mtrx.Scale + mtrx.Xb;
            yy = (x * mtrx.CSin + y * mtrx.CCos) * mtrx.Scale + mtrx.Yb;

            x = xx;
            y = yy;
        }

        //fchginv
        //逆変換行列の作成
        //マトリックス反転
        //Matrix系の中で更新される
        private static void chginv(ref LegacyMatrix mtrx)
        {
            // The inverse of a rotation is its transpose, which for this form only flips the sign
            // of sin. The new offset is minus the old origin rotated back and scaled, so it must
            // be computed after CSin is negated. With (Xb, Yb) = (2, 0) and angle 0, the offset
            // becomes (-2, 0).
            mtrx.CSin = -mtrx.CSin;
            double wx = -(mtrx.Xb * mtrx.CCos - mtrx.Yb * mtrx.CSin) * mtrx.Scale;
            double wy = -(mtrx.Xb * mtrx.CSin + mtrx.Yb * mtrx.CCos) * mtrx.Scale;
            mtrx.Xb = wx;
            mtrx.Yb = wy;
            mtrx.Scale = 1.0 / mtrx.Scale;
        }

    }
}
