/*
 * Stores one record in the project LiteDB database and hands out the records linked to it:
 * station, backsight, observation points, auto-detect settings, survey info, instrument,
 * corrections and observation conditions. Each linked record is loaded on first read, by id or by
 * a query on this entity's Id or CollectionId, and kept in a private cache field. Every getter
 * except Instrument first checks that the database is initialized and a project is open. The
 * Create, Add and Insert methods must run in order: station, then backsight, then observations.
 * Each one opens a transaction when none is active, writes the new record, stamps the parent
 * collection through UpdateCollection and, in the overloads taking a point number, reserves that
 * number. Mapping and Unmapping convert the id and scalar fields to and from the stored document,
 * and Cleanup deletes the linked records and then the entity itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation.Correction;
using GARTEBEX.DataStore.Computation.Survey.Tsuikai;
using GARTEBEX.DataStore.Entity.Correction;
using GARTEBEX.DataStore.Entity.Instrument;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai
{
    /// <summary>
    /// 追加区間向けオブジェクトを処理します。このクラスは継承できません。
    /// </summary>
    public sealed class TsuikaiEntity : BaseEntity
    {
        #region 追加区間向け本体のプロパティ

        /// <summary>
        /// 追加区間向けコレクションIdを取得します。
        /// </summary>
        [Indexes] internal string CollectionId { get; set; }

        /// <summary>
        /// 器械点Idを取得します。
        /// </summary>
        private string StationId { get; set; }

        /// <summary>
        /// 自動読取条件Idを取得します。
        /// </summary>
        private string AutoDetectId { get; set; } = string.Empty;

        /// <summary>
        /// 計測機器Idを取得します。
        /// </summary>
        private string InstrumentId { get; set; } = string.Empty;

        /// <summary>
        /// 表示順序を取得します。
        /// </summary>
        [Indexes] public int Sequence { get; internal set; }

        /// <summary>
        /// 再測地点番号を取得します。
        /// </summary>
        public int ResumeIndex { get; internal set; }

        /// <summary>
        /// 削除済みフラグを取得します。
        /// </summary>
        internal bool Deleted { get; set; }

        /// <summary>
        /// 中断フラグを取得します。
        /// </summary>
        public bool Suspended { get; internal set; } = true;

        /// <summary>
        /// 器械点を取得します。
        /// </summary>
        public TsuikaiStationEntity Station
        {
            get
            {
                this.CheckCurrentSituation();

                // The station is looked up by StationId on first read and cached. A missing record
                // yields null, which is not cached, so each later read queries again until a
                // station exists.
                if (this._station == null)
                {
                    var doc = ProjectManager.ProjectDB.FindById<TsuikaiStationEntity>(this.StationId);

                    this._station = doc != null ? new TsuikaiStationEntity { Document = doc } : null;
                }

                return this._station;
            }
        }
        private TsuikaiStationEntity _station;

        /// <summary>
        /// 後視点を取得します。
        /// </summary>
        public TsuikaiPointEntity Backsight
        {
            get
            {
                this.CheckCurrentSituation();

                if (this._backsight == null)
                {
                    // Matches points whose TsuikaiId equals this entity's Id and whose
                    // ManagedPointType is Backsight. FindLast is given the Created order to choose
                    // among several matches.
                    var query = Query.EQ("TsuikaiId", this.Id);
                    query = Query.And(Query.EQ("ManagedPointType", (int)TsuikaiPointType.Backsight), query);

                    var doc = ProjectManager.ProjectDB.FindLast<TsuikaiPointEntity>(query, Extensions.FindOrder.Created);

                    this._backsight = doc != null ? new TsuikaiPointEntity { Document = doc } : null;

                    // Points loaded here get TsuikaiInfo set to this entity, the same link
                    // CreateBacksight sets on a newly created point.
                    if (this._backsight != null)
                        this._backsight.TsuikaiInfo = this;
                }

                return this._backsight;
            }
        }
        private TsuikaiPointEntity _backsight;

        /// <summary>
        /// 観測点の一覧を取得します。
        /// </summary>
        public IEnumerable<TsuikaiPointEntity> Observations
        {
            get
            {
                this.CheckCurrentSituation();

                if (this._observations == null)
                {
                    // Every non-backsight point of this entity is read once, sorted by its stored
                    // Sequence value and cached. The cache keeps unmeasured points as well.
                    var query = Query.EQ("TsuikaiId", this.Id);
                    query = Query.And(Query.Not("ManagedPointType", (int)TsuikaiPointType.Backsight), query);

                    this._observations = ProjectManager.ProjectDB.Find<TsuikaiPointEntity>(query, Extensions.FindOrder.Created).OrderBy(x => x["Sequence"].AsInt32).ToObject<TsuikaiPointEntity>();

                    foreach (var x in this._observations)
                        x.TsuikaiInfo = this;
                }

                // Each read builds a new list holding only points whose IsMeasured1r is true.
                // Callers can change the returned list without touching the cache, but counts and
                // lookups made through it see measured points only.
                return this._observations.Where(x => x.IsMeasured1r).ToList();
            }
        }
        /// <summary>
        /// Full cached list of this entity's non-backsight points, unmeasured ones included.
        /// AddObservation appends to it, InsertObservation inserts into it and renumbers it, and
        /// RemoveObservation removes from it.
        /// </summary>
        private IList<TsuikaiPointEntity> _observations;

        /// <summary>
        /// 追加区間向け用自動読取条件を取得します。
        /// </summary>
        public TsuikaiAutoDetectEntity AutoDetect
        {
            get
            {
                this.CheckCurrentSituation();

                if (this._autoDetect == null)
                {
                    // Looked up by AutoDetectId like the station. When the constructor received
                    // settings it pre-fills this cache, so no query is made for them.
                    var doc = ProjectManager.ProjectDB.FindById<TsuikaiAutoDetectEntity>(this.AutoDetectId);

                    this._autoDetect = doc != null ? new TsuikaiAutoDetectEntity { Document = doc } : null;
                }

                return this._autoDetect;
            }
        }
        private TsuikaiAutoDetectEntity _autoDetect = null;

        /// <summary>
        /// 測量基本情報を取得します。
        /// </summary>
        public SurveyInfoEntity SurveyInfo
        {
            get
            {
                this.CheckCurrentSituation();

                if (this._surveyInfo == null)
                {
                    // The constructor fills this cache with the object it was given, so only
                    // entities read back from the database look the record up by SurveyInfoId.
                    var doc = ProjectManager.ProjectDB.FindById<SurveyInfoEntity>(this.SurveyInfoId);

                    this._surveyInfo = doc != null ? new SurveyInfoEntity { Document = doc } : null;
                }

                return this._surveyInfo;
                
            }
        }
        private SurveyInfoEntity _surveyInfo;
        /// <summary>
        /// Stored key of the survey info record, set by the constructor or by Mapping.
        /// </summary>
        private string SurveyInfoId { get; set; } = string.Empty;

        /// <summary>
        /// 計測機器を取得します。
        /// </summary>
        public InstrumentEntity Instrument
        {
            get
            {
                // This getter checks only database initialization, not an open project, since it
                // reads from the system database and not the project database.
                if (!Database.IsInitialized)
                    throw new InvalidOperationException("データベースが初期化されていません。");

                if (this._instrument == null)
                {
                    // InstrumentId comes from InstrumentEntity.Latest at construction, or stays
                    // empty when there was none.
                    var doc = Database.SystemDB.FindById<InstrumentEntity>(this.InstrumentId);

                    this._instrument = doc != null ? new InstrumentEntity { Document = doc } : null;
                }

                return this._instrument;
            }
        }
        private InstrumentEntity _instrument;

        /// <summary>
        /// 補正計算の一覧を取得します。
        /// </summary>
        public IEnumerable<ITSCorrection> Corrections
        {
            get
            {
                this.CheckCurrentSituation();

                if (this._corrections == null)
                {
                    this._corrections = new List<ITSCorrection>();

                    // Built once from every correction record whose ReferenceId equals this Id, in
                    // creation order. Each record's ManagedCorrectionType chooses the correction
                    // class, and its ManagedCoefficient becomes the constructor value.
                    foreach (var doc in ProjectManager.ProjectDB.Find<CorrectionEntity>(x => x["ReferenceId"].AsString == this.Id, Extensions.FindOrder.Created))
                    {
                        var type = (CorrectionType)doc["ManagedCorrectionType"].AsInt32;
                        var value = doc["ManagedCoefficient"].AsDouble;

                        // Correction types with no case here are skipped, so they never appear in
                        // the list.
                        switch (type)
                        {
                            case CorrectionType.Weather:
                                // Weather records keep temperature and pressure in Remarks in the
                                // "temperature:pressure" form the constructor writes. For example,
                                // "20:1013" splits into 20 and 1013, which are parsed and cast to
                                // Temperature and Pressure.
                                var split = doc["Remarks"].AsString.Split(':');
                                this._corrections.Add(new WeatherCorrection(value, (Temperature)double.Parse(split[0]), (Pressure)double.Parse(split[1])));
                                break;

                            case CorrectionType.Projection:
                                this._corrections.Add(new ProjectionCorrection(value));
                                break;

                            case CorrectionType.Scale:
                                this._corrections.Add(new ScaleCorrection(value));
                                break;

                            case CorrectionType.Curvature:
                                this._corrections.Add(new CurvatureCorrection(value));
                                break;
                        }
                    }
                }

                return this._corrections;
            }
        }
        private IList<ITSCorrection> _corrections;

        /// <summary>
        /// 追加区間向けに基づく観測条件を取得します。
        /// </summary>
        public IEnumerable<TsuikaiCondition> Conditions
        {
            get
            {
                this.CheckCurrentSituation();

                if (this._conditions == null)
                {
                    // Condition records are matched on ReferenceId equal to CollectionId rather
                    // than Id, so every entity with the same CollectionId sees the same
                    // conditions. Each record's four stored integers are cast to the point type
                    // and the three count enums.
                    var docs = ProjectManager.ProjectDB.Find<TsuikaiConditionEntity>(x => x["ReferenceId"].AsString == this.CollectionId, Extensions.FindOrder.Created);

                    this._conditions = docs.Select(x => new TsuikaiCondition
                    {
                        PointType = (TsuikaiPointType)x["ManagedPointType"].AsInt32,
                        HorizontalCount = (TsuikaiCount)x["ManagedHorizontalCount"].AsInt32,
                        VerticalCount = (TsuikaiCount)x["ManagedVerticalCount"].AsInt32,
                        DistanceCount = (TsuikaiCount)x["ManagedDistanceCount"].AsInt32
                    }).ToList();
                }

                return this._conditions;
            }
        }
        private IList<TsuikaiCondition> _conditions;

        /// <summary>
        /// 最大帰化角誤差の観測点を取得します。
        /// </summary>
        public TsuikaiPointEntity MaxJosuPoint => new List<TsuikaiPointEntity> { this.Backsight }.Concat(this.Observations).Where(x => x != null && !Angle.IsNaN(x.Josu)).OrderByDescending(x => x.Josu).FirstOrDefault();

        /// <summary>
        /// 最大帰化角誤差を取得します。
        /// </summary>
        public Angle MaxJosu
        {
            get
            {
                // MaxJosuPoint combines the backsight with the measured observations, drops a null
                // backsight and any point whose Josu is NaN, and takes the largest. With no
                // candidates it is null, and NaN is returned.
                var item = this.MaxJosuPoint;

                return item != null ? item.Josu : Angle.NaN;
            }
        }

        /// <summary>
        /// 最小帰化角誤差の観測点を取得します。
        /// </summary>
        public TsuikaiPointEntity MinJosuPoint => new List<TsuikaiPointEntity> { this.Backsight }.Concat(this.Observations).Where(x => x != null && !Angle.IsNaN(x.Josu)).OrderBy(x => x.Josu).FirstOrDefault();

        /// <summary>
        /// 最小帰化角誤差を取得します。
        /// </summary>
        public Angle MinJosu
        {
            get
            {
                // MinJosuPoint filters the same candidates but sorts ascending, so this is the
                // smallest valid Josu, or NaN when none remains.
                var item = this.MinJosuPoint;

                return item != null ? item.Josu : Angle.NaN;
            }
        }

        /// <summary>
        /// 帰化角誤差の差を取得します。
        /// </summary>
        public Angle Josusa
        {
            get
            {
                var a = this.MaxJosu;
                var b = this.MinJosu;

                // Spread between the largest and smallest valid Josu. For points with Josu 10, 25
                // and NaN, the NaN is ignored and the result is 25 - 10 = 15. With a single valid
                // point both ends are that point, so the spread is zero.
                return Angle.IsNaN(a) || Angle.IsNaN(b) ? Angle.NaN : a - b;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 既存情報を用いて初期化を行います。
        /// </summary>
        internal TsuikaiEntity() { }

        /// <summary>
        /// データベースへ登録を行います。
        /// </summary>
        /// <param name="sequence">表示順序</param>
        /// <param name="surveyInfo">測量基本情報</param>
        /// <param name="autoDetect">追加区間向け用自動読取条件</param>
        internal TsuikaiEntity(int sequence, SurveyInfoEntity surveyInfo, TsuikaiAutoDetectEntity autoDetect)
        {
            // Builds a new entity in memory. The entity's own record is not written here, though
            // the survey info and the enabled corrections are. surveyInfo is dereferenced below
            // and must not be null, while autoDetect may be null.
            this.Sequence = sequence;

            if (autoDetect != null)
            {
                this.AutoDetectId = autoDetect.Id;
                this._autoDetect = autoDetect;
            }

            // Each new entity records the instrument currently set as InstrumentEntity.Latest.
            // Without one, InstrumentId keeps its empty default.
            if (InstrumentEntity.Latest != null)
            {
                this.InstrumentId = InstrumentEntity.Latest.Id;
                this._instrument = InstrumentEntity.Latest;
            }

            this.SurveyInfoId = surveyInfo.Id;
            this._surveyInfo = surveyInfo;

            // The survey info is upserted and remembered as SurveyInfoEntity.InternalLast before
            // any correction is stored.
            ProjectManager.ProjectDB.Upsert(surveyInfo);
            SurveyInfoEntity.InternalLast = surveyInfo;

            var corrections = new List<CorrectionEntity>();

            // Only correction modes enabled in the global settings at this moment are stored, each
            // as a record referring to this entity. Later changes to those settings do not alter
            // an existing entity's Corrections, which are read back from these records.
            if (WeatherCorrection.Enabled)
                corrections.Add(new CorrectionEntity(this, CorrectionType.Weather, WeatherCorrection.Ppm, string.Format("{0}:{1}", WeatherCorrection.Temperature.Raw, WeatherCorrection.Pressure.Raw)));

            if (CurvatureCorrection.Enabled)
                corrections.Add(new CorrectionEntity(this, CorrectionType.Curvature, CurvatureCorrection.RefractionCoefficient, string.Empty));

            if (ProjectionCorrection.Enabled)
                corrections.Add(new CorrectionEntity(this, CorrectionType.Projection, ProjectionCorrection.Elevation.Comp, string.Empty));

            if (ScaleCorrection.Enabled)
                corrections.Add(new CorrectionEntity(this, CorrectionType.Scale, ScaleCorrection.ScaleFactor, string.Empty));

            if (corrections.Any())
            {
                var transaction = false;

                try
                {
                    // All correction records go in one insert. When BeginTrans reports that it
                    // opened the transaction, the insert is committed here; otherwise the outer
                    // owner commits. On failure only a transaction opened here is rolled back
                    // before the exception is rethrown.
                    transaction = ProjectManager.ProjectDB.BeginTrans();

                    ProjectManager.ProjectDB.Insert(corrections);

                    if (transaction)
                        ProjectManager.ProjectDB.Commit();
                }
                catch
                {
                    if (transaction)
                        ProjectManager.ProjectDB.Rollback();

                    throw;
                }
            }

            // An empty cache means the Observations getter of a new entity never queries the
            // database, and points added later are appended to this list.
            this._observations = new List<TsuikaiPointEntity>();
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~TsuikaiEntity()
        {
            this._station = null;
            this._backsight = null;
            this._autoDetect = null;
            this._surveyInfo = null;

            this._observations?.Clear();
            this._corrections = null;
            this._conditions = null;
        }
        #endregion

        #region 継承メソッド

        /// <summary>
        /// データベースからの取得時の動作を定義します。
        /// </summary>
        /// <param name="collection">コレクション</param>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // Reads exactly the keys Unmapping writes. A key renamed in one of the two methods
            // must be renamed in the other, or that value is lost when the entity is loaded again.
            this.CollectionId = collection.GetString("CollectionId");
            this.StationId = collection.GetString("StationId");
            this.AutoDetectId = collection.GetString("AutoDetectId");
            this.InstrumentId = collection.GetString("InstrumentId");
            this.Sequence = collection.GetInt("Sequence");
            this.Deleted = collection.GetBoolean("Deleted");
            // Suspended starts as true on new entities; here it takes the stored value instead.
            this.Suspended = collection.GetBoolean("Suspended");
            this.ResumeIndex = collection.GetInt("ResumeIndex");
            this.SurveyInfoId = collection.GetString("SurveyInfoId");
        }

        /// <summary>
        /// データベースへの登録時の動作を定義します。
        /// </summary>
        /// <returns>オブジェクト</returns>
        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();

            // Only ids and scalar values are stored. The cached linked objects are rebuilt from
            // these ids by the getters after a reload.
            collection.SetString("CollectionId", this.CollectionId);
            collection.SetString("StationId", this.StationId);
            collection.SetString("AutoDetectId", this.AutoDetectId);
            collection.SetString("InstrumentId", this.InstrumentId);
            collection.SetInt("Sequence", this.Sequence);
            collection.SetBoolean("Deleted", this.Deleted);
            collection.SetBoolean("Suspended", this.Suspended);
            collection.SetInt("ResumeIndex", this.ResumeIndex);
            collection.SetString("SurveyInfoId", this.SurveyInfoId);

            return collection;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 器械点の登録を行います。
        /// </summary>
        /// <param name="name">器械点名</param>
        /// <param name="height">器械高</param>
        /// <returns>器械点のエンティティ</returns>
        /// <exception cref="InvalidOperationException">
        /// 器械点が作成済み
        /// </exception>
        public TsuikaiStationEntity CreateStation(string name, Distance height)
        {
            // StationId stays null or empty until a station is created, so a station can be
            // created only once. A second call throws before anything is written.
            if (!string.IsNullOrEmpty(this.StationId))
                throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

            var transaction = false;

            try
            {
                // transaction is true only when this call opened the transaction. It is passed to
                // UpdateCollection so that method does not open one of its own.
                transaction = ProjectManager.ProjectDB.BeginTrans();

                this._station = new TsuikaiStationEntity(name, height);

                ProjectManager.ProjectDB.Insert(this._station);
                // The station is inserted first so that its Id exists. This entity is then
                // upserted to persist the new StationId; in the reverse order the stored link
                // would be empty.
                this.StationId = this._station.Id;

                ProjectManager.ProjectDB.Upsert(this);

                this.UpdateCollection(transaction);

                if (transaction)
                    ProjectManager.ProjectDB.Commit();

                return this._station;
            }
            catch
            {
                if (transaction)
                    ProjectManager.ProjectDB.Rollback();

                throw;
            }
        }

        /// <summary>
        /// 器械点の登録を行います。
        /// </summary>
        /// <param name="no">点番号</param>
        /// <param name="name">器械点名</param>
        /// <param name="height">器械高</param>
        /// <returns>器械点のエンティティ</returns>
        /// <exception cref="InvalidOperationException">
        /// 器械点が作成済み
        /// </exception>
        public TsuikaiStationEntity CreateStation(long no, string name, Distance height)
        {
            if (!string.IsNullOrEmpty(this.StationId))
                throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

            var transaction = false;

            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                this._station = new TsuikaiStationEntity(no, name, height);

                ProjectManager.ProjectDB.Insert(this._station);
                this.StationId = this._station.Id;

                ProjectManager.ProjectDB.Upsert(this);

                this.UpdateCollection(transaction);

                // Same steps as the name-only overload, then the point number is reserved before
                // the commit, so it is written within the same transaction as the station.
                this.ReservePoint(no, name);

                if (transaction)
                    ProjectManager.ProjectDB.Commit();

                return this._station;
            }
            catch
            {
                if (transaction)
                    ProjectManager.ProjectDB.Rollback();

                throw;
            }
        }

        /// <summary>
        /// 後視方向点の登録を行います。
        /// </summary>
        /// <param name="name">観測点名</param>
        /// <param name="code">点コード</param>
        /// <returns>観測点のエンティティ</returns>
        /// <exception cref="InvalidOperationException">
        /// 器械点未作成
        /// もしくは既に後視方向点作成済み
        /// </exception>
        public TsuikaiPointEntity CreateBacksight(string name, string code)
        {
            if (string.IsNullOrEmpty(this.StationId))
                throw new InvalidOperationException("器械点が作成されていません。");

            // A station must exist first. Reading Backsight here both loads any stored backsight
            // and rejects a second one.
            if (this.Backsight != null)
                throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

            var transaction = false;

            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                // The new point is built with this entity and the Backsight type, inserted, and
                // kept in _backsight, so later reads of Backsight skip the query.
                this._backsight = new TsuikaiPointEntity(this, name, code, TsuikaiPointType.Backsight);

                ProjectManager.ProjectDB.Insert(this._backsight);
                this._backsight.TsuikaiInfo = this;

                this.UpdateCollection(transaction);

                if (transaction)
                    ProjectManager.ProjectDB.Commit();

                return this._backsight;
            }
            catch
            {
                if (transaction)
                    ProjectManager.ProjectDB.Rollback();

                throw;
            }
        }

        /// <summary>
        /// 後視方向点の登録を行います。
        /// </summary>
        /// <param name="no">点番号</param>
        /// <param name="name">観測点名</param>
        /// <param name="code">点コード</param>
        /// <returns>観測点のエンティティ</returns>
        /// <exception cref="InvalidOperationException">
        /// 器械点未作成
        /// もしくは既に後視方向点作成済み
        /// </exception>
        public TsuikaiPointEntity CreateBacksight(long no, string name, string code)
        {
            if (string.IsNullOrEmpty(this.StationId))
                throw new InvalidOperationException("器械点が作成されていません。");

            if (this.Backsight != null)
                throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

            var transaction = false;

            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                this._backsight = new TsuikaiPointEntity(this, no, name, code, TsuikaiPointType.Backsight);

                ProjectManager.ProjectDB.Insert(this._backsight);
                this._backsight.TsuikaiInfo = this;

                this.UpdateCollection(transaction);

                // Reserves the point number before the commit, as the numbered CreateStation
                // overload does.
                this.ReservePoint(no, name);

                if (transaction)
                    ProjectManager.ProjectDB.Commit();

                return this._backsight;
            }
            catch
            {
                if (transaction)
                    ProjectManager.ProjectDB.Rollback();

                throw;
            }
        }

        /// <summary>
        /// 区間観測点の登録を行います。
        /// </summary>
        /// <param name="name">観測点名</param>
        /// <param name="code">点コード</param>
        /// <returns>観測点のエンティティ</returns>
        /// <exception cref="InvalidOperationException">
        /// 器械点未作成
        /// もしくは後視方向点未作成
        /// または同一ポイント存在時
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// 引数の指定が不正
        /// </exception>
        public TsuikaiPointEntity AddObservation(string name, string code, TsuikaiPointType pointType)
        {
            if (string.IsNullOrEmpty(this.StationId))
                throw new InvalidOperationException("器械点が作成されていません。");

            if (this.Backsight == null)
                throw new InvalidOperationException("後視点が作成されていません。");

            // Duplicates are detected by name and point type, among measured observations only,
            // because Observations filters out unmeasured points. The same name with a different
            // point type is allowed.
            if (this.Observations.Any(x => x.Name == name && x.PointType == pointType))
                throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

            // Backsight points are created only through CreateBacksight. This test comes after the
            // duplicate test, so a name clash is reported first.
            if (pointType == TsuikaiPointType.Backsight)
                throw new ArgumentOutOfRangeException("pointType");

            var transaction = false;

            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                // The new point copies this entity's ResumeIndex. Its Sequence is the
                // measured-point count read before the insert: with three measured points, the new
                // one gets 3.
                var observation = new TsuikaiPointEntity(this, name, code, pointType)
                {
                    ResumeIndex = this.ResumeIndex,
                    Sequence = this.Observations.Count()
                };

                ProjectManager.ProjectDB.Insert(observation);

                // Reading Observations above has loaded the cache, so the new point is appended
                // there and later reads see it without a new query.
                if (this._observations != null)
                {
                    this._observations.Add(observation);
                    observation.TsuikaiInfo = this;
                }

                this.UpdateCollection(transaction);

                if (transaction)
                    ProjectManager.ProjectDB.Commit();

                return observation;
            }
            catch
            {
                if (transaction)
                    ProjectManager.ProjectDB.Rollback();

                throw;
            }
        }

        /// <summary>
        /// 区間観測点の登録を行います。
        /// </summary>
        /// <param name="no">点番号</param>
        /// <param name="name">観測点名</param>
        /// <param name="code">点コード</param>
        /// <returns>観測点のエンティティ</returns>
        /// <exception cref="InvalidOperationException">
        /// 器械点未作成
        /// もしくは後視方向点未作成
        /// または同一ポイント存在時
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// 引数の指定が不正
        /// </exception>
        public TsuikaiPointEntity AddObservation(long no, string name, string code, TsuikaiPointType pointType)
        {
            if (string.IsNullOrEmpty(this.StationId))
                throw new InvalidOperationException("器械点が作成されていません。");

            if (this.Backsight == null)
                throw new InvalidOperationException("後視点が作成されていません。");

            // This overload tests duplicates by point number and type instead of name, so two
            // points may share a name when their numbers differ.
            if (this.Observations.Any(x => x.No == no && x.PointType == pointType))
                throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

            if (pointType == TsuikaiPointType.Backsight)
                throw new ArgumentOutOfRangeException("pointType");

            var transaction = false;

            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                var observation = new TsuikaiPointEntity(this, no, name, code, pointType)
                {
                    ResumeIndex = this.ResumeIndex,
                    Sequence = this.Observations.Count()
                };

                ProjectManager.ProjectDB.Insert(observation);

                if (this._observations != null)
                {
                    this._observations.Add(observation);
                    observation.TsuikaiInfo = this;
                }

                this.UpdateCollection(transaction);

                // The point number is reserved after the collection is stamped and before the
                // commit.
                this.ReservePoint(no, name);

                if (transaction)
                    ProjectManager.ProjectDB.Commit();

                return observation;
            }
            catch
            {
                if (transaction)
                    ProjectManager.ProjectDB.Rollback();

                throw;
            }
        }

        /// <summary>
        /// 区間観測点の登録を行います。
        /// </summary>
        /// <param name="insert">挿入インデックス</param>
        /// <param name="name">観測点名</param>
        /// <param name="code">点コード</param>
        /// <returns>観測点のエンティティ</returns>
        /// <exception cref="InvalidOperationException">
        /// 器械点未作成
        /// もしくは後視方向点未作成
        /// または同一ポイント存在時
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// 引数の指定が不正
        /// </exception>
        public TsuikaiPointEntity InsertObservation(int insert, string name, string code, TsuikaiPointType pointType)
        {
            if (string.IsNullOrEmpty(this.StationId))
                throw new InvalidOperationException("器械点が作成されていません。");

            if (this.Backsight == null)
                throw new InvalidOperationException("後視点が作成されていません。");

            if (this.Observations.Any(x => x.Name == name && x.PointType == pointType))
                throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

            if (pointType == TsuikaiPointType.Backsight)
                throw new ArgumentOutOfRangeException("pointType");

            var transaction = false;

            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                // No Sequence is set here; the renumbering below assigns it from the point's
                // position in the cache.
                var observation = new TsuikaiPointEntity(this, name, code, pointType)
                {
                    ResumeIndex = this.ResumeIndex
                };

                ProjectManager.ProjectDB.Insert(observation);

                if (this._observations != null)
                {
                    // The insert index applies to the full cached list, which includes unmeasured
                    // points, and the renumbering below walks the same list. An index
                    // past the list end throws ArgumentOutOfRangeException, and the catch then
                    // rolls back.
                    this._observations.Insert(insert, observation);
                    observation.TsuikaiInfo = this;

                    // Every cached point is renumbered from zero and written back. For example,
                    // cache A, B, C with insert 1 becomes A, N, B, C with Sequence 0, 1, 2, 3, so
                    // the stored order matches the sort used on the next load.
                    var i = 0;
                    foreach (var x in this._observations)
                        x.Sequence = i++;

                    ProjectManager.ProjectDB.Update(this._observations.AsEnumerable());
                }

                this.UpdateCollection(transaction);

                if (transaction)
                    ProjectManager.ProjectDB.Commit();

                return observation;
            }
            catch
            {
                if (transaction)
                    ProjectManager.ProjectDB.Rollback();

                throw;
            }
        }

        /// <summary>
        /// 区間観測点の登録を行います。
        /// </summary>
        /// <param name="insert">挿入インデックス</param>
        /// <param name="no">点番号</param>
        /// <param name="name">観測点名</param>
        /// <param name="code">点コード</param>
        /// <returns>観測点のエンティティ</returns>
        /// <exception cref="InvalidOperationException">
        /// 器械点未作成
        /// もしくは後視方向点未作成
        /// または同一ポイント存在時
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// 引数の指定が不正
        /// </exception>
        public TsuikaiPointEntity InsertObservation(int insert, long no, string name, string code, TsuikaiPointType pointType)
        {
            if (string.IsNullOrEmpty(this.StationId))
                throw new InvalidOperationException("器械点が作成されていません。");

            if (this.Backsight == null)
                throw new InvalidOperationException("後視点が作成されていません。");

            // Duplicates are tested by point number and type, as in the numbered AddObservation
            // overload.
            if (this.Observations.Any(x => x.No == no && x.PointType == pointType))
                throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

            if (pointType == TsuikaiPointType.Backsight)
                throw new ArgumentOutOfRangeException("pointType");

            var transaction = false;

            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                var observation = new TsuikaiPointEntity(this, no, name, code, pointType)
                {
                    ResumeIndex = this.ResumeIndex
                };

                ProjectManager.ProjectDB.Insert(observation);

                if (this._observations != null)
                {
                    this._observations.Insert(insert, observation);
                    observation.TsuikaiInfo = this;

                    var i = 0;
                    foreach (var x in this._observations)
                        x.Sequence = i++;

                    ProjectManager.ProjectDB.Update(this._observations.AsEnumerable());
                }

                this.UpdateCollection(transaction);

                // Reserves the number after the renumbering and the collection stamp, inside the
                // same transaction.
                this.ReservePoint(no, name);

                if (transaction)
                    ProjectManager.ProjectDB.Commit();

                return observation;
            }
            catch
            {
                if (transaction)
                    ProjectManager.ProjectDB.Rollback();

                throw;
            }
        }

        /// <summary>
        /// 区間観測点の値削除を行います。
        /// </summary>
        /// <param name="observation">観測点</param>
        /// <exception cref="ArgumentNullException">
        /// observationがnull
        /// </exception>
        /// <exception cref="ItemNotFoundException">
        /// コレクション内に存在しない項目が含まれている
        /// </exception>
        public void RemoveObservation(TsuikaiPointEntity observation)
        {
            if (observation == null)
                throw new ArgumentNullException("observation");

            // Reading Observations loads the cache, so membership is tested against the full
            // cached list, unmeasured points included. An observation with no Document, or one
            // that is not in that list, throws ItemNotFoundException.
            if (observation.Document == null || (this.Observations != null && !this._observations.Contains(observation)))
                throw new ItemNotFoundException("コレクション内に存在しない項目が含まれています。");

            // The collection's modified time is stamped first, in a transaction this call may
            // open. The point is then dropped from the cache and its records are deleted by its
            // own Cleanup.
            this.UpdateCollection(false);

            if (this._observations != null)
                this._observations.Remove(observation);

            observation.Cleanup();
        }

        /// <summary>
        /// 点番号の予約を行います。
        /// </summary>
        /// <param name="no">点番号</param>
        /// <param name="name">観測点名</param>
        private void ReservePoint(long no, string name)
        {
            // A number already used by a stored PointEntity needs no reservation, so nothing is
            // written for it.
            if (ProjectManager.ProjectDB.Any<PointEntity>(x => x["No"].AsInt64 == no))
                return;

            // An existing reservation for the number is renamed in place rather than duplicated;
            // otherwise a new reservation record is inserted. The method opens no transaction
            // itself and runs inside its caller's.
            var doc = ProjectManager.ProjectDB.FindOne<ReservedPointEntity>(x => x["No"].AsInt64 == no, Extensions.FindOrder.Created);
            if (doc == null)
            {
                var entity = new ReservedPointEntity(no, name);

                ProjectManager.ProjectDB.Insert(entity);
            }
            else
            {
                doc["Name"] = name;

                ProjectManager.ProjectDB.Update("ReservedPointEntity", doc);
            }
        }
        #endregion // メソッド

        #region 内部処理メソッド

        #region 更新処理

        /// <summary>
        /// 追加区間向けコレクションの更新処理を行います。
        /// </summary>
        /// <param name="inTransaction">トランザクションフラグ</param>
        internal void UpdateCollection(bool inTransaction)
        {
            // When the caller owns no transaction, this method opens and commits its own. Its
            // return value decides the commit, so an already open transaction is left to its owner.
            var ownTransaction = !inTransaction && ProjectManager.ProjectDB.BeginTrans();

            // Looks up the parent collection by CollectionId and stamps its ModifiedUtc with UTC
            // ticks. When no such record exists nothing is written.
            var doc = ProjectManager.ProjectDB.FindById<TsuikaiEntityCollection>(this.CollectionId);

            if (doc != null)
            {
                doc["ModifiedUtc"] = DateTime.UtcNow.Ticks;

                ProjectManager.ProjectDB.Update("TsuikaiEntityCollection", doc);
            }

            // Commits only a transaction this call opened, even when no collection record was
            // found.
            if (ownTransaction)
                ProjectManager.ProjectDB.Commit();
        }
        #endregion

        #region 削除処理

        /// <summary>
        /// 追加区間向けの内部処理を行います。
        /// </summary>
        internal override void Cleanup()
        {
            // Deletes in dependency order: correction records referring to this Id, the
            // auto-detect settings, the station, then the backsight and observation points through
            // their own Cleanup, and finally this entity's record.
            this._instrument = null;

            var docs = ProjectManager.ProjectDB.Find<CorrectionEntity>(x => x["ReferenceId"].AsString == this.Id, Extensions.FindOrder.Created);
            ProjectManager.ProjectDB.Delete("CorrectionEntity", docs);

            // AutoDetectId and StationId are empty when no such record was linked, and in that
            // case no delete is attempted.
            if (!string.IsNullOrEmpty(this.AutoDetectId))
                ProjectManager.ProjectDB.Delete<TsuikaiAutoDetectEntity>(this.AutoDetectId);

            this._autoDetect = null;

            if (!string.IsNullOrEmpty(this.StationId))
                ProjectManager.ProjectDB.Delete<TsuikaiStationEntity>(this.StationId);

            this._station = null;

            // Reading Backsight and Observations here may query the database, so Cleanup needs an
            // initialized database and an open project, just as the getters do.
            if (this.Backsight != null)
                this.Backsight.Cleanup();

            this._backsight = null;

            if (this.Observations != null && this.Observations.Any())
                this.Observations.ForEach(x => x.Cleanup());

            this._observations = null;

            // The entity record is deleted last, after the records that refer to it.
            ProjectManager.ProjectDB.Delete<TsuikaiEntity>(this);
        }


        /// <summary>
        /// 現在操作しているオブジェクトが対象かどうかを判別します。
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// データベースが初期化されていないとき
        /// もしくはプロジェクトが開かれていないとき
        /// </exception>
        private void CheckCurrentSituation()
        {
            // Called at the top of every cached getter except Instrument, and so indirectly by the
            // methods that read those getters. Database initialization is checked before the open
            // project, so the first missing precondition is the one reported.
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");

            if (!ProjectManager.IsOpened)
                throw new InvalidOperationException("プロジェクトが開かれていません。");
        }
        #endregion

        #endregion
    }
}
