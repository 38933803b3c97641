/*
 * Persists one total-station measurement, made either for a total-station point or for a station
 * setup, and links it by id to two other stored records: a line-checker measurement of the same
 * type and a backsight indirect measurement. Both links are resolved lazily through the project
 * database and cached in private fields. Each getter calls CheckCurrentSituation before it touches
 * the database. Mapping and Unmapping extend the base collection with the two ids, so the
 * inherited fields are read and written first.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    using System;
    using Computation.Data;
    using LiteDB;

    /// <summary>
    ///     測定実績のデータベース格納用エンティティを表します。
    /// </summary>
    public sealed class OdanMeasurementEntity : BaseMeasurementEntity
    {
        /// <summary>
        /// Cache for LineChecker. Once a record has been found it is kept, even if LineCheckerId
        /// changes later. When no record is found the cache stays null, so the next read queries
        /// again.
        /// </summary>
        private OdanMeasurementEntity _lineChecker;
        private OdanIndirectMeasurementEntity _backsightMeasurement;

        /// <summary>
        ///     担当官測定実績を返します。
        /// </summary>
        /// <remarks>
        ///     未登録時は null を返します。
        /// </remarks>
        public OdanMeasurementEntity LineChecker
        {
            get
            {
                CheckCurrentSituation();

                if (_lineChecker == null)
                {
                    // When no document matches LineCheckerId, the property returns null instead of
                    // throwing.
                    BsonDocument document = ProjectManager.ProjectDB.FindById<OdanMeasurementEntity>(LineCheckerId);

                    // ReSharper disable once PossibleNullReferenceException
                    // ReSharper disable once RedundantCast.0
                    _lineChecker = (document == null) ? null : new OdanMeasurementEntity {Document = document};
                }

                return _lineChecker;
            }
        }

        /// <summary>
        ///     後視間接測定実績を返します。
        /// </summary>
        /// <remarks>
        ///     未登録時は null を返します。
        /// </remarks>
        public OdanIndirectMeasurementEntity BacksightMeasurement
        {
            get
            {
                CheckCurrentSituation();

                if (_backsightMeasurement == null)
                {
                    // The lookup uses the indirect entity type, so BacksightMeasurementId must
                    // refer to a record stored as OdanIndirectMeasurementEntity.
                    BsonDocument document = ProjectManager.ProjectDB.FindById<OdanIndirectMeasurementEntity>(BacksightMeasurementId);

                    // ReSharper disable once PossibleNullReferenceException
                    // ReSharper disable once RedundantCast.0
                    _backsightMeasurement = (document == null) ? null : new OdanIndirectMeasurementEntity {Document = document};
                }

                return _backsightMeasurement;
            }
        }

        /// <summary>
        ///     文字線観測への参照を取得します。
        /// </summary>
        internal string LineCheckerId { get; set; } = string.Empty;

        /// <summary>
        ///     間接観測への参照を取得します。
        /// </summary>
        internal string BacksightMeasurementId { get; set; } = string.Empty;

        /// <summary>
        ///     <see cref="OdanMeasurementEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanMeasurementEntity()
        {
        }

        /// <summary>
        ///     <see cref="OdanMeasurementEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanMeasurementEntity(OdanPointTotalStationEntity reference, IMeasurements measurements, TargetEntity target)
            : base(reference, measurements.HorizontalAngle, measurements.VerticalAngle, measurements.SlopeDistanceRaw, target)
        {
            // Both constructors take the same measurement values; only the type of the reference
            // differs.
            ManagedFlags = (int) measurements.Flags;
        }

        /// <summary>
        ///     <see cref="OdanMeasurementEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanMeasurementEntity(OdanStationSetupEntity reference, IMeasurements measurements, TargetEntity target)
            : base(reference, measurements.HorizontalAngle, measurements.VerticalAngle, measurements.SlopeDistanceRaw, target)
        {
            ManagedFlags = (int) measurements.Flags;
        }

        /// <summary>
        ///     データベース上の文章へのマッピング時に行う処理です。
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // base.Mapping runs first so the inherited fields are loaded before the two link ids.
            base.Mapping(collection);

            LineCheckerId = collection.GetString("LineCheckerId");
            BacksightMeasurementId = collection.GetString("BacksightMeasurementId");
        }

        /// <summary>
        ///     データベース上の文章へのアンマッピング時に行う処理です。
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            // Starting from the base collection keeps the inherited fields in the same document;
            // the two ids are added under their own keys.
            var collection = base.Unmapping();

            collection.SetString("LineCheckerId", LineCheckerId);
            collection.SetString("BacksightMeasurementId", BacksightMeasurementId);

            return collection;
        }
    }
}
