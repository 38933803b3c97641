/*
 * Represents a cross-section point observed by level from a station setup, together with the level
 * readings recorded for it. Public setters check that the database and project are ready and then
 * update this entity at once. Readings are added through AddMeasurement inside a transaction. They
 * are read back lazily through Measurements, which queries OdanLevelMeasurementEntity records
 * whose ReferenceId equals this point's Id, in creation order. ToPoint3 combines the last reading
 * with the setup's level-based position, or with the previous observation when the point is
 * continuous, to place the point in the cross-section.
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
    ///     レベルによる観測点のデータベース格納用エンティティを表します。
    /// </summary>
    public sealed class OdanPointLevelEntity : BaseEntity, IOdanPointEntity
    {
        /// <summary>
        /// Cache of readings, where null means not yet loaded. A point built by the constructor
        /// starts with an empty list, so readings added before it is stored are kept in memory.
        /// </summary>
        private IList<OdanLevelMeasurementEntity> _measurements;
        /// <summary>
        /// Setup cache used by StationSetup. The constructor fills it, so a new point does not need
        /// to look up its setup in the database.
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
        ///     杭長を取得します。
        /// </summary>
        private Distance ManagedPileLength { get; set; } = Distance.NaN;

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

                // The uniqueness check runs on the section reached through StationSetup, not on
                // the setup alone. An empty or null name skips the check, and a match on this same
                // point is allowed.
                if (!string.IsNullOrEmpty(value) && StationSetup.Section.IsExistSameName(value, out point) && point.Id != Id)
                    throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

                ManagedName = value ?? string.Empty;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     杭長を取得します。
        /// </summary>
        public Distance PileLength
        {
            get => ManagedPileLength;
            set
            {
                CheckCurrentSituation();

                ManagedPileLength = value;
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

                // Any value that includes the Keyin or Unspecified flag is refused, including
                // combinations with other flags.
                if (value.HasFlag(OdanPointType.Keyin) || value.HasFlag(OdanPointType.Unspecified))
                    throw new InvalidOperationException("既知点属性または不明属性は付与できない");

                ManagedPointType = (int) value;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     観測タイプを返します。
        /// </summary>
        public OdanObservationType ObservationType => OdanObservationType.Level;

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
        ///     観測実績を取得します。
        /// </summary>
        public IEnumerable<OdanLevelMeasurementEntity> Measurements
        {
            get
            {
                CheckCurrentSituation();

                // Loaded once; later reads return the same list, which AddMeasurement keeps in
                // step.
                if (_measurements == null)
                    _measurements = ProjectManager.ProjectDB.Find<OdanLevelMeasurementEntity>(x => x["ReferenceId"].AsString == Id, Extensions.FindOrder.Created).ToObject<OdanLevelMeasurementEntity>();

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
                // If no setup document matches SetupId, null is returned and the lookup is
                // repeated on the next access.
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
        ///     <see cref="OdanPointLevelEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanPointLevelEntity()
        {
        }

        /// <summary>
        ///     <see cref="OdanPointLevelEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanPointLevelEntity(OdanStationSetupEntity odan, string name = "")
        {
            // odan must not be null, since its Id is read here.
            InternalSetup = odan;
            SetupId = odan.Id;
            ManagedName = name;
            _measurements = new List<OdanLevelMeasurementEntity>();
        }

        /// <summary>
        ///     データベース上の文章へのマッピング時に行う処理です。
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            SetupId = collection.GetString("SetupId");
            ManagedSequence = collection.GetInt("ManagedSequence");
            ManagedPointType = collection.GetInt("ManagedPointType");
            ManagedName = collection.GetString("ManagedName");
            ManagedPileLength = collection.GetDistance("ManagedPileLength");
            ManagedIsContinuas = collection.GetBoolean("ManagedIsContinuas");
            ManagedMemo = collection.GetString("ManagedMemo");
            ManagedDirection = collection.GetInt("ManagedDirection");
            Deleted = collection.GetBoolean("Deleted");

            // The stored Sequence is assigned to the backing field, so loading a document does not
            // write this point back to the database. The value read here overrides the
            // ManagedSequence read above.
            ManagedSequence = collection.GetInt("Sequence");
        }

        /// <summary>
        ///     データベース上の文章へのアンマッピング時に行う処理です。
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();

            collection.SetString("SetupId", SetupId);
            collection.SetInt("ManagedSequence", ManagedSequence);
            collection.SetInt("ManagedPointType", ManagedPointType);
            collection.SetString("ManagedName", ManagedName);
            collection.SetDistance("ManagedPileLength", ManagedPileLength);
            collection.SetBoolean("ManagedIsContinuas", ManagedIsContinuas);
            collection.SetString("ManagedMemo", ManagedMemo);
            collection.SetInt("ManagedDirection", ManagedDirection);
            collection.SetBoolean("Deleted", Deleted);
            // Sequence is written under its own key as well as under ManagedSequence. Mapping
            // reads this key last, so this key decides the loaded order.
            collection.SetInt("Sequence", Sequence);

            return collection;
        }

        /// <summary>
        ///     削除時にエンティティに適用する処理です。
        /// </summary>
        internal override void Cleanup()
        {
            // Readings are deleted before the point, so no stored reading is left pointing at a
            // removed point's Id.
            if (Measurements.Any())
                ProjectManager.ProjectDB.Delete(Measurements);

            ProjectManager.ProjectDB.Delete(this);
        }

        /// <summary>
        ///     観測点を <see cref="Point3"/> 構造体に変換します。
        /// </summary>
        public Point3 ToPoint3()
        {
            // A point with no reading is placed at the origin rather than relative to the setup.
            if (!Measurements.Any())
                return Point3.Zero;

            // Position of this point in the setup's observation list, used to pick the previous
            // observation for a continuous point.
            int current = StationSetup.Observations.GetPosition(this);

            // Only the most recent reading is used; earlier readings are kept but do not affect
            // the result.
            OdanLevelMeasurementEntity levelingMeasurements = Measurements.Last();
            // The setup must have been made by level. For any other kind of setup the cast gives
            // null, and the next line throws NullReferenceException.
            var setupByLevel = StationSetup.SetupInfo as OdanSetupByLevelEntity;
            Point3 point = setupByLevel.ToPoint3();
            Distance backsightPileLength = setupByLevel.Backsight.PileLength;

            // A continuous point is measured from the point before it in the list. At position 0
            // there is no predecessor, so it falls back to the setup position.
            if (IsContinuas && current > 0)
                point = StationSetup.Observations.ElementAt(current - 1).ToPoint3();

            // A left reading is negated so that left points lie on negative X.
            Distance distance = levelingMeasurements.HorizontalDistance * (Direction == OdanPointDirection.Left ? -1 : 1);

            // Z subtracts the height difference and this point's pile length and adds the
            // backsight pile length. For example, horizontal 3.0 on the left, height difference
            // 0.5, pile 0.2 and backsight pile 0.3 add (-3.0, 0.0, -0.4) to the base point.
            return point + new Point3(
                       distance.Comp, 0.0,
                       -levelingMeasurements.VerticalDistance.Comp - PileLength.Comp + backsightPileLength.Comp);
        }

        /// <summary>
        ///     測定実績を登録します。
        /// </summary>
        public void AddMeasurement(Distance horizontalDistance, Distance verticalDistance)
        {
            bool isBeginTransaction = false;

            try
            {
                // BeginTrans reports whether this call opened the transaction. Only then does this
                // method commit or roll back, so an outer transaction stays in the caller's
                // control.
                isBeginTransaction = ProjectManager.ProjectDB.BeginTrans();

                var measurements = new OdanLevelMeasurementEntity(this, horizontalDistance, verticalDistance);
                ProjectManager.ProjectDB.Insert(measurements);

                // Only an entity that already has a Document gets its modified time stamped in UTC
                // ticks and is upserted.
                if (Document != null)
                {
                    ModifiedUtc = DateTime.UtcNow.Ticks;

                    ProjectManager.ProjectDB.Upsert(this);
                }

                // If the cache is still null, the new reading is not added here; the next read of
                // Measurements loads it from the database.
                _measurements?.Add(measurements);

                // The same transaction flag is passed on to the section update.
                StationSetup.Section.UpdateCollection(isBeginTransaction);

                if (isBeginTransaction)
                    ProjectManager.ProjectDB.Commit();
            }
            catch
            {
                // Any failure, including one in the section update, rolls back the inserted
                // reading when this call owns the transaction. The exception is then rethrown
                // unchanged.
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
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");
            if (!ProjectManager.IsOpened)
                throw new InvalidOperationException("プロジェクトが開かれていません。");
        }
    }
}
