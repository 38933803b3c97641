/*
 * Builds a traverse from a collection of instrument setups. It starts at the start point with the
 * given backsight, finds a setup occupying the current station that sights the current backsight,
 * takes one foresight observation from it, and steps forward until the end condition holds. It
 * then carries direction angles and plane coordinates leg by leg from the start point. Finally it
 * compares the last computed point with the end point to give coordinate and distance closure, and
 * direction-angle closure when a mount point is given. Points are matched by number when the start
 * point's No is positive, otherwise by name. A missing angle or a NaN closure returns null.
 */
namespace GARTEBEX.DataStore.Computation.Survey.Tsuikai
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GARTEBEX.DataStore.Entity.Point;
    using GARTEBEX.DataStore.Entity.Survey.Tsuikai;
    using GARTEBEX.Model.Geometry;
    using GARTEBEX.Model.Raw;

    /// <summary>
    /// 追加点観測トラバース計算処理を表します。
    /// </summary>
    internal static class TsuikaiTraverseCalculator
    {
        /// <summary>
        /// トラバース計算を行います。
        /// </summary>
        public static TsuikaiTraverseResult Traverse(TsuikaiEntityCollection collection
            , TsuikaiTraverseEntity traverse)
        {
            /****************************************/
            /*             初期化処理               */
            /****************************************/
            var startPoint = traverse.StartPoint;
            var bsPoint = traverse.BacksightPoint;
            var endPoint = traverse.EndPoint;
            var unknownPoint = traverse.MountPoint;
            // In number mode, every station, backsight and end comparison uses the number as a
            // string instead of the name.
            var isNumberMode = startPoint.No > 0;
            var currentSPName = isNumberMode ? $"{startPoint.No}" : startPoint.Name;
            var currentBSName = isNumberMode ? $"{bsPoint.No}" : bsPoint.Name;

            var data = new List<TsuikaiTraverseData>();

            var loop = false;
            // The walk stops when no setup occupies the current station, when no setup there could
            // advance, or when the end condition is met.
            while (!loop)
            {
                var uptoSP = collection.Data.Where(x => isNumberMode ? $"{x.Station.No}" == currentSPName : x.Station.Name == currentSPName);
                if (!uptoSP.Any()) break;

                var moved = false;
                foreach (var setup in uptoSP)
                {
                    // A setup is skipped if it is suspended, has no backsight, sights a different
                    // backsight, or has no Takaku observation.
                    if (setup.Suspended) continue;
                    if (setup.Backsight == null) continue;
                    if (isNumberMode ? $"{setup.Backsight.No}" != currentBSName : setup.Backsight.Name != currentBSName) continue;
                    var foresightObserves = setup.Observations.Where(x => x.PointType == TsuikaiPointType.Takaku);
                    if (!foresightObserves.Any()) continue;
                    moved = true;

                    // StationAssign decides whether the first or the last foresight observation of
                    // the setup becomes the next leg.
                    data.Add(new TsuikaiTraverseData(
                        collection.StationAssign == TsuikaiStationAssign.FirstSurveyedPoint ?
                        foresightObserves.First() :
                        foresightObserves.Last()));

                    // With a mount point, the walk ends when the backsight is the end point and
                    // the station is the mount point. Otherwise it ends when the station is the
                    // end point. The setup at that station has already added its foresight.
                    if (unknownPoint != null)
                    {
                        if ((isNumberMode && currentBSName == $"{endPoint.No}" && currentSPName == $"{unknownPoint.No}") ||
                            (!isNumberMode && currentBSName == endPoint.Name && currentSPName == unknownPoint.Name))
                            loop = true;
                    }
                    else
                    {
                        if (isNumberMode ? currentSPName == $"{endPoint.No}" : currentSPName == endPoint.Name)
                            loop = true;
                    }

                    // To step forward, the station becomes the new backsight and the point just
                    // observed becomes the new station.
                    currentBSName = currentSPName;
                    currentSPName = isNumberMode ? $"{data.Last().Entity.No}" : data.Last().Entity.Name;
                    if (loop) break;
                }
                if (!moved) break;
            }

            /****************************************/
            /*  トラバース計算（条件付TS、際TS無し）    */
            /****************************************/
            var downloaderPtHA = startPoint;
            var arrowPtHA = bsPoint;
            var arrowPtVA = endPoint;
            var aVA = Angle.NaN;
            // The starting direction angle runs from the start point to the backsight.
            var aHA = downloaderPtHA.ToPoint3().CalcHorizontalAngle(arrowPtHA.ToPoint3());

            // 既知点指定又は交会計算の場合は、矢板方向局得点との交角を算出
            if (unknownPoint != null)
            {
                // The reference direction from the end point to the mount point. The final leg's
                // direction is compared with it for angle closure.
                aVA = arrowPtVA.ToPoint3().CalcHorizontalAngle(unknownPoint.ToPoint3());
            }

            var alpha = (Angle)0;
            var init_kaku_sv = false;
            var arrowPointKou = Point3.Empty;
            Distance todal_kyori = (Distance)0;
            for (int i = 0; i < data.Count; i++)
            {
                var haFore = data[i].HorizontalAngle;
                var vaFore = data[i].VerticalAngle;

                // A leg without a horizontal or vertical angle makes the whole traverse unusable.
                if (double.IsNaN(haFore.Raw) || double.IsNaN(vaFore.Raw)) return null;

                var hroGaiHorD = data[i].HorizontalDistance;

                todal_kyori += hroGaiHorD.Comp;

                // カウント1回目であれば、原点座標と指定方向角を使用する
                if (i > 0) aHA = alpha;
                // For example, 30° + 100° gives 130° on leg one. On leg two, 130° + 200° + 180° =
                // 510°, which is adjusted to 150°.
                alpha = _calc_direction(
                    aHA,
                    haFore,
                    ref init_kaku_sv);
                data[i].DirectionAngle = alpha;

                // 前方交会点座標を算定する（データ分繰り返す）
                arrowPointKou = _calc_coordinate(
                    i == 0 ? downloaderPtHA.ToPoint3() : arrowPointKou,
                    alpha,
                    hroGaiHorD.Comp);
                // Each computed point is the start of the next leg.
                data[i].Coordinate = arrowPointKou;
            }

            /****************************************/
            /*      閉合差の算出(条件付TSの場合)       */
            /****************************************/

            /* ２－２Ｂ.方位角閉合差の検出 */
            var angleClosureDiff = unknownPoint != null ? alpha - aVA : Angle.NaN;

            /* ２－２Ｃ.座標差の算出 */
            var kouhoX = arrowPointKou.X - arrowPtVA.X - 0f;
            var kouhoY = arrowPointKou.Y - arrowPtVA.Y - 0f;
            if (Distance.IsNaN(kouhoX) || Distance.IsNaN(kouhoY)) return null;

            /* ２－２Ｄ.水平距離較差の算出 条件付TSの場合 */
            var kyoriKou = (Distance)Math.Sqrt(Math.Pow(kouhoX.Raw, 2) + Math.Pow(kouhoY.Raw, 2));

            // The distance closure is the plane length of the coordinate closure. For example,
            // closures of 0.003 and 0.004 give 0.005.
            return new TsuikaiTraverseResult()
            {
                AngleClosureDiff = angleClosureDiff,
                CoordClosureDiff = new Point2(kouhoX, kouhoY),
                DistanceClosureDiff = kyoriKou,
                TotalDistance = todal_kyori,
                Data = data
            };
        }

        /// <summary>
        /// 指定された座標を原点とする方向角を算出します。
        /// </summary>
        private static Angle _calc_direction(
            Angle hoko_kaku,
            Angle alpha,
            ref bool paiflg)
        {
            /* ハイフラグ成立時は方位角に +180° を加算させる。 */
            var wok_hoko = paiflg ?
                hoko_kaku + alpha + Math.PI :
                hoko_kaku + alpha;
            // The flag is set after the first call, so only legs after the first get the extra
            // half turn that reverses the previous direction.
            if (!paiflg) paiflg = true;

            /* 新方向角を算出する。 */
            // 新方向角はラジアン単位 0～２π の間で調整
            return wok_hoko.Positive();
        }

        /// <summary>
        /// 前方交会計算（正弦定理を基に前方交会点座標を算出）の座標計算式を行います。
        /// </summary>
        private static Point3 _calc_coordinate(Point3 zhy, Angle hoko_kaku, double kyori)
        {
            // X uses the cosine and Y the sine of the direction angle. For example, 10.000 at 90°
            // from (0, 0) reaches (0, 10.000).
            var x = zhy.X + kyori * hoko_kaku.Cos();
            var y = zhy.Y + kyori * hoko_kaku.Sin();

            // Built from X and Y only, so every computed traverse point is two-dimensional.
            return new Point3(x.Comp, y.Comp);
        }
    }
}
