/*
 * Keeps one total-station survey point of a setup in the project database, and turns its latest
 * measurement into a 3D coordinate. Each public setter first checks that the database is
 * initialized and a project is open, then stores the value in its Managed backing property and
 * writes the entity back with ProjectDB.Update. The measurement list and the owning setup are
 * loaded lazily and cached. AddMeasurement adds to that cache. ToPoint3 reads the most recent
 * measurement and takes the direct or indirect formula according to the setup type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.DataStore.Computation;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    /// <summary>
    /// 親ふりポイント（トータルステーション）を表します。
    /// </summary>
    public sealed class OdanPointTotalStationEntity : BaseEntity, IOdanPointEntity
    {
        /// <summary>
        /// Measurement cache. It stays null until Measurements is first read, except that the setup
        /// constructor starts it as an empty list. AddMeasurement appends to it only when it is
        /// already loaded.
        /// </summary>
        private IList<OdanMeasurementEntity> _measurements;

        /// <summary>
        /// Cached owning setup. It is filled by the setup constructor or on demand by StationSetup,
        /// and it is never persisted.
        /// </summary>
        internal OdanStationSetupEntity InternalSetup;

        /// <summary>
        /// このポイントの親になっている設置準備情報のIDを取得します。
        /// </summary>
        [Indexes]
        internal string SetupId { get; private set; }

        /// <summary>
        /// ポイントの番号を取得、設定します。
        /// </summary>
        internal int ManagedSequence { get; set; }

        /// <summary>
        /// ポイントの番号を取得します。
        /// </summary>
        public int Sequence
        {
            get
            {
                return ManagedSequence;
            }

            internal set
            {
                // Like every setter here, the state check runs before anything changes, so a
                // closed project throws and keeps the old value.
                CheckCurrentSituation();
                ManagedSequence = value;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        /// ポイントの種類を取得、設定します。設定される値は標定情報モードに依存します。
        /// </summary>
        internal int ManagedPointType { get; private set; } = 1;

        /// <summary>
        /// ポイントの地点名を取得、設定します。
        /// </summary>
        private string ManagedName { get; set; } = string.Empty;

        /// <summary>
        /// ポイントの打ち込み長を取得、設定します。
        /// ポイントを示す地杭の打ち込み深さを示します。
        /// </summary>
        private Distance ManagedPileLength { get; set; } = Distance.NaN;

        /// <summary>
        /// 連続観測であるかを表す値を取得、設定します。
        /// </summary>
        private bool ManagedIsContinuas { get; set; }

        /// <summary>
        /// このポイントに関する備考を取得します。
        /// </summary>
        private string ManagedMemo { get; set; } = string.Empty;

        /// <summary>
        /// 標準ポイントが親ポイント方向に対してどちらに加法するのかを取得、設定します。
        /// </summary>
        private int ManagedDirection { get; set; }

        /// <summary>
        /// A plain persisted flag. Setting it does not update the database; it is written only when
        /// the entity is saved.
        /// </summary>
        internal bool Deleted { get; set; }

        /// <summary>
        /// ポイントの地点名を取得、設定します。
        /// </summary>
        public string Name
        {
            get
            {
                return ManagedName;
            }

            set
            {
                CheckCurrentSituation();

                // Uniqueness check within the section. A non-empty name already used by a
                // different point throws. Reusing this point's own name passes, and null or empty
                // names skip the check.
                if (!string.IsNullOrEmpty(value) && StationSetup.Section.IsExistSameName(value, out IOdanPointEntity target) && target.Id != Id)
                {
                    throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
                }

                // Null is stored as an empty string, so Name never returns null.
                ManagedName = value ?? string.Empty;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        /// ポイントの打ち込み長を取得、設定します。
        /// ポイントを示す地杭の打ち込み深さを示します。
        /// </summary>
        public Distance PileLength
        {
            get
            {
                return ManagedPileLength;
            }

            set
            {
                CheckCurrentSituation();
                ManagedPileLength = value;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        /// ポイントの種類を取得、設定します。設定される値は標定情報モードに依存します。
        /// </summary>
        public OdanPointType PointType
        {
            get
            {
                // The stored int is cast back to the enum. A new entity starts at 1.
                return (OdanPointType)ManagedPointType;
            }

            set
            {
                CheckCurrentSituation();

                // A value carrying the Keyin or Unspecified flag throws before the backing value
                // changes, so nothing is persisted.
                if (value.HasFlag(OdanPointType.Keyin) || value.HasFlag(OdanPointType.Unspecified))
                {
                    throw new InvalidOperationException("既知点属性または不明属性は付与できない");
                }

                ManagedPointType = (int)value;

                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        /// ポイントの観測種別を取得します。
        /// </summary>
        public OdanObservationType ObservationType
        {
            get
            {
                // A fixed value that is not stored. It comes only from this entity's type.
                return OdanObservationType.TotalStation;
            }
        }

        /// <summary>
        /// 連続観測であるかを表す値を取得、設定します。
        /// </summary>
        public bool IsContinuas
        {
            get
            {
                return ManagedIsContinuas;
            }

            set
            {
                CheckCurrentSituation();
                ManagedIsContinuas = value;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        /// 標準ポイントが親ポイント方向に対してどちらに加法するのかを取得、設定します。
        /// </summary>
        public OdanPointDirection Direction
        {
            get
            {
                return (OdanPointDirection)ManagedDirection;
            }

            set
            {
                CheckCurrentSituation();

                ManagedDirection = (int)value;

                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        /// このポイントに関する備考を取得、設定します。
        /// </summary>
        public string Memo
        {
            get
            {
                return ManagedMemo;
            }

            set
            {
                CheckCurrentSituation();

                // Null is normalized to an empty string, as Name does.
                ManagedMemo = value ?? string.Empty;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        /// ポイントの観測情報を取得します。
        /// </summary>
        public IEnumerable<OdanMeasurementEntity> Measurements
        {
            get
            {
                CheckCurrentSituation();

                // Loads once, matching measurements whose ReferenceId equals this point's Id, in
                // creation order. Later reads return the cached list, so Last() in the coordinate
                // methods is the most recently created measurement.
                if (_measurements == null)
                {
                    _measurements = ProjectManager.ProjectDB.Find<OdanMeasurementEntity>(x => x["ReferenceId"].AsString == Id, Extensions.FindOrder.Created).ToObject<OdanMeasurementEntity>();
                }

                return _measurements;
            }
        }

        /// <summary>
        /// ふりポイントが所属する設置準備情報を取得します。
        /// </summary>
        internal OdanStationSetupEntity StationSetup
        {
            get
            {
                // If no setup document exists for SetupId, this returns null and leaves the cache
                // empty, so the next read queries again.
                if (InternalSetup == null)
                {
                    var document = ProjectManager.ProjectDB.FindById<OdanStationSetupEntity>(SetupId);
                    InternalSetup = document != null ? new OdanStationSetupEntity { Document = document } : null;
                }

                return InternalSetup;
            }
        }

        /// <summary>
        /// Every field keeps its initializer default; values arrive through Mapping.
        /// </summary>
        internal OdanPointTotalStationEntity()
        {
            // empty
        }

        /// <summary>
        /// <see cref="OdanPointTotalStationEntity"/>情報を初期化します。
        /// </summary>
        /// <param name="odan">ふりポイントが所属している設置準備情報。</param>
        /// <param name="name">ポイントに付与される名前。</param>
        internal OdanPointTotalStationEntity(OdanStationSetupEntity odan, string name = "")
        {
            // Caching the given setup means StationSetup does not need a database lookup for a
            // newly created point.
            InternalSetup = odan;

            SetupId = odan.Id;
            ManagedName = name;

            // An empty list means Measurements will not query the database for a point that cannot
            // have measurements yet.
            _measurements = new List<OdanMeasurementEntity>();
        }

        /// <summary>
        /// データベースの情報を元にエンティティのプロパティに値をセットします。
        /// </summary>
        /// <param name="collection">すべてのプロパティ情報を保持しているオブジェクト。</param>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // The keys are the nameof of each property and must match Unmapping. Renaming a
            // property changes its stored key, and existing documents would then read back default
            // values.
            SetupId = collection.GetString(nameof(SetupId));
            ManagedSequence = collection.GetInt(nameof(ManagedSequence));
            ManagedPointType = collection.GetInt(nameof(ManagedPointType));
            ManagedName = collection.GetString(nameof(ManagedName));
            ManagedPileLength = collection.GetDistance(nameof(ManagedPileLength));
            ManagedIsContinuas = collection.GetBoolean(nameof(ManagedIsContinuas));
            ManagedMemo = collection.GetString(nameof(ManagedMemo));
            ManagedDirection = collection.GetInt(nameof(ManagedDirection));
            Deleted = collection.GetBoolean(nameof(Deleted));
        }

        /// <summary>
        /// Writes the same nine keys that Mapping reads. The cached setup and the measurement list
        /// are not part of the document.
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            DocumentValueCollection collection = new DocumentValueCollection();

            collection.SetString(nameof(SetupId), SetupId);
            collection.SetInt(nameof(ManagedSequence), ManagedSequence);
            collection.SetInt(nameof(ManagedPointType), ManagedPointType);
            collection.SetString(nameof(ManagedName), ManagedName);
            collection.SetDistance(nameof(ManagedPileLength), ManagedPileLength);
            collection.SetBoolean(nameof(ManagedIsContinuas), ManagedIsContinuas);
            collection.SetString(nameof(ManagedMemo), ManagedMemo);
            collection.SetInt(nameof(ManagedDirection), ManagedDirection);
            collection.SetBoolean(nameof(Deleted), Deleted);

            return collection;
        }

        internal override void Cleanup()
        {
            // Deletes this point's measurements first, then the point itself. Reading Measurements
            // runs the state check, so this throws if the database or project is not ready.
            if (Measurements.Any())
            {
                ProjectManager.ProjectDB.Delete(Measurements);
            }

            ProjectManager.ProjectDB.Delete(this);
        }

        /// <summary>
        /// 直接水準であるときの3次元座標の計算アルゴリズムです。
        /// </summary>
        private Point3 ToPoint3_Direct()
        {
            // Only the newest measurement counts; earlier ones are ignored.
            OdanMeasurementEntity lastMeasurement = Measurements.Last();

            var setup = (StationSetup.SetupInfo as OdanSetupByDirectEntity).ToPoint3();

            // The offset lies entirely on X, negative for Left. For example, a horizontal distance
            // of 12.0 with Direction Left gives x = -12.0.
            var x = lastMeasurement.HorizontalDistance * (Direction == OdanPointDirection.Left ? -1d : 1);
            // Height is vertical distance minus target height minus pile length. For example, 2.0
            // - 1.3 - 0.2 = 0.5, so with x = -12.0 the result is setup + (-12.0, 0, 0.5).
            var h = (Distance)(lastMeasurement.VerticalDistance.Comp - lastMeasurement.Target.Height.Comp - PileLength.Comp);

            return setup + new Point3(x.Comp, 0d, h.Comp);
        }

        /// <summary>
        /// 間接水準であるときの3次元座標の計算アルゴリズムです。
        /// </summary>
        private Point3 ToPoint3_Indirect()
        {
            OdanMeasurementEntity lastMeasurement = Measurements.Last();
            OdanSetupByIndirectEntity setupInfo = StationSetup.SetupInfo as OdanSetupByIndirectEntity;

            // The backsight measurement and this measurement are both polar observations taken
            // from the instrument. The point is placed relative to the setup's own ToPoint3
            // result.
            OdanIndirectMeasurementEntity setupMeasurement = lastMeasurement.BacksightMeasurement;
            Distance backsightPileLength = setupInfo.Backsight.PileLength;
            Point3 backsightPoint1 = setupInfo.ToPoint3();

            var setupHd = setupMeasurement.HorizontalDistance.Comp;
            var localHd = lastMeasurement.HorizontalDistance.Comp;

            // The horizontal distance between the two targets, found from their polar coordinates
            // (angle and horizontal distance). For example, two targets each 10 away and a quarter
            // turn apart give sqrt(10² + 10²) ≈ 14.142.
            var planeHd = Math.Sqrt(Math.Pow(setupMeasurement.HorizontalAngle.Cos() * setupHd - lastMeasurement.HorizontalAngle.Cos() * localHd, 2) + Math.Pow(setupMeasurement.HorizontalAngle.Sin() * setupHd - lastMeasurement.HorizontalAngle.Sin() * localHd, 2));
            var x = (Distance)planeHd * (Direction == OdanPointDirection.Left ? -1d : 1);

            // Height difference relative to the backsight: vertical distances are subtracted,
            // target heights added back, and pile lengths swapped. For example, 1.0 - 0.4 + 1.5 -
            // 1.5 - 0.2 + 0.3 = 0.2.
            var h = (Distance)(lastMeasurement.VerticalDistance.Comp - setupMeasurement.VerticalDistance.Comp + setupMeasurement.Target.Height.Comp - lastMeasurement.Target.Height.Comp - PileLength.Comp + backsightPileLength.Comp);

            return backsightPoint1 + new Point3(x.Comp, 0d, h.Comp);
        }

        /// <summary>
        /// ふりモードに従ってデータベースに記録されている座標3次元座標を計算し、返します。
        /// </summary>
        /// <returns>3次元空間での座標を表すオブジェクト。</returns>
        public Point3 ToPoint3()
        {
            // This check comes before the setup is read, so a point without measurements returns
            // the origin even when its setup cannot be resolved.
            if (!Measurements.Any())
            {
                // 観測数が0であれば無条件で空で返す。
                return Point3.Zero;
            }

            switch (StationSetup.SetupType)
            {
                case OdanSetupType.Direct:
                    return ToPoint3_Direct();
                case OdanSetupType.Indirect:
                    return ToPoint3_Indirect();
                // Any setup type other than Direct or Indirect throws.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 対象のふり観測ポイントに対して、観測情報を加えます。
        /// </summary>
        /// <param name="measurements">観測情報。</param>
        public void AddMeasurement(IMeasurements measurements, TargetEntity target = null)
        {
            if (measurements == null)
            {
                throw new ArgumentNullException(nameof(measurements));
            }

            var isBeginTrans = false;

            try
            {
                // isBeginTrans records whether this call opened the transaction. Only then does
                // this method commit or roll back; otherwise the transaction is left to whoever
                // began it.
                isBeginTrans = ProjectManager.ProjectDB.BeginTrans();

                // The target falls back to TargetManager.Default. LineCheckerId and the section
                // id, stored as CorrectionId, are copied from the setup.
                var measurement = new OdanMeasurementEntity(this, measurements, target ?? TargetManager.Default)
                {
                    LineCheckerId = StationSetup.LineCheckerId,
                    CorrectionId = StationSetup.SectionId,
                };

                // <SetupMeasurement>
                if (StationSetup.SetupType == OdanSetupType.Indirect)
                {
                    // For indirect setups, the measurement stores the id of the setup's
                    // measurement as its backsight measurement.
                    measurement.BacksightMeasurementId = (StationSetup.SetupInfo as OdanSetupByIndirectEntity).Measurement.Id;
                }

                ProjectManager.ProjectDB.Insert(measurement);

                // The modification time is stamped and the point upserted only when the entity
                // already has a Document.
                if (Document != null)
                {
                    ModifiedUtc = DateTime.UtcNow.Ticks;
                    ProjectManager.ProjectDB.Upsert(this);
                }

                StationSetup.Section.UpdateCollection(isBeginTrans);

                // If the cache is not loaded, nothing is appended; the next read of Measurements
                // loads from the database and includes this insert.
                if (_measurements != null)
                {
                    _measurements.Add(measurement);
                }

                if (isBeginTrans)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch
            {
                // The rollback covers only a transaction this call began. The original exception
                // is then rethrown unchanged.
                if (isBeginTrans)
                {
                    ProjectManager.ProjectDB.Rollback();
                }

                throw;
            }
        }

        /// <summary>
        /// Guard used by the setters and by Measurements. The database check runs before the
        /// project check, so an uninitialized database reports that error first.
        /// </summary>
        private void CheckCurrentSituation()
        {
            if (!Database.IsInitialized)
            {
                throw new InvalidOperationException("データベースが初期化されていません。");
            }

            if (!ProjectManager.IsOpened)
            {
                throw new InvalidOperationException("プロジェクトが開かれていません。");
            }
        }
    }
}
