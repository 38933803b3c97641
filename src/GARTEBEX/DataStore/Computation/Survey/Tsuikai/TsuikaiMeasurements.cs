/*
 * Keeps up to two raw slope distances for one sighting, alongside the horizontal and vertical
 * angles handed to the Measurements base. The base gets NaN as its single distance, so the slope
 * distance comes only from the two values held here. Both the raw and the corrected combined
 * distances override the base with the same rule: average both when both are present, use the
 * first alone, otherwise NaN. Corrected values apply the weather correction to each raw distance
 * before combining.
 */
namespace GARTEBEX.DataStore.Computation.Survey.Tsuikai
{
    using System.Collections.Generic;
    using GARTEBEX.DataStore.Computation.Correction;
    using GARTEBEX.DataStore.Computation.Data;
    using GARTEBEX.DataStore.Entity.Survey.Tsuikai;
    using GARTEBEX.Model.Raw;
    /// <summary>
    /// 追加点観測計算用クラスを表します。
    /// </summary>
    public class TsuikaiMeasurements : Measurements
    {
        public override Distance SlopeDistanceRaw
        {
            get
            {
                // When both are present they are averaged. For example, 100.000 and 100.006 give
                // 100.003.
                if (!Distance.IsNaN(this.SlopeDistanceRaw1) && !Distance.IsNaN(this.SlopeDistanceRaw2))
                {
                    return (this.SlopeDistanceRaw1 + this.SlopeDistanceRaw2) / 2;
                }
                // Only the first distance may stand alone. A second distance without a first
                // yields NaN.
                if (!Distance.IsNaN(this.SlopeDistanceRaw1) && Distance.IsNaN(this.SlopeDistanceRaw2))
                {
                    return this.SlopeDistanceRaw1;
                }
                return Distance.NaN;
            }
        }
        /// <summary>
        /// Same averaging as the raw value, but over the corrected distances.
        /// </summary>
        public override Distance SlopeDistance
        {
            get
            {
                var r = Distance.NaN;
                // Example: corrected 100.002 and 100.004 average to 100.003.
                if (!Distance.IsNaN(this.SlopeDistance1) && !Distance.IsNaN(this.SlopeDistance2))
                {
                    r = (this.SlopeDistance1 + this.SlopeDistance2) / 2;
                }
                else if (!Distance.IsNaN(this.SlopeDistance1) && Distance.IsNaN(this.SlopeDistance2))
                {
                    r = this.SlopeDistance1;
                }
                return r;
            }
        }
        public Distance SlopeDistance1
        {
            get
            {
                // Each raw distance is corrected on its own through the shared static helper.
                // Every read recomputes it, and nothing is cached.
                return Measurements.ApplyCorrectionToSlopeDistance(this.SlopeDistanceRaw1, this.WeatherCorrection);
            }
        }
        public Distance SlopeDistance2
        {
            get
            {
                return Measurements.ApplyCorrectionToSlopeDistance(this.SlopeDistanceRaw2, this.WeatherCorrection);
            }
        }
        /// <summary>
        /// These flags test the raw values, not the corrected ones.
        /// </summary>
        public bool HasSlopeDistance1 { get { return !Distance.IsNaN(this.SlopeDistanceRaw1); } }
        public bool HasSlopeDistance2 { get { return !Distance.IsNaN(this.SlopeDistanceRaw2); } }
        public TsuikaiMeasurementType MeasurementType { get; }
        public Distance SlopeDistanceRaw1 { get; private set; } = Distance.NaN;
        public Distance SlopeDistanceRaw2 { get; private set; } = Distance.NaN;
        /// <summary>
        /// Public constructor with no correction list. The slope distances set here are the only
        /// source of distance for this record.
        /// </summary>
        public TsuikaiMeasurements(Angle horizontalAngle, Angle verticalAngle,
            Distance slopeDistance1, Distance slopeDistance2, TsuikaiMeasurementType measurementType)
            : base(horizontalAngle, verticalAngle, Distance.NaN)
        {
            this.SlopeDistanceRaw1 = slopeDistance1;
            this.SlopeDistanceRaw2 = slopeDistance2;
            this.MeasurementType = measurementType;
        }
        /// <summary>
        /// Internal overload that also hands a correction list to the base. It stores the same
        /// fields as the public constructor.
        /// </summary>
        internal TsuikaiMeasurements(Angle horizontalAngle, Angle verticalAngle,
            Distance slopeDistance1, Distance slopeDistance2, TsuikaiMeasurementType measurementType, IEnumerable<ITSCorrection> corrections)
            : base(horizontalAngle, verticalAngle, Distance.NaN, corrections)
        {
            this.SlopeDistanceRaw1 = slopeDistance1;
            this.SlopeDistanceRaw2 = slopeDistance2;
            this.MeasurementType = measurementType;
        }
    }
}
