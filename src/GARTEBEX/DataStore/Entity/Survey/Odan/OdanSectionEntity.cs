/*
 * Stores one survey section in the project's LiteDB database and exposes its related records:
 * key-in points, station setups, the survey info, the instrument and the correction settings. Each
 * is loaded on first read and cached in a private field. Each mutating method calls BeginTrans,
 * which reports whether this call opened the transaction, then writes its documents and commits or
 * rolls back only when it did. The Setup overloads insert a new station setup, make it Current and
 * touch the owning collection's ModifiedUtc. Sort merges key-ins and observations into one ordered
 * list for a chosen side. Mapping and Unmapping convert between these fields and the stored
 * document values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation.Correction;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Entity.Correction;
using GARTEBEX.DataStore.Entity.Instrument;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    /// <summary>
    /// 大地測量(距離・標高)エンティティ クラス
    /// </summary>
    public sealed class OdanSectionEntity : BaseEntity
    {
        /// <summary>
        /// Id of the instrument record in the system database, persisted under "InstrumentId"; it
        /// stays empty when InstrumentEntity.Latest was null at construction.
        /// </summary>
        private string managedInstrumentId = string.Empty;

        /// <summary>
        /// Cache of the key-ins loaded for this section, including soft-deleted ones; null means
        /// not loaded yet, and Keyins filters deleted entries on every read.
        /// </summary>
        private IList<OdanPointKeyinEntity> keyins;
        private InstrumentEntity instrument;
        /// <summary>
        /// Cache of the non-deleted setups; UpdateCollection and Cleanup set it back to null so the
        /// next SetupInfos read queries the database again.
        /// </summary>
        private IList<OdanStationSetupEntity> setupInfos;

        /// <summary>
        /// Id of the survey info record in the project database, persisted under "SurveyInfoId".
        /// </summary>
        private string managedSurveyInfoId = string.Empty;

        private SurveyInfoEntity surveyInfo;
        /// <summary>
        /// Built once from stored correction records on the first Corrections read and never reset
        /// by this class, so corrections inserted later are not picked up by an already loaded
        /// instance.
        /// </summary>
        private IList<ITSCorrection> corrections;

        [Indexes] // BsonMapperのIndexAttributeと衝突するため、internalという形をとる
        internal string CollectionId { get; set; }

        internal int Index { get; set; }

        /// <summary>
        /// Soft-delete flag; the record stays in the database while this is set.
        /// </summary>
        internal bool Deleted { get; set; }

        /// <summary>
        /// Starts as NaN until the constructor or Mapping assigns a value.
        /// </summary>
        private Distance ManagedAdditionalDistance { get; set; } = Distance.NaN;   //!< [in] 標尺補正量(器械高、反射鏡高を示す) [mm]

        /// <summary>
        /// 標尺補正量(器械高、反射鏡高を示す) を取得します。
        /// </summary>
        public Distance AdditionalDistance => ManagedAdditionalDistance;

        /// <summary>
        /// 測定設定情報エンティティを取得します。
        /// </summary>
        public OdanSectionConditionEntity Condition { get; internal set; }

        /// <summary>
        /// キーイン点のコレクションを取得します。
        /// </summary>
        public IEnumerable<OdanPointKeyinEntity> Keyins
        {
            get
            {
                CheckCurrentSituation();

                if (keyins == null)
                {
                    // Loads every key-in whose "SectionId" matches this section, in creation
                    // order.
                    keyins = ProjectManager.ProjectDB.Find<OdanPointKeyinEntity>(x => x["SectionId"].AsString == this.Id, Extensions.FindOrder.Created)
                        .ToObject<OdanPointKeyinEntity>();

                    // Gives each loaded key-in a back reference to this section instance.
                    keyins.ForEach(x => x.Section = this);
                }

                // Returns a new list on each read, so changing the result never changes the cache.
                return keyins.Where(x => !x.Deleted).ToList();
            }
        }

        /// <summary>
        /// 測量機器のインスタンスを取得します。
        /// </summary>
        public InstrumentEntity Instrument
        {
            get
            {
                // Only database initialization is checked, not an open project, because the
                // instrument is read from SystemDB rather than ProjectDB.
                if (!Database.IsInitialized) { throw new InvalidOperationException("データベースが初期化されていません。"); }

                if (instrument == null)
                {
                    var document = Database.SystemDB.FindById<InstrumentEntity>(managedInstrumentId);

                    // A missing record leaves the field null, so the lookup runs again on the next
                    // read.
                    instrument = document != null ? new InstrumentEntity { Document = document } : null;
                }

                return instrument;
            }
        }

        /// <summary>
        /// 現在の器械設置場所を取得します。
        /// </summary>
        public OdanStationSetupEntity Current { get; private set; }

        /// <summary>
        /// 測量対象の器械設置場所のコレクションを取得します。
        /// </summary>
        public IEnumerable<OdanStationSetupEntity> SetupInfos
        {
            get
            {
                CheckCurrentSituation();

                if (setupInfos == null)
                {
                    // Deleted setups are dropped when loading, unlike key-ins, which are filtered
                    // on each read.
                    setupInfos = ProjectManager.ProjectDB.Find<OdanStationSetupEntity>(x => x["SectionId"].AsString == this.Id, Extensions.FindOrder.Created)
                        .ToObject<OdanStationSetupEntity>().Where(x => !x.Deleted).ToList();

                    // Setups get their back reference through InternalSection.
                    setupInfos.ForEach(x => x.InternalSection = this);
                }

                // Setups with no observations stay in the cache but are hidden here, so
                // SearchPoint, Sort and IsExistSameName skip them.
                return setupInfos.Where(x => x.Observations.Any()).ToList();
            }
        }

        /// <summary>
        /// 観測情報を取得します。
        /// </summary>
        public SurveyInfoEntity SurveyInfo
        {
            get
            {
                CheckCurrentSituation();

                if (surveyInfo == null)
                {
                    var document = ProjectManager.ProjectDB.FindById<SurveyInfoEntity>(managedSurveyInfoId);

                    // As with Instrument, a missing record is not cached and the lookup repeats on
                    // the next read.
                    surveyInfo = document != null ? new SurveyInfoEntity { Document = document } : null;
                }

                return surveyInfo;
            }
        }

        /// <summary>
        /// 補正に関する処理を行うインスタンスのコレクションを取得します。
        /// </summary>
        public IEnumerable<ITSCorrection> Corrections
        {
            get
            {
                CheckCurrentSituation();

                if (corrections == null)
                {
                    corrections = new List<ITSCorrection>();

                    // Correction records point to this section through "ReferenceId" and are read
                    // in creation order.
                    foreach (var item in ProjectManager.ProjectDB.Find<CorrectionEntity>(x => x["ReferenceId"].AsString == this.Id, Extensions.FindOrder.Created))
                    {
                        // The stored integer is cast back to CorrectionType; a value that matches
                        // no case falls through the switch and adds nothing.
                        var type = (CorrectionType)item["ManagedCorrectionType"].AsInt32;
                        var coefficent = item["ManagedCoefficient"].AsDouble;

                        switch (type)
                        {
                            case CorrectionType.Weather:
                                // Remarks holds temperature and pressure joined by a colon, as
                                // written in the constructor; for example "15:1013" gives
                                // Temperature 15 and Pressure 1013.
                                var pt = item["Remarks"].AsString.Split(':');

                                corrections.Add(new WeatherCorrection(coefficent,
                                    (Temperature)double.Parse(pt[0]),
                                    (Pressure)double.Parse(pt[1])));
                                break;

                            case CorrectionType.Projection:
                                corrections.Add(new ProjectionCorrection(coefficent));
                                break;

                            case CorrectionType.Scale:
                                corrections.Add(new ScaleCorrection(coefficent));
                                break;

                            case CorrectionType.Curvature:
                                corrections.Add(new CurvatureCorrection(coefficent));
                                break;
                        }
                    }
                }

                return corrections;
            }
        }

        /// <summary>
        /// Leaves every field at its default and writes nothing to the database.
        /// </summary>
        internal OdanSectionEntity()
        {
        }

        /// <summary>
        /// Binds the latest instrument and the given survey info, saves the survey info, and
        /// inserts one correction record per enabled global correction. This snapshots the
        /// correction settings at creation time, and Corrections rebuilds them from these records.
        /// The section document itself is not written here.
        /// </summary>
        internal OdanSectionEntity(Distance additionalDistance, SurveyInfoEntity surveyInfo)
        {
            ManagedAdditionalDistance = additionalDistance;

            // With no latest instrument, both the id and the cached instrument stay unset.
            if (InstrumentEntity.Latest != null)
            {
                managedInstrumentId = InstrumentEntity.Latest.Id;
                instrument = InstrumentEntity.Latest;
            }

            managedSurveyInfoId = surveyInfo.Id;
            this.surveyInfo = surveyInfo;

            // The survey info is saved before the corrections, outside the transaction opened
            // below.
            ProjectManager.ProjectDB.Upsert(surveyInfo);

            SurveyInfoEntity.InternalLast = surveyInfo;

            var entities = new List<CorrectionEntity>();

            if (WeatherCorrection.Enabled)
            {
                // Writes the temperature and pressure values as "temperature:pressure" in Remarks,
                // the form that Corrections splits on ':'.
                entities.Add(new CorrectionEntity(this, CorrectionType.Weather, WeatherCorrection.Ppm, $"{WeatherCorrection.Temperature.Raw}:{WeatherCorrection.Pressure.Raw}"));
            }

            if (CurvatureCorrection.Enabled)
            {
                entities.Add(new CorrectionEntity(this, CorrectionType.Curvature, CurvatureCorrection.RefractionCoefficient, ""));
            }

            if (ProjectionCorrection.Enabled)
            {
                // For projection, the coefficient stored is the Comp value of the configured
                // elevation.
                entities.Add(new CorrectionEntity(this, CorrectionType.Projection, ProjectionCorrection.Elevation.Comp, ""));
            }

            if (ScaleCorrection.Enabled)
            {
                entities.Add(new CorrectionEntity(this, CorrectionType.Scale, ScaleCorrection.ScaleFactor, ""));
            }

            // When no correction is enabled, no transaction is opened at all.
            if (entities.Any())
            {
                var inTransaction = false;

                try
                {
                    // BeginTrans returns false when a transaction is already open; the outer owner
                    // then decides whether to commit or roll back.
                    inTransaction = ProjectManager.ProjectDB.BeginTrans();

                    ProjectManager.ProjectDB.Insert(entities);

                    if (inTransaction) { ProjectManager.ProjectDB.Commit(); }
                }
                catch
                {
                    // Rolls back only a transaction this call opened, then rethrows the original
                    // exception.
                    if (inTransaction) { ProjectManager.ProjectDB.Rollback(); }

                    throw;
                }
            }
        }

        /// <summary>
        /// Clears the cached lists when the instance is finalized.
        /// </summary>
        ~OdanSectionEntity()
        {
            this.setupInfos?.Clear();
            this.corrections?.Clear();
        }

        /// <summary>
        /// Key names must match Unmapping exactly; InstrumentId and SurveyInfoId are stored under
        /// names that differ from their fields.
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            this.CollectionId = collection.GetString("CollectionId");
            this.managedInstrumentId = collection.GetString("InstrumentId");

            this.Index = collection.GetInt("Index");
            this.Deleted = collection.GetBoolean("Deleted");
            this.ManagedAdditionalDistance = collection.GetDistance("ManagedAdditionalDistance");
            this.managedSurveyInfoId = collection.GetString("SurveyInfoId");
        }

        /// <summary>
        /// Writes the same six keys that Mapping reads, so adding a persisted field means changing
        /// both methods.
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();

            collection.SetString("CollectionId", this.CollectionId);
            collection.SetString("InstrumentId", this.managedInstrumentId);

            collection.SetInt("Index", Index);
            collection.SetBoolean("Deleted", this.Deleted);
            collection.SetDistance("ManagedAdditionalDistance", this.ManagedAdditionalDistance);
            collection.SetString("SurveyInfoId", this.managedSurveyInfoId);

            return collection;
        }

        internal override void Cleanup()
        {
            // Reading the property forces setupInfos to load, and it throws if the database or
            // project is not available.
            _ = SetupInfos;

            // Every non-deleted setup is cleaned up, including setups without observations, before
            // the section itself is removed.
            setupInfos?.ForEach(x => x.Cleanup());

            setupInfos = null;

            // This deletes the section document outright, unlike the soft deletes used for key-ins
            // and setups.
            ProjectManager.ProjectDB.Delete(this);
        }

        /// <summary>
        /// 名前で検索を実行し、該当候補を返します。
        /// </summary>
        /// <param name="name">判別する名前。</param>
        /// <returns>検索に該当するエンティティ。</returns>
        public IOdanPointEntity SearchPoint(string name)
        {
            // Key-ins are searched before observations, and the first match wins, so a duplicated
            // name resolves to the key-in.
            if (Keyins.Any(x => x.Name == name))
            {
                return Keyins.First(x => x.Name == name);
            }

            // Setups are searched in creation order, and only setups that have observations; null
            // is returned when nothing matches.
            foreach (var setup in SetupInfos)
            {
                if (setup.Observations.Any(x => x.Name == name))
                {
                    return setup.Observations.First(x => x.Name == name);
                }
            }

            return null;
        }

        /// <summary>
        /// 光波データを持たないキーインのみの測点を登録します。
        /// </summary>
        /// <param name="name">名前</param>
        public OdanPointKeyinEntity AddKeyinPoint(string name)
        {
            // Rejects a null or empty name with ArgumentNullException in both cases.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name), "Point name is not allowed null or empty.");
            }
            else if (IsExistSameName(name, out IOdanPointEntity p))
            {
                throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            }

            var inTransaction = false;

            try
            {
                inTransaction = ProjectManager.ProjectDB.BeginTrans();

                var e = new OdanPointKeyinEntity(this, name);

                ProjectManager.ProjectDB.Insert(e);

                // The new key-in is appended only when the cache is loaded; otherwise the next
                // Keyins read fetches it from the database.
                keyins?.Add(e);
                e.Section = this;

                // Passing inTransaction lets UpdateCollection reuse the transaction this call
                // opened; this also clears the setup cache.
                UpdateCollection(inTransaction);

                if (inTransaction) { ProjectManager.ProjectDB.Commit(); }

                return e;
            }
            catch
            {
                if (inTransaction) { ProjectManager.ProjectDB.Rollback(); }

                throw;
            }
        }

        /// <summary>
        /// 光波データを持たないキーインのみの測点をコレクションから削除します。
        /// </summary>
        /// <param name="keyinPoint">キーイン点。</param>
        public void DeleteKeyinPoint(OdanPointKeyinEntity keyinPoint)
        {
            // Fails fast on null, on an already deleted point, and on a point not among the
            // current non-deleted key-ins.
            if (keyinPoint == null) { throw new ArgumentNullException(nameof(keyinPoint)); }

            if (keyinPoint.Deleted) { throw new ItemNotFoundException("対象のエンティティは既に削除されています。"); }

            if (!Keyins.Contains(keyinPoint)) { throw new ItemNotFoundException("コレクション内に存在しません。"); }

            var inTransaction = false;

            try
            {
                inTransaction = ProjectManager.ProjectDB.BeginTrans();

                // This is a soft delete: the record is updated with Deleted set and a fresh
                // ModifiedUtc instead of being removed.
                keyinPoint.ModifiedUtc = DateTime.UtcNow.Ticks;
                keyinPoint.Deleted = true;

                ProjectManager.ProjectDB.Update(keyinPoint);

                // Dropping the point from the cache is optional, since Keyins would filter it out
                // anyway by its Deleted flag.
                keyins?.Remove(keyinPoint);

                UpdateCollection(inTransaction);

                if (inTransaction) { ProjectManager.ProjectDB.Commit(); }
            }
            catch
            {
                if (inTransaction) { ProjectManager.ProjectDB.Rollback(); }

                throw;
            }
        }

        /// <summary>
        /// 器械設置場所情報を設定します(元点観測)。
        /// </summary>
        /// <param name="setupByDirect">元点観測情報。</param>
        public OdanStationSetupEntity Setup(OdanSetupByDirectEntity setupByDirect)
        {
            if (setupByDirect == null) { throw new ArgumentNullException(nameof(setupByDirect)); }

            var inTransaction = false; // グローバルトランザクションが使用されているかを表す値

            try
            {
                inTransaction = ProjectManager.ProjectDB.BeginTrans();

                // Creates a direct-type station setup tied to this section and stores it before
                // saving its setup info.
                var setup = new OdanStationSetupEntity(this, OdanSetupType.Direct, setupByDirect);

                ProjectManager.ProjectDB.Insert(setup);

                // ModifiedUtc is bumped only for setup info that already has a backing document.
                if (setupByDirect.Document != null)
                {
                    setupByDirect.ModifiedUtc = DateTime.UtcNow.Ticks;
                }

                ProjectManager.ProjectDB.Upsert(setupByDirect);

                // Updates the cache only when it is loaded; otherwise the next read loads the new
                // setup.
                setupInfos?.Add(setup);

                // The new setup becomes Current as soon as it is inserted.
                Current = setup; // 反映

                ModifiedUtc = DateTime.UtcNow.Ticks;    // Document更新のためのフラグをセット
                ProjectManager.ProjectDB.Upsert(this);

                // 所属するコレクションの最終変更も更新
                var collection = ProjectManager.ProjectDB.FindById<OdanEntityCollection>(CollectionId);

                if (collection != null)
                {
                    collection["ModifiedUtc"] = DateTime.UtcNow.Ticks;

                    ProjectManager.ProjectDB.Update(nameof(OdanEntityCollection), collection); // immutableオブジェクトだからBsonDocumentを使う 部分更新
                }

                // Refreshes the project state inside the same transaction as the writes above.
                ProjectManager.Update();    // プロジェクトを更新

                if (inTransaction) { ProjectManager.ProjectDB.Commit(); }

                return setup;
            }
            catch
            {
                if (inTransaction) { ProjectManager.ProjectDB.Rollback(); }

                // 例外は隠蔽しない
                throw;
            }
        }

        /// <summary>
        /// 器械設置場所情報を設定します(交会法観測)。
        /// </summary>
        /// <param name="setupByIndirect">交会法観測用情報。</param>
        /// <param name="measurements">測定値コレクション。</param>
        /// <param name="target">ターゲットの高さ。</param>
        public OdanStationSetupEntity Setup(OdanSetupByIndirectEntity setupByIndirect, IMeasurements measurements, TargetEntity target = null)
        {
            if (setupByIndirect == null) { throw new ArgumentNullException(nameof(setupByIndirect)); }
            if (measurements == null) { throw new ArgumentNullException(nameof(measurements)); }

            var inTransaction = false; // グローバルトランザクションが使用されているかを表す値

            try
            {
                inTransaction = ProjectManager.ProjectDB.BeginTrans();

                // Follows the same steps as the direct overload, and also stores the measurements
                // as an indirect measurement record.
                var setup = new OdanStationSetupEntity(this, OdanSetupType.Indirect, setupByIndirect);

                ProjectManager.ProjectDB.Insert(setup);

                if (setupByIndirect.Document != null)
                {
                    setupByIndirect.ModifiedUtc = DateTime.UtcNow.Ticks;
                }

                ProjectManager.ProjectDB.Upsert(setupByIndirect);

                // 観測値をコレクションに追加し、挿入を行う
                var indirectMeasurement = new OdanIndirectMeasurementEntity(setupByIndirect, measurements, target ?? TargetManager.Default)
                {
                    CorrectionId = Id
                };

                ProjectManager.ProjectDB.Insert(indirectMeasurement);

                setupInfos?.Add(setup);

                Current = setup; // 反映

                ModifiedUtc = DateTime.UtcNow.Ticks;
                ProjectManager.ProjectDB.Upsert(this);

                var collection = ProjectManager.ProjectDB.FindById<OdanEntityCollection>(CollectionId);

                if (collection != null)
                {
                    collection["ModifiedUtc"] = DateTime.UtcNow.Ticks;

                    ProjectManager.ProjectDB.Update(nameof(OdanEntityCollection), collection);
                }

                ProjectManager.Update();

                if (inTransaction) { ProjectManager.ProjectDB.Commit(); }

                return setup;
            }
            catch
            {
                if (inTransaction) { ProjectManager.ProjectDB.Rollback(); }

                throw;
            }
        }

        /// <summary>
        /// 器械設置場所情報を設定します(水準測量)。
        /// </summary>
        /// <param name="setupByLevel">水準測量用情報。</param>
        public OdanStationSetupEntity Setup(OdanSetupByLevelEntity setupByLevel)
        {
            if (setupByLevel == null) { throw new ArgumentNullException(nameof(setupByLevel)); }

            var inTransaction = false; // グローバルトランザクションが使用されているかを表す値

            try
            {
                inTransaction = ProjectManager.ProjectDB.BeginTrans();

                // Follows the same steps as the direct overload, with a level-type setup.
                var setup = new OdanStationSetupEntity(this, OdanSetupType.Level, setupByLevel);

                ProjectManager.ProjectDB.Insert(setup);

                if (setupByLevel.Document != null)
                {
                    setupByLevel.ModifiedUtc = DateTime.UtcNow.Ticks;
                }

                ProjectManager.ProjectDB.Upsert(setupByLevel);

                setupInfos?.Add(setup);

                Current = setup; // 反映

                ModifiedUtc = DateTime.UtcNow.Ticks;
                ProjectManager.ProjectDB.Upsert(this);

                var collection = ProjectManager.ProjectDB.FindById<OdanEntityCollection>(CollectionId);

                if (collection != null)
                {
                    collection["ModifiedUtc"] = DateTime.UtcNow.Ticks;

                    ProjectManager.ProjectDB.Update(nameof(OdanEntityCollection), collection);
                }

                ProjectManager.Update();

                if (inTransaction) { ProjectManager.ProjectDB.Commit(); }

                return setup;
            }
            catch
            {
                if (inTransaction) { ProjectManager.ProjectDB.Rollback(); }

                throw;
            }
        }

        /// <summary>
        /// 現時点で利用される器械設置場所情報を切り替えます。
        /// </summary>
        /// <param name="station">器械設置場所情報。</param>
        public void Setup(OdanStationSetupEntity station, IMeasurements measurements = null, TargetEntity target = null)
        {
            // Switches Current to an existing setup without inserting a setup, saving this section
            // or touching the owning collection.
            if (station == null) { throw new ArgumentNullException(nameof(station)); }

            var inTransaction = false;

            try
            {
                inTransaction = ProjectManager.ProjectDB.BeginTrans();

                // Only for an indirect setup with measurements given, an extra measurement record
                // is inserted, and the setup's InternalSetupInfo is then set to null.
                if (station.SetupType == OdanSetupType.Indirect && measurements != null)
                {
                    var indirectMeasurement = new OdanIndirectMeasurementEntity(station.InternalSetupInfo as OdanSetupByIndirectEntity, measurements, target ?? TargetManager.Default); // デフォルト装着
                    ProjectManager.ProjectDB.Insert(indirectMeasurement);

                    station.InternalSetupInfo = null;
                }

                Current = station; // 反映

                ProjectManager.Update();

                if (inTransaction) { ProjectManager.ProjectDB.Commit(); }
            }
            catch
            {
                if (inTransaction) { ProjectManager.ProjectDB.Rollback(); }

                throw;
            }
        }

        /// <summary>
        /// 器械設置場所情報を削除します。
        /// </summary>
        /// <param name="station">器械設置場所情報。</param>
        public void Delete(OdanStationSetupEntity station)
        {
            if (station == null) { throw new ArgumentNullException(nameof(station)); }

            var inTransaction = false;

            try
            {
                inTransaction = ProjectManager.ProjectDB.BeginTrans();

                // This is a soft delete: the setup stays in the database with Deleted set.
                station.Deleted = true;

                ProjectManager.ProjectDB.Update(station);

                setupInfos?.Remove(station);

                // Clears Current if it pointed at the deleted setup, so Current never refers to a
                // deleted station.
                if (Current == station)
                {
                    Current = null;
                }

                ModifiedUtc = DateTime.UtcNow.Ticks;
                ProjectManager.ProjectDB.Upsert(this);
                ProjectManager.Update();

                if (inTransaction) { ProjectManager.ProjectDB.Commit(); }
            }
            catch
            {
                if (inTransaction) { ProjectManager.ProjectDB.Rollback(); }

                throw;
            }
        }

        /// <summary>
        /// 各点のソートを行います。
        /// </summary>
        /// <param name="direction">走行。</param>
        /// <param name="containsAuxiliary">補助点を含めるかを表す値。</param>
        /// <returns>器械設置点の一覧。</returns>
        public IEnumerable<IOdanPointEntity> Sort(OdanPointDirection direction, bool containsAuxiliary = false)
        {
            // Key-ins are added without the side or auxiliary filter that observations get below.
            IEnumerable<IOdanPointEntity> collectionBuf = new List<IOdanPointEntity>(Keyins);

            foreach (var setupInfo in SetupInfos)
            {
                // Filtering is deferred and runs each time collectionBuf is enumerated. Right
                // keeps observations with X >= 0, and any other direction keeps X <= 0, so X = 0
                // appears on both sides.
                collectionBuf = collectionBuf.Concat(setupInfo.Observations.Where(x =>
                {
                    // 途中点をスキップ
                    if (!containsAuxiliary && x.PointType.HasFlag(OdanPointType.Auxiliary))
                    {
                        return false;
                    }
                    else
                    {
                        switch (direction)
                        {
                            case OdanPointDirection.Right:
                                return x.ToPoint3().X >= 0;

                            default:
                                return x.ToPoint3().X <= 0;
                        }
                    }
                }));
            }

            // Points that are not continuous are sorted outward from zero. For Right, X values 5,
            // 1, 3 become 1, 3, 5. For other directions the key is -X, so -5, -1, -3 become -1,
            // -3, -5.
            IList<IOdanPointEntity> ordinaryPoints /* 通常観測された点 */ = collectionBuf.Where(x => !x.IsContinuas) // 通常観測
                .OrderBy(x =>
                {
                    switch (direction)
                    {
                        case OdanPointDirection.Right:
                            return x.ToPoint3().X;

                        default:
                            return -x.ToPoint3().X;
                    }
                }).ToList();

            // 連続観測された点を、直前の点の後ろに挿入する
            foreach (var point in collectionBuf.Where(x => x.IsContinuas))
            {
                OdanStationSetupEntity setup = null;

                // Only these three observation types provide a setup; any other type leaves setup
                // null and the point is left out of the result.
                switch (point.ObservationType)
                {
                    case OdanObservationType.TotalStation:
                        setup = (point as OdanPointTotalStationEntity).StationSetup;
                        break;

                    case OdanObservationType.Pole:
                        setup = (point as OdanPointPoleEntity).StationSetup;
                        break;

                    case OdanObservationType.Level:
                        setup = (point as OdanPointLevelEntity).StationSetup;
                        break;
                }

                if (setup != null)
                {
                    // The point's position within its own setup's observations decides how its
                    // anchor is found.
                    var index = setup.Observations.GetPosition(point);

                    // 器械を据え付けて固定された点で、対となる後視点が含まれている場合
                    if (index == 0)
                    {
                        IOdanPointEntity back = null;

                        if (setup.SetupType == OdanSetupType.Direct)
                        {
                            back = (setup.SetupInfo as OdanSetupByDirectEntity).Station;
                        }
                        else if (setup.SetupType == OdanSetupType.Indirect)
                        {
                            back = (setup.SetupInfo as OdanSetupByIndirectEntity).Backsight;
                        }
                        else if (setup.SetupType == OdanSetupType.Level)
                        {
                            back = (setup.SetupInfo as OdanSetupByLevelEntity).Backsight;
                        }

                        if (back != null && ordinaryPoints.Contains(back))
                        {
                            index = ordinaryPoints.GetPosition(back);

                            ordinaryPoints.Insert(index + 1, point);
                        }
                    }
                    // 器械が移動済み
                    else
                    {
                        // Walks back through earlier observations of the same setup to the nearest
                        // one already in the list. Example: with observations A, B, C, where B and
                        // C are continuous, B goes after A, then C goes after the already inserted
                        // B, which keeps the chain in order.
                        IOdanPointEntity last = null;

                        while (index != 0)
                        {
                            // If no earlier observation is in the list, the loop stops at index 0,
                            // and last holds the first observation.
                            last = setup.Observations.ElementAt(--index);

                            if (ordinaryPoints.Contains(last))
                            {
                                break;
                            }
                        }

                        if (last != null)
                        {
                            var position = ordinaryPoints.GetPosition(last);

                            ordinaryPoints.Insert(position + 1, point);
                        }
                    }
                }
            }

            return ordinaryPoints;
        }

        /// <summary>
        /// Runs the same search as SearchPoint, returning the match through p; it sees only key-ins
        /// and setups that have observations.
        /// </summary>
        internal bool IsExistSameName(string name, out IOdanPointEntity p)
        {
            p = null;

            if (Keyins.Any(x => x.Name == name))
            {
                p = Keyins.First(x => x.Name == name);

                return true;
            }

            foreach (var setup in SetupInfos)
            {
                if (setup.Observations.Any(x => x.Name == name))
                {
                    p = setup.Observations.First(x => x.Name == name);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Opens its own transaction only when the caller holds none and BeginTrans starts one,
        /// then commits only that transaction.
        /// </summary>
        internal void UpdateCollection(bool inTransaction)
        {
            var ownsTransaction = !inTransaction && ProjectManager.ProjectDB.BeginTrans();

            var collection = ProjectManager.ProjectDB.FindById<OdanEntityCollection>(CollectionId);

            if (collection != null)
            {
                collection["ModifiedUtc"] = DateTime.UtcNow.Ticks;

                ProjectManager.ProjectDB.Update(nameof(OdanEntityCollection), collection); // immutableオブジェクトだからBsonDocumentを使う 部分更新
            }

            if (ownsTransaction) { ProjectManager.ProjectDB.Commit(); }

            // Dropping the setup cache makes the next SetupInfos read reload from the database.
            setupInfos = null;
        }

        /// <summary>
        /// Guard used by the lazy getters and Cleanup; it throws InvalidOperationException when the
        /// database is not initialized or no project is open.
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
