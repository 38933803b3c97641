/*
 * Holds a measurement taken to a benchmark. The internal constructor hands the benchmark,
 * horizontal and vertical angles, raw slope distance and target to the base class, then copies the
 * measurement flags and calls LoadFromMeasurements for the remaining values.
 */
using System;
using LiteDB;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Entity.Survey;

namespace GARTEBEX.DataStore.Entity.Station
{
    /// <summary>
    /// ベンチマークエンティティの測定値を表します。
    /// </summary>
    public sealed class BenchmarkMeasurementEntity : BaseMeasurementEntity
    {
        #region コンストラクタ

        /// <summary>
        /// <see cref="BenchmarkMeasurementEntity"/> クラスの新しいインスタンスを生成します。
        /// </summary>
        internal BenchmarkMeasurementEntity()
        {
        }

        /// <summary>
        /// <see cref="BenchmarkMeasurementEntity"/> クラスの新しいインスタンスを生成します。
        /// </summary>
        internal BenchmarkMeasurementEntity(BenchmarkEntity benchmark, IMeasurements measurements, TargetEntity target)
            : base(benchmark, measurements.HorizontalAngle, measurements.VerticalAngle, measurements.SlopeDistanceRaw, target)
        {
            // Flags are kept as their int value in ManagedFlags before LoadFromMeasurements runs.
            ManagedFlags = (int)measurements.Flags;
            LoadFromMeasurements(measurements);
        }

        #endregion
    }
}
