/*
 * Computes check values for Tsuikai survey points from their stored sightings. These are a
 * vertical-angle sum from the first right and left sightings, horizontal direction angles taken
 * against the backsight, per-set angle differences and sums, the spread of those across up to
 * three sets, and slope-distance differences. Each method reads the point, its Condition and, for
 * direction angles, the backsight reached through TsuikaiInfo, looking sightings up by
 * TsuikaiMeasurementType through SearchMeasurementInternal. A missing sighting, an absent or too
 * small condition, or a Genkyo point where that is checked gives Angle.NaN or Distance.NaN as the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.DataStore.Entity.Survey.Tsuikai;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Computation.Survey.Tsuikai
{
    internal static class TsuikaiCalculator
    {
        /// <summary>
        /// 高低セットから鉛直角合計を求めます。
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static Angle CalcJosu(this TsuikaiPointEntity point)
        {
            // 細部以外は条件確認
            if (point.PointType != TsuikaiPointType.Genkyo)
            {
                if (point.Condition == null || point.Condition.VerticalCount == TsuikaiCount.None)
                    return Angle.NaN;
            }

            // Only the first right (Measure_1r) and left (Measure_1L) sightings feed the sum;
            // later sets play no part here.
            var r1 = point.SearchMeasurementInternal(TsuikaiMeasurementType.Measure_1r);
            var l1 = point.SearchMeasurementInternal(TsuikaiMeasurementType.Measure_1L);

            if (r1 == null || l1 == null || r1.HasVerticalAngle == false || l1.HasVerticalAngle == false)
                return Angle.NaN;

            var josu = r1.VerticalAngle.Comp + l1.VerticalAngle.Comp;
            // Sums below 2π are shifted down one full turn and so come out negative, while sums of
            // 2π or more are returned unchanged. Example: 1.6 + 4.6 = 6.2 gives 6.2 − 6.283 ≈
            // −0.083, but 3.2 + 3.2 = 6.4 stays 6.4.
            if (josu < 2 * Math.PI)
                josu -= 2 * Math.PI;

            return (Angle)josu;
        }

        /// <summary>
        /// Returns the horizontal angle of the given sighting measured from the backsight's
        /// sighting of the same type, with a full turn added or removed depending on the
        /// backsight's first right reading. The 1r sightings need no condition; every other type
        /// needs a Condition whose HorizontalCount reaches that set.
        /// </summary>
        public static Angle CalcDirectionAngle(this TsuikaiPointEntity point, TsuikaiMeasurementType measurementType)
        {
            // Detail points (Genkyo) never get direction angles.
            if (point.PointType == TsuikaiPointType.Genkyo)
                return Angle.NaN;

            switch (measurementType)
            {
                case TsuikaiMeasurementType.Measure_1r:
                case TsuikaiMeasurementType.Remeasure_1r:
                    break;

                default:
                    var condition = point.Condition;
                    if (condition == null)
                        return Angle.NaN;

                    var invalid = false;
                    switch (measurementType)
                    {
                        case TsuikaiMeasurementType.Measure_1L:
                        case TsuikaiMeasurementType.Remeasure_1L:
                            // A Half count admits only the 1r sighting, so 1L returns NaN.
                            invalid = condition.HorizontalCount == TsuikaiCount.Half;
                            break;

                        case TsuikaiMeasurementType.Measure_2L:
                        case TsuikaiMeasurementType.Measure_2r:
                        case TsuikaiMeasurementType.Remeasure_2L:
                        case TsuikaiMeasurementType.Remeasure_2r:
                            // These tests rely on the numeric order of TsuikaiCount: set 2 needs a
                            // count above One and set 3 a count above Two, and any count ordered
                            // at or below those gives NaN. Types not listed in this switch leave
                            // invalid false.
                            invalid = condition.HorizontalCount <= TsuikaiCount.One;
                            break;

                        case TsuikaiMeasurementType.Measure_3r:
                        case TsuikaiMeasurementType.Measure_3L:
                        case TsuikaiMeasurementType.Remeasure_3r:
                        case TsuikaiMeasurementType.Remeasure_3L:
                            invalid = condition.HorizontalCount <= TsuikaiCount.Two;
                            break;
                    }
                    if (invalid)
                        return Angle.NaN;
                    break;
            }

            var measurementForeside = point.SearchMeasurementInternal(measurementType);
            if (measurementForeside == null)
                return Angle.NaN;

            // Both backsight readings must exist: the same-type one is what the difference is
            // taken from, and the 1r one decides the folding below.
            var tsuikaiEntity = point.TsuikaiInfo;
            var backMeasureR1 = tsuikaiEntity.Backsight.SearchMeasurementInternal(TsuikaiMeasurementType.Measure_1r);
            var backMeasure = tsuikaiEntity.Backsight.SearchMeasurementInternal(measurementType);
            if (backMeasureR1 == null || backMeasure == null)
                return Angle.NaN;

            var diff = measurementForeside.HorizontalAngle.Raw - backMeasure.HorizontalAngle.Raw;

            // When @base, the backsight's 1r reading minus the difference, lies above π or below
            // −π, the difference gains or loses a full turn. Example: a 1r reading of 0.5 and diff
            // = −3.0 give @base = 3.5 > π, so diff becomes −3.0 + 2π ≈ 3.283.
            var @base = backMeasureR1.HorizontalAngle.Raw - diff;
            if (@base > Math.PI)
                diff += 2 * Math.PI;

            if (@base < -Math.PI)
                diff -= 2 * Math.PI;

            return (Angle)diff;
        }

        /// <summary>
        /// 2視準の角差を求めます。
        /// </summary>
        /// <param name="point"></param>
        /// <param name="har">右角</param>
        /// <param name="haL">左角</param>
        /// <returns></returns>
        public static Angle CalcKakusa(this TsuikaiPointEntity point, Angle har, Angle haL)
        {
            if (point.PointType == TsuikaiPointType.Genkyo)
                return Angle.NaN;

            if (Angle.IsNaN(har) || Angle.IsNaN(haL))
                return Angle.NaN;

            var kakusa = har.Raw - haL.Raw;

            // Differences strictly between −2π and −π gain a full turn and those strictly between
            // π and 2π lose one, so results usually fall in [−π, π]; values at ±2π or beyond pass
            // unchanged. Example: har 0.1 and haL 6.0 give −5.9, returned as about 0.383.
            if (kakusa > -2 * Math.PI && kakusa < -Math.PI)
                kakusa += 2 * Math.PI;

            if (kakusa < 2 * Math.PI && kakusa > Math.PI)
                kakusa -= 2 * Math.PI;

            return (Angle)kakusa;
        }

        /// <summary>
        /// 2視準の倍角を求めます。
        /// </summary>
        /// <param name="point"></param>
        /// <param name="har">右角</param>
        /// <param name="haL">左角</param>
        /// <returns></returns>
        public static Angle CalcBaikaku(this TsuikaiPointEntity point, Angle har, Angle haL)
        {
            if (point.PointType == TsuikaiPointType.Genkyo)
                return Angle.NaN;

            if (Angle.IsNaN(har) || Angle.IsNaN(haL))
                return Angle.NaN;

            var baikaku = har.Raw + haL.Raw;

            // Folded the same way as CalcKakusa, but on the sum. Example: 2.0 + 2.0 = 4.0 lies
            // between π and 2π and becomes about −2.283, while 3.0 + 3.5 = 6.5 is beyond 2π and
            // kept.
            if (baikaku > -2 * Math.PI && baikaku < -Math.PI)
                baikaku += 2 * Math.PI;

            if (baikaku < 2 * Math.PI && baikaku > Math.PI)
                baikaku -= 2 * Math.PI;

            return (Angle)baikaku;
        }

        /// <summary>
        /// Returns the spread, maximum minus minimum, of the point's stored Kakusa1 to Kakusa3. A
        /// NaN Kakusa1 gives NaN, and when only Kakusa1 is present it is returned itself rather
        /// than as a zero spread.
        /// </summary>
        public static Angle CalcKansokusa(this TsuikaiPointEntity point)
        {
            if (point.PointType == TsuikaiPointType.Genkyo)
                return Angle.NaN;

            var kakusa1 = point.Kakusa1;
            var kakusa2 = point.Kakusa2;
            var kakusa3 = point.Kakusa3;

            if (Angle.IsNaN(kakusa1))
                return Angle.NaN;

            if (Angle.IsNaN(kakusa2))
                return kakusa1;

            var max = Math.Max(kakusa1.Raw, kakusa2.Raw);
            var min = Math.Min(kakusa1.Raw, kakusa2.Raw);

            // Kakusa3 joins only when present. Example: 0.001, −0.002 and 0.0005 give 0.001 −
            // (−0.002) = 0.003.
            if (Angle.IsNaN(kakusa3) == false)
            {
                max = Math.Max(max, kakusa3.Raw);
                min = Math.Min(min, kakusa3.Raw);
            }

            return (Angle)(max - min);
        }

        /// <summary>
        /// 倍角差を求めます。
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static Angle CalcBaikakusa(this TsuikaiPointEntity point)
        {
            if (point.PointType == TsuikaiPointType.Genkyo)
                return Angle.NaN;

            var baikaku1 = point.Baikaku1.Raw;
            var baikaku2 = point.Baikaku2.Raw;
            var baikaku3 = point.Baikaku3.Raw;

            if (double.IsNaN(baikaku1))
                return Angle.NaN;

            // Unlike CalcKansokusa, a lone first value gives NaN, not itself.
            if (double.IsNaN(baikaku2))
                return Angle.NaN;

            // Each reading below π is lifted by a full turn, which puts values on both sides of
            // zero next to each other: −0.01 and 0.01 become about 6.273 and 6.293, a spread of
            // 0.02. Readings of π or more keep their value.
            if (baikaku1 < Math.PI)
                baikaku1 += 2 * Math.PI;

            if (baikaku2 < Math.PI)
                baikaku2 += 2 * Math.PI;

            var max = Math.Max(baikaku1, baikaku2);
            var min = Math.Min(baikaku1, baikaku2);

            if (double.IsNaN(baikaku3) == false)
            {
                if (baikaku3 < Math.PI)
                    baikaku3 += 2 * Math.PI;

                max = Math.Max(max, baikaku3);
                min = Math.Min(min, baikaku3);
            }

            return (Angle)(max - min);
        }

        /// <summary>
        /// Returns the value of the set chosen by tsuikai (1, 2 or 3 picks baikaku1, baikaku2 or
        /// baikaku3) measured from the smallest available value, with no turn folding. Example:
        /// 0.003, 0.001 and 0.002 with tsuikai 1 give 0.002; tsuikai 3 with a NaN baikaku3, or any
        /// other tsuikai, gives NaN.
        /// </summary>
        public static Angle CalcBaikakusa(int tsuikai, Angle baikaku1, Angle baikaku2, Angle baikaku3)
        {
            if (Angle.IsNaN(baikaku1))
                return Angle.NaN;

            if (Angle.IsNaN(baikaku2))
                return Angle.NaN;

            double theba, thebaL, thebaR, thebaC;
            thebaL = baikaku1.Raw;
            thebaR = baikaku2.Raw;
            thebaC = baikaku3.Raw;

            var min = Math.Min(thebaL, thebaR);
            // A NaN third value is kept out of the minimum, since Math.Min returns NaN when either
            // argument is NaN.
            if (!double.IsNaN(thebaC))
                min = Math.Min(min, thebaC);

            thebaL -= min;
            thebaR -= min;
            if (!double.IsNaN(thebaC))
                thebaC -= min;
            switch (tsuikai)
            {
                case 1:
                    theba = thebaL;
                    break;
                case 2:
                    theba = thebaR;
                    break;
                case 3:
                    theba = thebaC;
                    break;
                default:
                    theba = double.NaN;
                    break;
            }
            return (Angle)theba;
        }

        /// <summary>
        /// 2視準の距離差を求めます。
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static Distance CalcKyorisa(this TsuikaiPointEntity point)
        {
            var r1 = point.SearchMeasurementInternal(TsuikaiMeasurementType.Measure_1r);
            var l1 = point.SearchMeasurementInternal(TsuikaiMeasurementType.Measure_1L);

            if (r1 == null)
                return Distance.NaN;

            // A right sighting with a first distance but no second is rejected before the left
            // sighting is looked at.
            if (r1.HasSlopeDistance1 && r1.HasSlopeDistance2 == false)
                return Distance.NaN;

            // From here r1 holds both distances; without a left sighting carrying a first
            // distance, the result is the gap between the two right distances alone. Example:
            // 100.004 and 100.001 give 0.003.
            if (r1.HasSlopeDistance1)
            {
                if (l1 == null || l1.HasSlopeDistance1 == false)
                    return (r1.SlopeDistance1 - r1.SlopeDistance2).Abs();
            }

            // With all four distances the result is their full range; any other mix, such as r1
            // without a first distance or l1 with a first but no second, falls through to NaN.
            if (r1.HasSlopeDistance1 && r1.HasSlopeDistance2 && 
                l1 != null && l1.HasSlopeDistance1 && l1.HasSlopeDistance2)
            {
                var s = new List<Distance>
                {
                    r1.SlopeDistance1,
                    r1.SlopeDistance2,
                    l1.SlopeDistance1,
                    l1.SlopeDistance2
                };

                var max = s.Max();
                var min = s.Min();

                var kakusa = max - min;

                return kakusa;
            }

            return Distance.NaN;
        }

        /// <summary>
        /// 2視準の鏡内角差を求めます。
        /// </summary>
        /// <param name="point"></param>
        /// <param name="measurementType"></param>
        /// <returns></returns>
        public static Distance CalcSetnaiKakusa(this TsuikaiPointEntity point, TsuikaiMeasurementType measurementType)
        {
            var m = point.SearchMeasurementInternal(measurementType);
            if (m == null)
                return Distance.NaN;

            if (m.HasSlopeDistance1 && m.HasSlopeDistance2)
                return (m.SlopeDistance1 - m.SlopeDistance2).Abs();

            return Distance.NaN;
        }

        /// <summary>
        /// 鏡間距離角差を求めます。
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static Distance CalcSetkanKakusa(this TsuikaiPointEntity point)
        {
            var r1 = point.SearchMeasurementInternal(TsuikaiMeasurementType.Measure_1r);
            var l1 = point.SearchMeasurementInternal(TsuikaiMeasurementType.Measure_1L);

            if (r1 == null || l1 == null)
                return Distance.NaN;

            if (r1.HasSlopeDistance1 && r1.HasSlopeDistance2 && l1.HasSlopeDistance1 && l1.HasSlopeDistance2)
            {
                // The check compares each sighting's SlopeDistance.Comp, not its SlopeDistance1 or
                // SlopeDistance2, though all four of those must exist for it to run.
                var r = r1.SlopeDistance.Comp;
                var l = l1.SlopeDistance.Comp;

                return (Distance)Math.Abs(r - l);
            }

            return Distance.NaN;
        }
    }
}
