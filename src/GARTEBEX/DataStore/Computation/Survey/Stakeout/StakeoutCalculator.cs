/*
 * Turns a target point, an instrument station and the instrument's current readings into a
 * remaining amount plus a direction hint for guiding a stake onto its target. Each public
 * extension method first works out the design value from the two points through a private helper.
 * It then subtracts that value from the current reading, returns the size of the result through
 * its out parameter and turns the sign into a Direction. Left and right for the horizontal angle
 * and the width swap according to the shared static StakeoutDefine.Direction setting, so every
 * caller uses one convention. A NaN design value or NaN reading gives Direction.Unknown with a NaN
 * out value.
 */
namespace GARTEBEX.DataStore.Computation.Survey.Stakeout
{
    using System;
    using System.Linq;
    using GARTEBEX.DataStore.Computation.Data;
    using GARTEBEX.DataStore.Entity.Survey.Stakeout;
    using GARTEBEX.Model.Geometry;
    using GARTEBEX.Model.Raw;

    /// <summary>
    /// 杭打ちガイド計算処理を表します。
    /// </summary>
    public static class StakeoutCalculator
    {
        /// <summary>
        /// 残水平角を方向付きで算出します。
        /// </summary>
        /// <param name="point">対象点の座標3次元ベクトルオブジェクト</param>
        /// <param name="station">機械点の座標3次元ベクトルオブジェクト</param>
        /// <param name="ha">水平角</param>
        /// <param name="zanHa">残水平角</param>
        public static Direction CalcDirectionHorizontalAngle(this Point3 point
         , Point3 station
         , Angle ha, out Angle zanHa)
        {
            // The out value is set to NaN first, so the early Unknown return still leaves a
            // defined result.
            zanHa = Angle.NaN;
            var th = CalcHorizontalAngle(point, station);
            if (Angle.IsNaN(th) || Angle.IsNaN(ha)) return Direction.Unknown;

            var dire = Direction.Unknown;

            var wkRad = th - ha;
            // Positive() makes the difference non-negative, so one half-turn test below is enough
            // to decide the side.
            wkRad = wkRad.Positive();
            var wk = wkRad.Raw;
            // A difference past half a turn is reported the short way round: 340° becomes 20° on
            // the opposite side.
            if (wk > Math.PI)
            {
                wk = 2 * Math.PI - wk;
                zanHa = (Angle)wk;
                dire = StakeoutDefine.Direction == ViewDirection.FromTarget ?
                    Direction.Right : Direction.Left;
            }
            else
            {
                zanHa = (Angle)wk;
                dire = StakeoutDefine.Direction == ViewDirection.FromTarget ?
                    Direction.Left : Direction.Right;
            }
            // Just is given only for an exact zero, with no tolerance, so a tiny floating residue
            // still reports a side.
            if (zanHa == 0) dire = Direction.Just;
            return dire;
        }
        /// <summary>
        /// 残鉛直角を方向付きで算出します。
        /// </summary>
        /// <param name="point">対象点の座標3次元ベクトルオブジェクト</param>
        /// <param name="station">機械点の座標3次元ベクトルオブジェクト</param>
        /// <param name="stationHeight">器械高</param>
        /// <param name="targetHeight">対象高</param>
        /// <param name="va">鉛直角</param>
        /// <param name="zanVa">残鉛直角</param>
        public static Direction CalcDirectionVerticalAngle(this Point3 point
         , Point3 station
         , Distance stationHeight
         , Distance targetHeight
         , Angle va, out Angle zanVa)
        {
            zanVa = Angle.NaN;
            var tv = CalcVerticalAngle(point, station, stationHeight, targetHeight);

            if (Angle.IsNaN(tv) || Angle.IsNaN(va)) return Direction.Unknown;
            var dire = Direction.Unknown;

            // ang0 and ang1 are the design vertical angle and its mirror about a full turn.
            // Together they bound the Up band used below.
            var ang0 = tv;
            var ang1 = 2 * Math.PI - tv;

            double od;
            // A reading of half a turn or more is mirrored as 2π − va before subtracting. For
            // example, tv 90° and va 280° give od = 360 − 280 − 90 = −10, so zanVa is 10°.
            if (va >= Math.PI)
            {
                od = (2 * Math.PI) - va.Raw - tv.Raw;
            }
            else
            {
                od = va.Raw - tv.Raw;
            }
            zanVa = (Angle)Math.Abs(od);

            // The reading counts as Up when it lies between tv and 2π − tv. For example, tv 90°
            // and va 100° give Up with 10° remaining, while va 280° gives Down.
            if (va >= ang0 && va <= ang1)
            {
                dire = Direction.Up;
            }
            else
            {
                dire = Direction.Down;
            }
            if (zanVa == 0) dire = Direction.Just;

            return dire;
        }
        /// <summary>
        /// 残水平距離を方向付きで算出します。
        /// </summary>
        /// <param name="point">対象点の座標3次元ベクトルオブジェクト</param>
        /// <param name="station">機械点の座標3次元ベクトルオブジェクト</param>
        /// <param name="hd">水平距離</param>
        /// <param name="zanHd">残水平距離</param>
        public static Direction CalcDirectionHorizontalDistance(this Point3 point
         , Point3 station
         , Distance hd
         , out Distance zanHd)
        {
            zanHd = Distance.NaN;
            var thd = CalcHorizontalDistance(point, station);
            if (Distance.IsNaN(thd) || Distance.IsNaN(hd)) return Direction.Unknown;
            var dire = Direction.Unknown;

            // The sign is the measured distance minus the design distance. For example, measured
            // 48.000 and design 50.000 give −2.000, reported as 2.000 Back.
            zanHd = hd - thd;
            if (zanHd < 0)
            {
                zanHd = zanHd.Abs();
                dire = Direction.Back;
            }
            else
            {
                dire = Direction.Front;
            }

            if (zanHd == 0) dire = Direction.Just;

            return dire;
        }
        /// <summary>
        /// 残鉛直距離を方向付きで算出します。
        /// </summary>
        /// <param name="point">対象点の座標3次元ベクトルオブジェクト</param>
        /// <param name="station">機械点の座標3次元ベクトルオブジェクト</param>
        /// <param name="stationHeight">器械高</param>
        /// <param name="targetHeight">対象高</param>
        /// <param name="vd">鉛直距離</param>
        /// <param name="zanVd">残鉛直距離</param>
        public static Direction CalcDirectionVerticalDistance(this Point3 point
            , Point3 station
            , Distance stationHeight
            , Distance targetHeight
            , Distance vd
            , out Distance zanVd)
        {
            zanVd = Distance.NaN;
            var tvd = CalcVerticalDistance(point, station, stationHeight, targetHeight);

            if (Distance.IsNaN(tvd) || Distance.IsNaN(vd)) return Direction.Unknown;
            var dire = Direction.Unknown;

            // Measured minus design vertical distance: a negative result is reported as Up, and
            // zero or more as Down.
            zanVd = vd - tvd;
            if (zanVd < 0)
            {
                zanVd = zanVd.Abs();
                dire = Direction.Up;
            }
            else
            {
                dire = Direction.Down;
            }

            if (zanVd == 0) dire = Direction.Just;

            return dire;
        }
        /// <summary>
        /// 残幅を方向付きで算出します。
        /// </summary>
        /// <param name="point">対象点の座標3次元ベクトルオブジェクト</param>
        /// <param name="station">機械点の座標3次元ベクトルオブジェクト</param>
        /// <param name="ha">水平角</param>
        /// <param name="zanLr">残LR</param>
        public static Direction CalcDirectionWidth(this Point3 point
            , Point3 station
            , Angle ha, out Distance zanLr)
        {
            zanLr = Distance.NaN;
            var th = CalcHorizontalAngle(point, station);
            var tvd = CalcHorizontalDistance(point, station);

            if (Angle.IsNaN(th) || Distance.IsNaN(tvd) || Angle.IsNaN(ha)) return Direction.Unknown;
            var dire = Direction.Unknown;

            var wkRad = th - ha;
            // The offset across the sighting line is the design horizontal distance times the sine
            // of the angle error. For example, 10.000 at 30° gives 5.000, which is Left when the
            // view is FromTarget and Right otherwise.
            zanLr = tvd * wkRad.Sin();
            if (zanLr < 0)
            {
                zanLr = zanLr.Abs();
                dire = StakeoutDefine.Direction == ViewDirection.FromTarget ?
                    Direction.Right : Direction.Left;
            }
            else
            {
                dire = StakeoutDefine.Direction == ViewDirection.FromTarget ?
                    Direction.Left : Direction.Right;
            }

            if (zanLr == 0) dire = Direction.Just;

            return dire;
        }
        /// <summary>
        /// 残深を方向付きで算出します。
        /// </summary>
        /// <param name="point">対象点の座標3次元ベクトルオブジェクト</param>
        /// <param name="station">機械点の座標3次元ベクトルオブジェクト</param>
        /// <param name="ha">水平角</param>
        /// <param name="hd">水平距離</param>
        /// <param name="zanFb">残FB</param>
        public static Direction CalcDirectionDepth(this Point3 point
            , Point3 station
            , Angle ha
            , Distance hd, out Distance zanFb)
        {
            zanFb = Distance.NaN;
            var th = CalcHorizontalAngle(point, station);
            var tvd = CalcHorizontalDistance(point, station);

            // The instrument angle is checked for NaN here, as in the width calculation.
            if (Angle.IsNaN(th) || Distance.IsNaN(tvd) || Angle.IsNaN(ha) || Distance.IsNaN(hd)) return Direction.Unknown;
            var dire = Direction.Unknown;

            var wkRad = th - ha;
            // The measured distance minus the target's projection onto the current sighting line.
            // For example, a design distance of 10.000 at a 60° error projects to 5.000, so a
            // reading of 7.000 leaves 2.000 Front.
            zanFb = hd - (tvd * wkRad.Cos());
            if (zanFb < 0)
            {
                zanFb = zanFb.Abs();
                dire = Direction.Back;
            }
            else
            {
                dire = Direction.Front;
            }

            if (zanFb == 0) dire = Direction.Just;

            return dire;
        }
        /// <summary>
        /// 水平角を算出します。
        /// </summary>
        /// <param name="point">対象点の座標3次元ベクトルオブジェクト</param>
        /// <param name="station">機械点の座標3次元ベクトルオブジェクト</param>
        /// <returns>水平角</returns>
        private static Angle CalcHorizontalAngle(Point3 point, Point3 station)
        {
            var _zhy = new Point3(station.X, station.Y, station.Z);
            var _pt = new Point3(point.X, point.Y, point.Z);
            // Only the horizontal part is filled. The pair goes through DataIntercepter.Resolve,
            // and only its HorizontalAngle is read back.
            var entity = new Angles(_zhy.CalcHorizontalAngle(_pt), Angle.NaN);
            return DataIntercepter.Resolve(entity).HorizontalAngle;
        }
        /// <summary>
        /// 鉛直角を算出します。
        /// </summary>
        /// <param name="point">対象点の座標3次元ベクトルオブジェクト</param>
        /// <param name="station">機械点の座標3次元ベクトルオブジェクト</param>
        /// <param name="stationHeight">器械高</param>
        /// <param name="targetHeight">対象高</param>
        /// <returns>鉛直角</returns>
        private static Angle CalcVerticalAngle(Point3 point
            , Point3 station
            , Distance stationHeight
            , Distance targetHeight)
        {
            // New Point3 instances are built here, so the height changes below do not alter the
            // points passed in.
            var _zhy = new Point3(station.X, station.Y, station.Z);
            var _pt = new Point3(point.X, point.Y, point.Z);
            // Each Z becomes the point's elevation plus its instrument or target height, and a
            // missing Z counts as 0. For example, a 2D station with a height of 1.500 gets Z =
            // 1.500.
            _zhy.Z = stationHeight + (_zhy.HasZ ? _zhy.Z : (Distance)0);
            _pt.Z = targetHeight + (_pt.HasZ ? _pt.Z : (Distance)0);
            return DataIntercepter.Resolve(new Angles(Angle.NaN, _zhy.CalcVerticalAngle(_pt))).VerticalAngle;
        }
        /// <summary>
        /// 水平距離を算出します。
        /// </summary>
        /// <param name="point">対象点の座標3次元ベクトルオブジェクト</param>
        /// <param name="station">機械点の座標3次元ベクトルオブジェクト</param>
        /// <returns>水平距離</returns>
        private static Distance CalcHorizontalDistance(Point3 point, Point3 station)
        {
            var _zhy = new Point3(station.X, station.Y, station.Z);
            var _pt = new Point3(point.X, point.Y, point.Z);
            // Uses the points' coordinates only, so no instrument or target height is added here.
            return _zhy.CalcHorizontalDistance(_pt);
        }
        /// <summary>
        /// 鉛直距離を算出します。
        /// </summary>
        /// <param name="point">対象点の座標3次元ベクトルオブジェクト</param>
        /// <param name="station">機械点の座標3次元ベクトルオブジェクト</param>
        /// <param name="stationHeight">器械高</param>
        /// <param name="targetHeight">対象高</param>
        /// <returns>鉛直距離</returns>
        private static Distance CalcVerticalDistance(Point3 point
            , Point3 station
            , Distance stationHeight
            , Distance targetHeight)
        {
            var _zhy = new Point3(station.X, station.Y, station.Z);
            var _pt = new Point3(point.X, point.Y, point.Z);
            _zhy.Z = stationHeight + (_zhy.HasZ ? _zhy.Z : (Distance)0);
            _pt.Z = targetHeight + (_pt.HasZ ? _pt.Z : (Distance)0);
            // Uses the Z values raised by the instrument and target heights above.
            return _zhy.CalcVerticalDistance(_pt);
        }
    }
}
