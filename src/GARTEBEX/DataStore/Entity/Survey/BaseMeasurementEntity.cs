/*
 * Base entity for one total-station observation stored in LiteDB. It keeps the raw horizontal
 * angle, vertical angle and slope distance, plus string IDs that link it to a reference entity,
 * station, instrument, target and a set of correction records. The constructor captures the latest
 * station and instrument, and the given or default target. The distance properties are recomputed
 * on every read: weather correction and target constant turn the raw slope distance into the
 * corrected one, and curvature, projection and scale corrections are then applied to the
 * horizontal distance. Correction records are written by LoadFromMeasurements or
 * LoadFromCorrectionSetting and found later through CorrectionId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

using LiteDB;
using GARTEBEX.DataStore.Computation;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Computation.Correction;
using GARTEBEX.DataStore.Entity.Correction;
using GARTEBEX.DataStore.Entity.Instrument;
using GARTEBEX.DataStore.Entity.Station;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey
{
    /// <summary>
    /// トータルステーションを介して取得された観測値、用いた観測機、測定点、補正条件などに対応するデータベースのエンティティクラスが継承する基底クラスを表します。
    /// </summary>
    public abstract class BaseMeasurementEntity : BaseEntity
    {
        #region Constructors

        /// <summary>
        /// <see cref="BaseMeasurementEntity"/>クラスのインスタンスを生成します。
        /// </summary>
        internal BaseMeasurementEntity()
        {
            // Nothing to do
        }

        /// <summary>
        /// <see cref="BaseMeasurementEntity"/>クラスのインスタンスを生成します。スラント距離を伴わない観測値を生成する場合に使用します。
        /// </summary>
        /// <param name="reference">観測の取得に際して照準とした既存の観測エンティティ、後視となった点の観測エンティティを指定。存在しない場合は<see langword="null"/>。</param>
        /// <param name="horizontalAngle">観測の水平角。可能な同角度の符号および数値範囲は取得に用いた観測機の構造に依存。</param>
        /// <param name="verticalAngle">観測の鉛直角。可能な高度角度の符号および数値範囲は取得に用いた観測機の構造に依存。</param>
        /// <param name="target">観測に用いた測標。<see langword="null"/>の場合はデフォルトの測標を用いる。</param>
        protected BaseMeasurementEntity(BaseEntity reference, Angle horizontalAngle, Angle verticalAngle, TargetEntity target)
            : this(reference, horizontalAngle, verticalAngle, Distance.NaN, target)
        {
        }

        /// <summary>
        /// <see cref="BaseMeasurementEntity"/>クラスのインスタンスを生成します。スラント距離を伴う観測値を生成する場合に使用します。
        /// </summary>
        /// <param name="reference">観測の取得に際して照準とした既存の観測エンティティ、後視となった点の観測エンティティを指定。存在しない場合は<see langword="null"/>。</param>
        /// <param name="horizontalAngle">観測の水平角。可能な同角度の符号および数値範囲は取得に用いた観測機の構造に依存。</param>
        /// <param name="verticalAngle">観測の鉛直角。可能な高度角度の符号および数値範囲は取得に用いた観測機の構造に依存。</param>
        /// <param name="slopeDistance">観測のスラント距離。</param>
        /// <param name="target">観測に用いた測標。<see langword="null"/>の場合はデフォルトの測標を用いる。</param>
        protected BaseMeasurementEntity(BaseEntity reference, Angle horizontalAngle, Angle verticalAngle, Distance slopeDistance, TargetEntity target)
        {
            // A missing reference is stored as an empty ID rather than null, so Unmapping always
            // writes a string.
            ReferenceId = reference?.Id ?? string.Empty;
            // The station is whatever StationEntity.Latest holds at construction time; later
            // changes to Latest do not affect this observation.
            StationId = StationEntity.Latest?.Id ?? string.Empty;
            // The instrument object is also cached in _instrument, so the Instrument getter does
            // not need a SystemDB lookup; with no latest instrument, InstrumentId stays empty.
            if (InstrumentEntity.Latest != null)
            {
                InstrumentId = InstrumentEntity.Latest.Id;
                _instrument = InstrumentEntity.Latest;
            }

            // A null target is replaced by TargetManager.Default, so callers may pass null to mean
            // the default target.
            if (target == null)
                target = TargetManager.Default;

            // If the default target is itself null, TargetId becomes an empty string.
            TargetId = target?.Id ?? string.Empty;
            _target = target;
            // The target is upserted into the project database so the project lookup in the Target
            // getter can find it after the entity is reloaded.
            ProjectManager.ProjectDB.Upsert(target);

            ManagedHorizontalAngle = horizontalAngle;
            ManagedVerticalAngle = verticalAngle;
            // The four-argument constructor passes Distance.NaN here, which makes HasSlopeDistance
            // false and the derived distances NaN.
            ManagedSlopeDistanceRaw = slopeDistance;
        }

        /// <summary>
        /// このインスタンスを破棄します。
        /// </summary>
        ~BaseMeasurementEntity()
        {
            // The finalizer drops cached references and empties the correction cache; nothing is
            // written to the database.
            _instrument = null;
            _station = null;
            _target = null;
            _corrections?.Clear();
        }
        #endregion Constructors

        #region Public propeties

        /// <summary>
        /// 観測点に照準をあてた場合の水平角の角度値を返します。
        /// </summary>
        public Angle HorizontalAngle => new Angle(ManagedHorizontalAngle);
        /// <summary>
        /// 観測点に照準をあてた場合の鉛直角の角度値を返します。
        /// </summary>
        public Angle VerticalAngle => new Angle(ManagedVerticalAngle);
        /// <summary>
        /// 観測点と観測機の間の斜め距離の生値（単位：メートル）を返します。
        /// </summary>
        public virtual Distance SlopeDistanceRaw => ManagedSlopeDistanceRaw;
        /// <summary>
        /// 観測点と観測機の間の斜め距離（単位：メートル）を返します。気象補正および測標の定数が適用された距離。
        /// </summary>
        public virtual Distance SlopeDistance => ApplyCorrectionToSlopeDistance(SlopeDistanceRaw);
        /// <summary>
        /// 観測点と観測機の間の水平距離の生値（単位：メートル）を返します。
        /// </summary>
        public Distance HorizontalDistanceRaw => SlopeDistanceRaw.CalcHorizontalDistance(ManagedVerticalAngle);
        /// <summary>
        /// 観測点と観測機の間の水平距離（単位：メートル）を返します。取得された観測値に対する各補正が適用された距離。
        /// </summary>
        public Distance HorizontalDistance
        {
            get
            {
                // Starts from the weather- and target-corrected slope distance reduced by the
                // vertical angle; work mirrors result so the final return is valid even when no
                // correction applies.
                Distance result = SlopeDistance.CalcHorizontalDistance(ManagedVerticalAngle);
                Distance work = result;

                // Only the last CurvatureCorrection of that exact type is used (see
                // GetCorrection).
                var curvature = GetCorrection<CurvatureCorrection>();
                if (curvature != null)
                {
                    // Curvature needs the slope distance and vertical angle as well as the
                    // horizontal value; if it reports failure, the uncorrected horizontal distance
                    // is returned at once and later corrections are skipped.
                    if (!curvature.ApplyToHorizontalDistance(SlopeDistance, ManagedVerticalAngle, result, out work))
                        return result;
                    result = work;
                }

                // Projection runs after curvature and works only on the running horizontal
                // distance; on failure the value corrected so far is returned.
                var projection = GetCorrection<ProjectionCorrection>();
                if (projection != null)
                {
                    if (!projection.ApplyToHorizontalDistance(result, out work))
                        return result;
                    result = work;
                }

                // Scale is applied last; on failure the value after curvature and projection is
                // returned.
                var scale = GetCorrection<ScaleCorrection>();
                if (scale != null)
                {
                    if (!scale.ApplyToHorizontalDistance(result, out work))
                        return result;
                }

                // If scale is absent, work still equals result from the previous stage, so
                // returning work gives the fully corrected value in every case.
                return work;
            }
        }
        /// <summary>
        /// 観測点と観測機の間の鉛直距離の生値（単位：メートル）を返します。
        /// </summary>
        public Distance VerticalDistanceRaw => SlopeDistanceRaw.CalcVerticalDistance(ManagedVerticalAngle);
        /// <summary>
        /// 観測点と観測機の間の鉛直距離（単位：メートル）を返します。取得された観測値に対する各補正が適用されている距離。
        /// </summary>
        public Distance VerticalDistance
        {
            get
            {
                // The vertical distance takes only the curvature correction; projection and scale
                // do not affect it.
                Distance result = SlopeDistance.CalcVerticalDistance(ManagedVerticalAngle);
                Distance work;

                var curvature = GetCorrection<CurvatureCorrection>();
                if (curvature == null)
                    return result;
                // When curvature reports failure, the vertical distance without curvature is
                // returned.
                return curvature.ApplyToVerticalDistance(SlopeDistance, ManagedVerticalAngle, result, out work) ? work : result;
            }
        }

        /// <summary>
        /// 現在のインスタンスが水平角データを持っているかどうかを示す値を返します。
        /// </summary>
        public bool HasHorizontalAngle => !Angle.IsNaN(ManagedHorizontalAngle);
        /// <summary>
        /// 現在のインスタンスが鉛直角データを持っているかどうかを示す値を返します。
        /// </summary>
        public bool HasVerticalAngle => !Angle.IsNaN(ManagedVerticalAngle);
        /// <summary>
        /// 現在のインスタンスが斜め距離データを持っているかどうかを示す値を返します。
        /// </summary>
        public bool HasSlopeDistance => !Distance.IsNaN(SlopeDistanceRaw);
        /// <summary>
        /// 現在のインスタンスが水平距離データを持っているかどうかを示す値を返します。
        /// </summary>
        public bool HasHorizontalDistance => !Distance.IsNaN(HorizontalDistanceRaw);
        /// <summary>
        /// 現在のインスタンスが鉛直距離データを持っているかどうかを示す値を返します。
        /// </summary>
        public bool HasVerticalDistance => !Distance.IsNaN(VerticalDistanceRaw);


        /// <summary>
        /// 観測値に適用される補正条件を表す<seealso cref="ITSCorrection"/>インスタンスのそれぞれを返します。
        /// </summary>
        public IEnumerable<ITSCorrection> Corrections
        {
            get
            {
                // Throws if the database is not initialized or no project is open, even when
                // corrections are already cached.
                CheckCurrentSituation();

                // Corrections are read from the database once per instance and then served from
                // _corrections.
                if (_corrections == null)
                {
                    _corrections = new List<ITSCorrection>();
                    // Selects correction documents whose ReferenceId equals this entity's
                    // CorrectionId, in creation order, so later records of a type win in
                    // GetCorrection.
                    foreach (var corr in ProjectManager.ProjectDB.Find<CorrectionEntity>(x => x["ReferenceId"].AsString == this.CorrectionId, Extensions.FindOrder.Created))
                    {
                        // The correction type is stored as an int and cast back; values not
                        // handled by the switch are skipped.
                        var type = (CorrectionType)corr["ManagedCorrectionType"].AsInt32;
                        var coef = corr["ManagedCoefficient"].AsDouble;
                        switch (type)
                        {
                            case CorrectionType.Weather:
                                // Weather remarks hold "temperature:pressure" as written by the
                                // Load methods, e.g. "15:1013.25" gives temperature 15 and
                                // pressure 1013.25.
                                var work = corr["Remarks"].AsString.Split(':');
                                _corrections.Add(new WeatherCorrection(coef, (Temperature)double.Parse(work[0]), (Pressure)double.Parse(work[1])));
                                break;
                            case CorrectionType.Projection:
                                _corrections.Add(new ProjectionCorrection(coef));
                                break;
                            case CorrectionType.Scale:
                                _corrections.Add(new ScaleCorrection(coef));
                                break;
                            case CorrectionType.Curvature:
                                _corrections.Add(new CurvatureCorrection(coef));
                                break;
                        }
                    }
                }

                return _corrections;
            }
        }

        /// <summary>
        /// Correction cache; null means not yet loaded from the database.
        /// </summary>
        private IList<ITSCorrection> _corrections;

        /// <summary>
        /// 観測値に記録された測標を<see cref="TargetEntity"/>オブジェクトとして返します。
        /// </summary>
        public TargetEntity Target
        {
            get
            {
                // Unlike Corrections and Station, this getter checks only database initialization,
                // not whether a project is open.
                if (!Database.IsInitialized)
                    throw new InvalidOperationException("データベースが初期化されていません。");

                // The system database is searched first; the project database is searched only if
                // the ID is not found there.
                if (_target == null)
                {
                    var doc = Database.SystemDB.FindById<TargetEntity>(TargetId);
                    _target = (doc != null) ? new TargetEntity { Document = doc } : null;
                }

                if (_target == null)
                {
                    var doc = ProjectManager.ProjectDB.FindById<TargetEntity>(TargetId);
                    _target = (doc != null) ? new TargetEntity { Document = doc } : null;
                }
                // When neither database has the target, a new prism target with zero distances is
                // returned without caching it, so this getter never returns null.
                return _target ?? new TargetEntity(TargetType.Prism, (Distance)0d, (Distance)0d);
            }
        }

        private TargetEntity _target;

        /// <summary>
        /// 観測値を取得したステーションへの参照を返します。
        /// </summary>
        public StationEntity Station
        {
            get
            {
                // Requires an initialized database and an open project before reading the project
                // database.
                CheckCurrentSituation();

                // The station is loaded lazily by StationId; a failed lookup is not cached, so
                // each access retries and may return null.
                if (_station == null)
                {
                    var doc = ProjectManager.ProjectDB.FindById<StationEntity>(StationId);
                    _station = (doc != null) ? new StationEntity { Document = doc } : null;
                }
                return _station;
            }
        }

        private StationEntity _station;

        /// <summary>
        /// 観測値の取得に用いた観測機を参照する<see cref="InstrumentEntity"/>オブジェクトを返します。
        /// </summary>
        public InstrumentEntity Instrument
        {
            get
            {
                if (!Database.IsInitialized)
                    throw new InvalidOperationException("データベースが初期化されていません。");

                // The instrument is looked up only in the system database and may be null if
                // InstrumentId is empty or unknown.
                if (_instrument == null)
                {
                    var doc = Database.SystemDB.FindById<InstrumentEntity>(InstrumentId);
                    _instrument = (doc != null) ? new InstrumentEntity { Document = doc } : null;
                }
                return _instrument;
            }
        }

        private InstrumentEntity _instrument;

        /// <summary>
        /// データのステータスを表す<see cref="DataFlags"/>構造体を返します。
        /// </summary>
        public DataFlags Flags => (DataFlags)ManagedFlags;

        #endregion Public propeties

        #region Internal peroperties

        /// <summary>
        /// 基準となったエンティティへの参照を取得または設定。
        /// </summary>
        [Indexes]
        internal string ReferenceId { get; set; } = string.Empty;
        /// <summary>
        /// <see cref="Target"/>プロパティの参照に使用される識別子を取得または設定。
        /// </summary>
        internal string TargetId { get; private set; } = string.Empty;
        /// <summary>
        /// 取得値に対する補正条件を表す<seealso cref="ITSCorrection"/>インスタンスを参照するために用いられる識別子を取得または設定。
        /// </summary>
        internal string CorrectionId { get; set; } = string.Empty;
        /// <summary>
        /// <see cref="Station"/>プロパティの参照に使用される識別子。
        /// </summary>
        private string StationId { get; set; } = string.Empty;
        /// <summary>
        /// <see cref="Instrument"/>プロパティの参照に使用される識別子。
        /// </summary>
        private string InstrumentId { get; set; } = string.Empty;


        /// <summary>
        /// Raw integer behind the Flags property; it is persisted under the key "ManagedFlags".
        /// </summary>
        internal int ManagedFlags { get; set; }

        /// <summary>
        /// 水平角の生値を取得または設定。
        /// </summary>
        private Angle ManagedHorizontalAngle { get; set; } = Angle.NaN;
        /// <summary>
        /// 鉛直角の生値を取得または設定。
        /// </summary>
        private Angle ManagedVerticalAngle { get; set; } = Angle.NaN;
        /// <summary>
        /// 斜め距離の生値（単位：メートル）を取得または設定。
        /// </summary>
        private Distance ManagedSlopeDistanceRaw { get; set; } = Distance.NaN;

        #endregion Internal peroperties


        #region Overrides
        
        /// <summary>
        /// データベースエンティティの主要データを<see cref="DocumentValueCollection"/>から読み込みます。
        /// </summary>
        /// <param name="collection">読み込み元のコレクション</param>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // Key names here must match those written by Unmapping, or the fields read back empty
            // or NaN after a round trip.
            ReferenceId = collection.GetString("ReferenceId");
            TargetId = collection.GetString("TargetId");
            CorrectionId = collection.GetString("CorrectionId");
            StationId = collection.GetString("StationId");
            InstrumentId = collection.GetString("InstrumentId");
            ManagedHorizontalAngle = collection.GetAngle("ManagedHorizontalAngle");
            ManagedVerticalAngle = collection.GetAngle("ManagedVerticalAngle");
            ManagedSlopeDistanceRaw = collection.GetDistance("ManagedSlopeDistanceRaw");
            ManagedFlags = collection.GetInt("ManagedFlags");
        }

        /// <summary>
        /// データベースエンティティの主要データを<see cref="DocumentValueCollection"/>として返します。
        /// </summary>
        /// <returns>データベースエンティティの主要データをもつ<see cref="DocumentValueCollection"/>インスタンス。</returns>
        protected override DocumentValueCollection Unmapping()
        {
            // Writes the IDs, raw measured values and flags; the corrected distances and cached
            // objects are not stored.
            DocumentValueCollection collection = new DocumentValueCollection();
            collection.SetString("ReferenceId", ReferenceId);
            collection.SetString("TargetId", TargetId);
            collection.SetString("CorrectionId", CorrectionId);
            collection.SetString("StationId", StationId);
            collection.SetString("InstrumentId", InstrumentId);
            collection.SetAngle("ManagedHorizontalAngle", ManagedHorizontalAngle);
            collection.SetAngle("ManagedVerticalAngle", ManagedVerticalAngle);
            collection.SetDistance("ManagedSlopeDistanceRaw", ManagedSlopeDistanceRaw);
            collection.SetInt("ManagedFlags", ManagedFlags);
            return collection;
        }

        /// <summary>
        /// このエンティティを<see cref="IMeasurements"/>インスタンスへ変換します。
        /// </summary>
        /// <returns>測定値インスタンス</returns>
        public virtual IMeasurements ToMeasurements()
        {
            // The raw slope distance is passed with the correction list and target, so the
            // corrections are not applied twice. Reading Corrections requires the database and an
            // open project.
            return new Measurements(HorizontalAngle, VerticalAngle, SlopeDistanceRaw, Corrections, Target);
        }

        /// <summary>
        /// 測定値インスタンスが持つ補正条件をデータベースへ登録します。
        /// </summary>
        /// <param name="measurements">読み込みの元にする測定値インスタンス</param>
        protected void LoadFromMeasurements(IMeasurements measurements)
        {
            // Only the concrete Measurements type with at least one correction is handled;
            // otherwise nothing is inserted and CorrectionId keeps its current value.
            var m = measurements as Measurements;
            if (m != null && m.Corrections.Any())
            {
                var cor = new List<CorrectionEntity>();
                foreach (var corr in m.Corrections)
                {
                    CorrectionEntity ent = null;
                    if (corr is WeatherCorrection wc)
                    {
                        // Stores temperature and pressure as "raw:raw" in the remarks field, the
                        // format parsed back by the Corrections getter.
                        ent = new CorrectionEntity(this, CorrectionType.Weather, corr.Coefficient, $"{wc.LocalTemperature.Raw}:{wc.LocalPressure.Raw}");
                    }
                    else if (corr is CurvatureCorrection)
                    {
                        ent = new CorrectionEntity(this, CorrectionType.Curvature, corr.Coefficient, "");
                    }
                    else if (corr is ProjectionCorrection)
                    {
                        ent = new CorrectionEntity(this, CorrectionType.Projection, corr.Coefficient, "");
                    }
                    else if (corr is ScaleCorrection)
                    {
                        ent = new CorrectionEntity(this, CorrectionType.Scale, corr.Coefficient, "");
                    }

                    // Correction types not matched above produce no record.
                    if (ent != null)
                        cor.Add(ent);
                }

                if (cor.Any())
                {
                    var result = false;

                    try
                    {
                        // In LiteDB, BeginTrans returns false when a transaction is already open
                        // on this thread. The method then commits or rolls back only a transaction
                        // it started and leaves an outer one to its owner.
                        result = ProjectManager.ProjectDB.BeginTrans();

                        ProjectManager.ProjectDB.Insert(cor);

                        if (result)
                            ProjectManager.ProjectDB.Commit();
                    }
                    catch
                    {
                        if (result)
                            ProjectManager.ProjectDB.Rollback();
                        throw;
                    }


                    // CorrectionId is set to this entity's Id only after the insert succeeded.
                    // This is the value the Corrections query compares with ReferenceId. The
                    // entity's own document is not saved here.
                    CorrectionId = Id;
                }
            }
        }

        /// <summary>
        /// 観測結果を取得した時点での補正設定状況をデータベースへ登録します。
        /// </summary>
        protected void LoadFromCorrectionSetting()
        {
            // Records the global correction settings in force when the observation is captured,
            // one record per enabled correction.
            var cor = new List<CorrectionEntity>();
            if (WeatherCorrection.Enabled)
            {
                cor.Add(new CorrectionEntity(this, CorrectionType.Weather, WeatherCorrection.Ppm, $"{WeatherCorrection.Temperature.Raw}:{WeatherCorrection.Pressure.Raw}"));
            }

            if (CurvatureCorrection.Enabled)
            {
                cor.Add(new CorrectionEntity(this, CorrectionType.Curvature, CurvatureCorrection.RefractionCoefficient, ""));
            }

            if (ProjectionCorrection.Enabled)
            {
                // The projection coefficient is taken from ProjectionCorrection.Elevation.Comp.
                cor.Add(new CorrectionEntity(this, CorrectionType.Projection, ProjectionCorrection.Elevation.Comp, ""));
            }

            if (ScaleCorrection.Enabled)
            {
                cor.Add(new CorrectionEntity(this, CorrectionType.Scale, ScaleCorrection.ScaleFactor, ""));
            }
            

            // Same transaction handling as LoadFromMeasurements: commit or roll back only if this
            // call opened the transaction, and rethrow on failure.
            if (cor.Any())
            {
                var result = false;

                try
                {
                    result = ProjectManager.ProjectDB.BeginTrans();

                    ProjectManager.ProjectDB.Insert(cor);

                    if (result)
                        ProjectManager.ProjectDB.Commit();
                }
                catch
                {
                    if (result)
                        ProjectManager.ProjectDB.Rollback();
                    throw;
                }
            }

            // Unlike LoadFromMeasurements, CorrectionId is set even when no correction is enabled;
            // the Corrections query then finds no records.
            CorrectionId = Id;
        }

        /// <summary>
        /// 各参照を破棄します。
        /// </summary>
        internal override void Cleanup()
        {
            // Only the instrument and station caches are cleared, so their next access reloads
            // from the database; the target and correction caches are kept.
            _instrument = null;
            _station = null;
        }
        #endregion Overrides

        #region Protected methods

        /// <summary>
        /// データベースが初期化されていないか、プロジェクトが開かれていない場合に<see cref="InvalidOperationException"/>を発生させます。
        /// </summary>
        protected void CheckCurrentSituation()
        {
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");
            if (!ProjectManager.IsOpened)
                throw new InvalidOperationException("プロジェクトが開かれていません。");
        }

        /// <summary>
        /// 指定した型の補正条件のうち最後のものを取得します。存在しない場合は既定値を返します。
        /// </summary>
        protected TCorrection GetCorrection<TCorrection>() where TCorrection : ITSCorrection
        {
            // Matches the exact runtime type, so subclasses are not returned. With several matches
            // the last one, in creation order, wins, and with none the result is default (null for
            // reference types).
            return (TCorrection)Corrections.LastOrDefault(x => x.GetType() == typeof(TCorrection));
        }

        /// <summary>
        /// 観測値に気象補正および測標の定数を適用して補正済み斜距離を計算します。
        /// </summary>
        /// <param name="slopeDistanceRaw">補正前の斜距離</param>
        protected Distance ApplyCorrectionToSlopeDistance(Distance slopeDistanceRaw)
        {
            // Weather correction goes first, and the target constant is subtracted afterwards from
            // the weather-corrected value.
            var weather = GetCorrection<WeatherCorrection>();
            var tmp = Measurements.ApplyCorrectionToSlopeDistance(slopeDistanceRaw, weather);

            // Target never returns null, so the constant is always subtracted; e.g. 100.000 m
            // after the weather step with a constant of 0.030 gives 99.970 m.
            if (Target != null)
                tmp -= Target.Constant;

            return tmp;
        }

        #endregion Protected methods
    }
}
