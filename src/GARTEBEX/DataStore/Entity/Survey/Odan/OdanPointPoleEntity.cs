/*
 * Represents a cross-section point observed with a pole from a station setup, with its readings
 * stored as OdanPoleMeasurementEntity records linked by ReferenceId. It follows the same pattern
 * as the level point: setters check the database and project state and update the entity at once.
 * Readings are cached lazily in creation order and added through a transactional AddMeasurement,
 * and Cleanup removes the readings before the point. It differs in two ways: its pile length is
 * always zero, and ToPoint3 adds the reading's vertical distance to the setup or previous point
 * instead of subtracting it.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LiteDB;
    using GARTEBEX.Core;
    using GARTEBEX.Model.Geometry;
    using GARTEBEX.Model.Raw;

    /// <summary>
    ///     輪尺による観測点のデータベース格納用エンティティを表します。
    /// </summary>
    public sealed class OdanPointPoleEntity : BaseEntity, IOdanPointEntity
    {
        /// <summary>
        /// Cache of readings. It is null until the first read, or an empty list for a point built
        /// by the constructor.
        /// </summary>
        private IList<OdanPoleMeasurementEntity> _measurements;
        /// <summary>
        /// Setup cache, filled by the constructor or on the first access to StationSetup.
        /// </summary>
        internal OdanStationSetupEntity InternalSetup;

        /// <summary>
        ///     この観測の参照を取得します。
        /// </summary>
        [Indexes]
        internal string SetupId { get; private set; }

        /// <summary>
        ///     観測順を取得します。
        /// </summary>
        internal int ManagedSequence { get; set; }

        /// <summary>
        ///     観測属性を取得します。
        /// </summary>
        internal int ManagedPointType { get; private set; } = 1;

        /// <summary>
        ///     観測の連続可否を取得します。
        /// </summary>
        private bool ManagedIsContinuas { get; set; }

        /// <summary>
        ///     観測の方向を取得します。
        /// </summary>
        private int ManagedDirection { get; set; }

        /// <summary>
        ///     観測名称を取得します。
        /// </summary>
        private string ManagedName { get; set; } = string.Empty;

        /// <summary>
        ///     メモを取得します。
        /// </summary>
        private string ManagedMemo { get; set; } = string.Empty;

        /// <summary>
        ///     削除フラグを取得または指定します。
        /// </summary>
        internal bool Deleted { get; set; }

        /// <summary>
        ///     順序を返します。
        /// </summary>
        public int Sequence
        {
            get => ManagedSequence;
            internal set
            {
                CheckCurrentSituation();

                ManagedSequence = value;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     名称を返します。
        /// </summary>
        public string Name
        {
            get => ManagedName;
            set
            {
                CheckCurrentSituation();

                IOdanPointEntity point;

                // Uniqueness is checked across the section of this point's setup. An empty or null
                // name skips the check, and a match on this same point is allowed.
                if (!string.IsNullOrEmpty(value) && StationSetup.Section.IsExistSameName(value, out point) && point.Id != Id)
                    throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

                ManagedName = value ?? string.Empty;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     観測点属性を返します。
        /// </summary>
        public OdanPointType PointType
        {
            get => (OdanPointType) ManagedPointType;
            set
            {
                CheckCurrentSituation();

                // Any value that includes the Keyin or Unspecified flag is refused, even when
                // combined with other flags.
                if (value.HasFlag(OdanPointType.Keyin) || value.HasFlag(OdanPointType.Unspecified))
                    throw new InvalidOperationException("既知点属性または不明属性は付与できない");

                ManagedPointType = (int) value;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     観測タイプを返します。
        /// </summary>
        public OdanObservationType ObservationType => OdanObservationType.Pole;

        /// <summary>
        ///     観測の連続可否を返します。
        /// </summary>
        public bool IsContinuas
        {
            get => ManagedIsContinuas;
            set
            {
                CheckCurrentSituation();

                ManagedIsContinuas = value;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     観測点の左右方向を取得または指定します。
        /// </summary>
        public OdanPointDirection Direction
        {
            get => (OdanPointDirection) ManagedDirection;
            set
            {
                CheckCurrentSituation();

                ManagedDirection = (int) value;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     メモを取得または指定します。
        /// </summary>
        public string Memo
        {
            get => ManagedMemo;
            set
            {
                CheckCurrentSituation();

                ManagedMemo = value ?? string.Empty;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     杭長を返します。
        /// </summary>
        public Distance PileLength => (Distance) 0.0;

        /// <summary>
        ///     観測実績を取得します。
        /// </summary>
        public IEnumerable<OdanPoleMeasurementEntity> Measurements
        {
            get
            {
                CheckCurrentSituation();

                // Queried once by ReferenceId in creation order, then reused; AddMeasurement
                // appends to the same list.
                if (_measurements == null)
                    _measurements = ProjectManager.ProjectDB.Find<OdanPoleMeasurementEntity>(x => x["ReferenceId"].AsString == Id, Extensions.FindOrder.Created).ToObject<OdanPoleMeasurementEntity>();

                return _measurements;
            }
        }

        /// <summary>
        ///     丹観測セットアップを取得します。
        /// </summary>
        internal OdanStationSetupEntity StationSetup
        {
            get
            {
                // If no setup document matches SetupId, null is returned and the lookup runs again
                // on the next access.
                if (InternalSetup == null)
                {
                    BsonDocument document = ProjectManager.ProjectDB.FindById<OdanStationSetupEntity>(SetupId);

                    // ReSharper disable once RedundantCast.0
                    InternalSetup = (document == null) ? null : new OdanStationSetupEntity {Document = document};
                }

                return InternalSetup;
            }
        }

        /// <summary>
        ///     <see cref="OdanPointPoleEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanPointPoleEntity()
        {
        }

        /// <summary>
        ///     <see cref="OdanPointPoleEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanPointPoleEntity(OdanStationSetupEntity odan, string name = "")
        {
            // odan must not be null. The setup object is cached so that StationSetup does not have
            // to reload it.
            InternalSetup = odan;
            SetupId = odan.Id;
            ManagedName = name;
            _measurements = new List<OdanPoleMeasurementEntity>();
        }

        /// <summary>
        ///     データベース上の文章へのマッピング時に行う処理です。
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // Unlike the level point, no separate "Sequence" key is read, so the order comes only
            // from ManagedSequence.
            SetupId = collection.GetString("SetupId");
            ManagedSequence = collection.GetInt("ManagedSequence");
            ManagedPointType = collection.GetInt("ManagedPointType");
            ManagedName = collection.GetString("ManagedName");
            ManagedIsContinuas = collection.GetBoolean("ManagedIsContinuas");
            ManagedMemo = collection.GetString("ManagedMemo");
            ManagedDirection = collection.GetInt("ManagedDirection");
            Deleted = collection.GetBoolean("Deleted");
        }

        /// <summary>
        ///     データベース上の文章へのアンマッピング時に行う処理です。
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();

            // Sequence is not written separately; ManagedSequence alone carries the order.
            collection.SetString("SetupId", SetupId);
            collection.SetInt("ManagedSequence", ManagedSequence);
            collection.SetInt("ManagedPointType", ManagedPointType);
            collection.SetString("ManagedName", ManagedName);
            collection.SetBoolean("ManagedIsContinuas", ManagedIsContinuas);
            collection.SetString("ManagedMemo", ManagedMemo);
            collection.SetInt("ManagedDirection", ManagedDirection);
            collection.SetBoolean("Deleted", Deleted);

            return collection;
        }

        /// <summary>
        ///     削除時にエンティティに適用する処理です。
        /// </summary>
        internal override void Cleanup()
        {
            // Readings are removed before the point itself, and only when there are any.
            if (Measurements.Any())
                ProjectManager.ProjectDB.Delete(Measurements);

            ProjectManager.ProjectDB.Delete(this);
        }

        /// <summary>
        ///     観測点を <see cref="Point3"/> 構造体に変換します。
        /// </summary>
        public Point3 ToPoint3()
        {
            // Without any reading, the point sits at the origin.
            if (!Measurements.Any())
                return Point3.Zero;

            // Index in the setup's observation list, used to find the previous observation for a
            // continuous point.
            int current = StationSetup.Observations.GetPosition(this);

            // Only the latest reading counts; earlier ones are ignored.
            OdanPoleMeasurementEntity polarMeasurements = Measurements.Last();
            // Unlike the level point, no cast is made: any kind of setup gives the base position
            // through its own ToPoint3.
            Point3 point = StationSetup.SetupInfo.ToPoint3();

            // Position 0 has no predecessor and falls back to the setup position.
            if (IsContinuas && current > 0)
                point = StationSetup.Observations.ElementAt(current - 1).ToPoint3();

            // The horizontal value is negated for Left and wrapped back into a Distance.
            var distance = (Distance) (polarMeasurements.HorizontalDistance.Comp * (Direction == OdanPointDirection.Left ? -1 : 1));

            // For example, horizontal 2.0 on the right and vertical 0.4 add (2.0, 0.0, 0.4) to the
            // base point. The vertical distance is added as it is, with no pile-length correction.
            return point + new Point3(
                       distance.Comp, 0.0,
                       polarMeasurements.VerticalDistance.Comp);
        }

        /// <summary>
        ///     測定実績を登録します。
        /// </summary>
        public void AddMeasurement(Distance horizontalDistance, Distance verticalDistance)
        {
            bool isBeginTransaction = false;

            try
            {
                // Only the call that opened the transaction commits or rolls it back; inside an
                // outer transaction, both are left to the caller.
                isBeginTransaction = ProjectManager.ProjectDB.BeginTrans();

                var measurements = new OdanPoleMeasurementEntity(this, horizontalDistance, verticalDistance);
                ProjectManager.ProjectDB.Insert(measurements);

                // The modified time and the upsert apply only to an entity that already has a
                // Document.
                if (Document != null)
                {
                    ModifiedUtc = DateTime.UtcNow.Ticks;

                    ProjectManager.ProjectDB.Upsert(this);
                }

                // A cache that is not yet loaded stays null; the next Measurements query picks up
                // the new reading.
                _measurements?.Add(measurements);

                // The transaction flag is passed on to the section update.
                StationSetup.Section.UpdateCollection(isBeginTransaction);

                if (isBeginTransaction)
                    ProjectManager.ProjectDB.Commit();
            }
            catch
            {
                // On failure, only a transaction that this call began is rolled back, and the
                // exception is rethrown.
                if (isBeginTransaction)
                    ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }

        /// <summary>
        ///     データベースとプロジェクトの状態を確認します。
        /// </summary>
        private void CheckCurrentSituation()
        {
            // Throws before any change when the database is not initialized or no project is open.
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");
            if (!ProjectManager.IsOpened)
                throw new InvalidOperationException("プロジェクトが開かれていません。");
        }
    }
}
