/*
 * Wraps one foresight point of a traverse and works out its averaged observations on every read.
 * The horizontal angle is averaged over the measurement types 0 to 4, each taken relative to the
 * setup's backsight. The vertical angle comes from the right and left face-1 readings, and the
 * slope distance from two specific measurements. The horizontal distance is reduced from these
 * values, then the point's projection and scale corrections are applied when present. The traverse
 * calculator fills in DirectionAngle and Coordinate.
 */
namespace GARTEBEX.DataStore.Computation.Survey.Tsuikai
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GARTEBEX.DataStore.Computation.Correction;
    using GARTEBEX.DataStore.Entity.Survey.Tsuikai;
    using GARTEBEX.Model.Geometry;
    using GARTEBEX.Model.Raw;

    /// <summary>
    /// 追加点観測トラバース計算処理のデータを表します。
    /// </summary>
    public sealed class TsuikaiTraverseData
    {
        public TsuikaiPointEntity Entity { get; }
        public Angle HorizontalAngle { get { return this.AverageHa(); } }
        public Angle VerticalAngle { get { return this.AverageVa(); } }
        public Distance SlopeDistance { get { return this.AverageSd(); } }
        public Distance HorizontalDistance
        {
            get
            {
                var r = this.SlopeDistance.CalcHorizontalDistance(this.VerticalAngle);
                // The projection correction is applied before the scale correction, and only the
                // first correction of each kind is used.
                var projCorrection = this.Entity.TsuikaiInfo.Corrections.FirstOrDefault(x => x is ProjectionCorrection) as ProjectionCorrection;
                if (projCorrection != null)
                {
                    projCorrection.ApplyToHorizontalDistance(r, out r);
                }
                var scaCorrection = this.Entity.TsuikaiInfo.Corrections.FirstOrDefault(x => x is ScaleCorrection) as ScaleCorrection;
                if (scaCorrection != null)
                {
                    scaCorrection.ApplyToHorizontalDistance(r, out r);
                }
                return r;
            }
        }
        public Angle DirectionAngle { get; internal set; } = Angle.NaN;
        public Point3 Coordinate { get; internal set; } = Point3.Empty;
        internal TsuikaiTraverseData(TsuikaiPointEntity entity)
        {
            this.Entity = entity;
        }
        private Angle AverageHa()
        {
            var fone = new List<double>();
            // Types 0 to 4 pair the backsight and foresight measurements of the same type. A type
            // is used only when both sides have it.
            for (int i = 0; i < 5; i++)
            {
                var bsMs = this.Entity.TsuikaiInfo.Backsight.SearchMeasurementInternal((TsuikaiMeasurementType)i);
                var measMs = this.Entity.SearchMeasurementInternal((TsuikaiMeasurementType)i);
                if (bsMs != null && measMs != null)
                {
                    // Each angle after the first is wrapped to within half a turn of the first, so
                    // averaging across zero works. For example, 359.9° and −0.1° become 359.9° and
                    // 359.9°.
                    fone.Add(_calc_hoko(measMs.HorizontalAngle.Raw, bsMs.HorizontalAngle.Raw, i > 0 ? fone[0] : double.NaN));
                }
            }
            return fone.Any() ? new Angle(fone.Average()) : Angle.NaN;
        }
        private Angle AverageVa()
        {
            var vaR = this.Entity.SearchMeasurementInternal(TsuikaiMeasurementType.Measure_1r);
            var vaL = this.Entity.SearchMeasurementInternal(TsuikaiMeasurementType.Measure_1L);
            // Without a left reading, the right reading is used alone. Otherwise the result is (R
            // + 2π − L) / 2, so R 80° and L 280° give 80°.
            if (vaL == null) return vaR != null ? vaR.VerticalAngle : Angle.NaN;
            return (vaR != null && vaL != null) ? new Angle((vaR.VerticalAngle.Raw + 2 * Math.PI - vaL.VerticalAngle.Raw) / 2) : Angle.NaN;
        }
        private Distance AverageSd()
        {
            var fone = new List<double>();
            var sDistMeasRight = this.Entity.SearchMeasurementInternal(TsuikaiMeasurementType.Measure_1r);
            var sDistRemeasLeft = this.Entity.SearchMeasurementInternal(TsuikaiMeasurementType.Remeasure_1L);
            if (sDistMeasRight != null && sDistMeasRight.HasSlopeDistance) fone.Add(sDistMeasRight.SlopeDistance.Raw);
            if (sDistRemeasLeft != null && sDistRemeasLeft.HasSlopeDistance) fone.Add(sDistRemeasLeft.SlopeDistance.Raw);
            // With no usable distance the result is 0, not NaN, so the horizontal distance also
            // comes out as 0.
            if (fone.Count > 1) return (Distance)fone.Average();
            else if (fone.Count == 1) return (Distance)fone[0];
            else return (Distance)0;
        }

        /// <summary>
        /// 水平角を算出します。
        /// </summary>
        private double _calc_hoko(double sijun_a, double kousi_a, double b_hoko = double.NaN)
        {
            var a_hoko = sijun_a - kousi_a;

            // 円周方向の補正
            if (!double.IsNaN(b_hoko))
            {
                var zan_hoko = b_hoko - a_hoko;
                // A difference past half a turn either way is brought back by adding or
                // subtracting a full turn.
                if (b_hoko - a_hoko > Math.PI) a_hoko += Math.PI * 2;
                if (zan_hoko < -Math.PI) a_hoko -= Math.PI * 2;
            }

            return a_hoko;
        }
    }
}
