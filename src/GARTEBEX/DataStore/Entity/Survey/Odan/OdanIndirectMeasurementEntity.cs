/*
 * Stores one indirect observation for a setup-by-indirect reference: the constructor passes the
 * horizontal angle, vertical angle, raw slope distance and target to the base measurement entity
 * and keeps the measurement flags as an integer.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    using Computation.Data;

    /// <summary>
    ///     間接観測実績のデータベース格納用エンティティを表します。
    /// </summary>
    public sealed class OdanIndirectMeasurementEntity : BaseMeasurementEntity
    {
        /// <summary>
        ///     <see cref="OdanIndirectMeasurementEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanIndirectMeasurementEntity()
        {
        }

        /// <summary>
        ///     <see cref="OdanIndirectMeasurementEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanIndirectMeasurementEntity(OdanSetupByIndirectEntity reference, IMeasurements measurements, TargetEntity target)
            : base(reference, measurements.HorizontalAngle, measurements.VerticalAngle, measurements.SlopeDistanceRaw, target)
        {
            ManagedFlags = (int) measurements.Flags;
        }
    }
}
