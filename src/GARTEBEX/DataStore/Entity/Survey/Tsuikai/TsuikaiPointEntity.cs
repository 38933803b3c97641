/*
 * Holds one observation point of a Tsuikai survey as a LiteDB-backed entity: its identity, name
 * and code, its stored readings, and the angles and distances derived from them. Readings are
 * loaded into a cached list on first use. AddMeasurement and RemoveMeasurement keep that list in
 * step with the database inside a transaction, which they commit only when they opened it
 * themselves. Readings come in face pairs 1r/1L, 2L/2r and 3r/3L, each with a remeasure variant.
 * InRange and Estimate use the leading reading of a pair and the survey's backsight readings to
 * predict and check the next input. TsuikaiInfo is not restored by Mapping, so it has to be
 * assigned before any member that reaches the survey is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using LiteDB;

using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Computation.Survey.Tsuikai;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai {
    /// <summary>
    /// Only the seven values written in Unmapping are persisted. Readings live in their own
    /// entities, and everything else is cached or computed on each access.
    /// </summary>
    public sealed class TsuikaiPointEntity: BaseEntity {
        #region 非公開プロパティ

        /// <summary>
        /// Cache of this point's readings. It stays null until Measurements first loads it, except
        /// that the creating constructors start it as an empty list so a new point issues no query.
        /// AddMeasurement appends to it, so a LastOrDefault lookup returns the newest reading added
        /// through this instance.
        /// </summary>
        private IList<TsuikaiMeasurementEntity> _measurements;

        [Indexes]
        internal string TsuikaiId { get; set; }
        /// <summary>
        /// Stored as an int and exposed as PointType by a cast. The private setter means only the
        /// constructors and Mapping assign it.
        /// </summary>
        internal int ManagedPointType { get; private set; }

        /// <summary>
        /// Number of the registered point this entry refers to. The default -1 means unregistered;
        /// Name only consults the point tables when the value is above zero.
        /// </summary>
        private long ManagedNo { get; set; } = -1L;
        /// <summary>
        /// Local fallback name. The constructor and the Name setter turn null into an empty string
        /// here.
        /// </summary>
        private string ManagedName { get; set; } = string.Empty;
        private string _code = string.Empty;

        public string Code {
            get {
                return this._code;
            }
            // Each assignment saves the whole entity at once. trans records whether this call
            // opened the transaction, and only then does it commit or roll back, so an enclosing
            // transaction stays in the caller's hands. Any exception is rethrown after the
            // rollback.
            set {
                CheckCurrentSituation();

                this._code = value;

                var trans = false;
                try {
                    trans = ProjectManager.ProjectDB.BeginTrans();
                    ProjectManager.ProjectDB.Upsert(this);
                    if (trans) ProjectManager.ProjectDB.Commit();
                } catch {
                    if (trans) ProjectManager.ProjectDB.Rollback();
                    throw;
                }
            }
        }
        public int ResumeIndex { get; internal set; }

        internal int Sequence { get; set; }
        #endregion

        #region 公開プロパティ

        public TsuikaiPointType PointType => (TsuikaiPointType)this.ManagedPointType;
        public long No => this.ManagedNo;
        /// <summary>
        /// A registered point's name is read live from PointEntity first, then from
        /// ReservedPointEntity, both matched on No. ManagedName is returned only when neither is
        /// found or the number is not positive.
        /// </summary>
        public string Name {
            get {
                // 追加点が登録済みの場合
                if (this.ManagedNo > 0L) {
                    CheckCurrentSituation();

                    // 既知点は追加点に代入
                    var pt = ProjectManager.ProjectDB.FindOne<PointEntity>(x => x["No"].AsInt64 == this.ManagedNo);
                    if (pt != null) {
                        return pt["Name"].AsString;
                    }
                    // 予約点はそのまま代入
                    var rsv = ProjectManager.ProjectDB.FindOne<ReservedPointEntity>(x => x["No"].AsInt64 == this.ManagedNo);
                    if (rsv != null) {
                        return rsv["Name"].AsString;
                    }
                } 
                return this.ManagedName;
            }
            // Writes the same name to the matching PointEntity and ReservedPointEntity records, if
            // either is found, and to ManagedName, then updates this entity; null becomes empty.
            // When ManagedNo is not positive, nothing is written and InvalidOperationException is
            // thrown.
            set {
                // 追加点が登録済みの場合
                if (this.ManagedNo > 0L) {
                    CheckCurrentSituation();

                    // 既存点の更新
                    var pt = ProjectManager.ProjectDB.FindOne<PointEntity>(x => x["No"].AsInt64 == this.ManagedNo);
                    if (pt != null) {
                        pt["Name"] = value ?? string.Empty;
                        ProjectManager.ProjectDB.Update("PointEntity", pt);
                    }

                    // 予約点の更新
                    var rsv = ProjectManager.ProjectDB.FindOne<ReservedPointEntity>(x => x["No"].AsInt64 == this.ManagedNo);
                    if (rsv != null) {
                        rsv["Name"] = value ?? string.Empty;
                        ProjectManager.ProjectDB.Update("ReservedPointEntity", rsv);
                    }
                    this.ManagedName = value ?? string.Empty;
                    ProjectManager.ProjectDB.Update(this);
                    return;
                }
                throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            }
        }

        /// <summary>
        /// Presence checks over Measurements: any stored reading of the type counts, however many
        /// there are.
        /// </summary>
        public bool IsMeasured1r => this.Measurements.Any(x => x.MeasurementType == TsuikaiMeasurementType.Measure_1r);
        public bool IsRemeasured1r => this.Measurements.Any(x => x.MeasurementType == TsuikaiMeasurementType.Remeasure_1r);
        
        /// <summary>
        /// A follower is judged against the same kind of reading as its leader. Once a Remeasure_1r
        /// exists, only a Remeasure_1L counts as a measured 1L, and an older Measure_1L no longer
        /// does. 2r after a 2L remeasure and 3L after a 3r remeasure follow the same rule.
        /// </summary>
        public bool IsMeasured1L => this.IsRemeasured1r ? this.Measurements.Any(x => x.MeasurementType == TsuikaiMeasurementType.Remeasure_1L) : this.Measurements.Any(x => x.MeasurementType == TsuikaiMeasurementType.Measure_1L);
        public bool IsMeasured2L => this.Measurements.Any(x => x.MeasurementType == TsuikaiMeasurementType.Measure_2L);
        public bool IsRemeasured2L => this.Measurements.Any(x => x.MeasurementType == TsuikaiMeasurementType.Remeasure_2L);

        public bool IsMeasured2r => this.IsRemeasured2L ? this.Measurements.Any(x => x.MeasurementType == TsuikaiMeasurementType.Remeasure_2r) : this.Measurements.Any(x => x.MeasurementType == TsuikaiMeasurementType.Measure_2r);
        public bool IsMeasured3r => this.Measurements.Any(x => x.MeasurementType == TsuikaiMeasurementType.Measure_3r);
        public bool IsRemeasured3r => this.Measurements.Any(x => x.MeasurementType == TsuikaiMeasurementType.Remeasure_3r);
        
        public bool IsMeasured3L => this.IsRemeasured3r ? this.Measurements.Any(x => x.MeasurementType == TsuikaiMeasurementType.Remeasure_3L) : this.Measurements.Any(x => x.MeasurementType == TsuikaiMeasurementType.Measure_3L);
        
        /// <summary>
        /// 1r is needed in every case. Each other face becomes needed through CheckNeedMeasure, at
        /// the count passed for it.
        /// </summary>
        public bool NeedMeasure1r => true;
        public bool NeedMeasure1L => this.CheckNeedMeasure(TsuikaiCount.Half);
        public bool NeedMeasure2L => this.CheckNeedMeasure(TsuikaiCount.One);
        public bool NeedMeasure2r => this.CheckNeedMeasure(TsuikaiCount.One);
        public bool NeedMeasure3r => this.CheckNeedMeasure(TsuikaiCount.Two);
        public bool NeedMeasure3L => this.CheckNeedMeasure(TsuikaiCount.Two);

        /// <summary>
        /// Checks the database state on every access, even when the list is cached. The first
        /// access loads all readings whose ReferenceId equals this entity's Id. Later reads never
        /// go back to the database, so this instance only sees changes made through its own
        /// AddMeasurement and RemoveMeasurement.
        /// </summary>
        public IEnumerable<TsuikaiMeasurementEntity> Measurements {
            get {
                CheckCurrentSituation();

                if (this._measurements == null) {
                    this._measurements = ProjectManager.ProjectDB
                    .Find<TsuikaiMeasurementEntity>(x => x["ReferenceId"].AsString == this.Id)
                    .ToObject<TsuikaiMeasurementEntity>()
                    .ToList();
                }
                return this._measurements;
            }
        }

        /// <summary>
        /// Owning survey. It is not part of the stored document, so a loaded entity has it null
        /// until the caller assigns it. Condition, CheckNeedMeasure for non-backsight points,
        /// AddMeasurement, RemoveMeasurement, InRange, and Estimate for 2L and 3r all dereference
        /// it.
        /// </summary>
        internal TsuikaiEntity TsuikaiInfo { get; set; }
        /// <summary>
        /// First condition whose PointType matches this point. It is null when none matches, and
        /// CheckNeedMeasure then treats every face as needed.
        /// </summary>
        internal TsuikaiCondition Condition => this.TsuikaiInfo.Conditions.FirstOrDefault(x => x.PointType == this.PointType);

        public Angle Josu => TsuikaiCalculator.CalcJosu(this);

        // 個別計算
        public Angle DirectionAngle1r => TsuikaiCalculator.CalcDirectionAngle(this, TsuikaiMeasurementType.Measure_1r);
        /// <summary>
        /// The direction angles are built from the normal Measure_ types only. Nothing is cached,
        /// so every read of these or of the values below goes through TsuikaiCalculator and the
        /// readings again.
        /// </summary>
        public Angle DirectionAngle1L => TsuikaiCalculator.CalcDirectionAngle(this, TsuikaiMeasurementType.Measure_1L);
        public Angle DirectionAngle2L => TsuikaiCalculator.CalcDirectionAngle(this, TsuikaiMeasurementType.Measure_2L);
        public Angle DirectionAngle2r => TsuikaiCalculator.CalcDirectionAngle(this, TsuikaiMeasurementType.Measure_2r);
        public Angle DirectionAngle3r => TsuikaiCalculator.CalcDirectionAngle(this, TsuikaiMeasurementType.Measure_3r);
        public Angle DirectionAngle3L => TsuikaiCalculator.CalcDirectionAngle(this, TsuikaiMeasurementType.Measure_3L);

        /// <summary>
        /// Each set pairs its own r and L direction angles; for example, set 2 combines 2r with 2L.
        /// </summary>
        public Angle Kakusa1 => TsuikaiCalculator.CalcKakusa(this, this.DirectionAngle1r, this.DirectionAngle1L);
        public Angle Kakusa2 => TsuikaiCalculator.CalcKakusa(this, this.DirectionAngle2r, this.DirectionAngle2L);
        public Angle Kakusa3 => TsuikaiCalculator.CalcKakusa(this, this.DirectionAngle3r, this.DirectionAngle3L);

        public Angle Baikaku1 => TsuikaiCalculator.CalcBaikaku(this, this.DirectionAngle1r, this.DirectionAngle1L);
        public Angle Baikaku2 => TsuikaiCalculator.CalcBaikaku(this, this.DirectionAngle2r, this.DirectionAngle2L);
        public Angle Baikaku3 => TsuikaiCalculator.CalcBaikaku(this, this.DirectionAngle3r, this.DirectionAngle3L);
        /// <summary>
        /// A backsight point gets NaN for each set. Otherwise CalcBaikakusa receives the set number
        /// 1 to 3 together with the values of all three sets.
        /// </summary>
        public Angle Baikakusa1 => (this.PointType == TsuikaiPointType.Backsight) ? Angle.NaN : TsuikaiCalculator.CalcBaikakusa(1, this.Baikaku1, this.Baikaku2, this.Baikaku3);
        public Angle Baikakusa2 => (this.PointType == TsuikaiPointType.Backsight) ? Angle.NaN : TsuikaiCalculator.CalcBaikakusa(2, this.Baikaku1, this.Baikaku2, this.Baikaku3);
        public Angle Baikakusa3 => (this.PointType == TsuikaiPointType.Backsight) ? Angle.NaN : TsuikaiCalculator.CalcBaikakusa(3, this.Baikaku1, this.Baikaku2, this.Baikaku3);

        // 最終結果
        public Angle Kansokusa => TsuikaiCalculator.CalcKansokusa(this);
        public Angle Baikakusa => TsuikaiCalculator.CalcBaikakusa(this);
        public Distance Kyorisa => TsuikaiCalculator.CalcKyorisa(this);

        public Distance SetnaiKakusa1r => TsuikaiCalculator.CalcSetnaiKakusa(this, TsuikaiMeasurementType.Measure_1r);
        public Distance SetnaiKakusa1L => TsuikaiCalculator.CalcSetnaiKakusa(this, TsuikaiMeasurementType.Measure_1L);
        public Distance SetkanKakusa => TsuikaiCalculator.CalcSetkanKakusa(this);

        /// <summary>
        /// Treats both null and empty as no code. The constructor stores the code as given, so it
        /// can be null.
        /// </summary>
        public bool HasCode => !string.IsNullOrEmpty(this.Code);
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Leaves every field at its default and _measurements null, so Measurements queries the
        /// database on first access.
        /// </summary>
        internal TsuikaiPointEntity() : base() {
        }

        /// <summary>
        /// For a point tied to a registered number. ManagedNo is set after the chained constructor
        /// has run, so Name then reads from the point tables.
        /// </summary>
        internal TsuikaiPointEntity(TsuikaiEntity tsuikai, long no, string name, string code, TsuikaiPointType pointType) : this(tsuikai, name, code, pointType) {
            this.ManagedNo = no;
        }

        /// <summary>
        /// Starts with an empty reading cache, so a point that has no stored readings yet never
        /// queries for them. A null name becomes empty, but code is kept as given.
        /// </summary>
        internal TsuikaiPointEntity(TsuikaiEntity tsuikai, string name, string code, TsuikaiPointType pointType) : base() {
            this.TsuikaiId = tsuikai.Id;
            this.ManagedName = name ?? string.Empty;
            this._code = code;
            this.ManagedPointType = (int)pointType;
            this._measurements = new List<TsuikaiMeasurementEntity>();
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~TsuikaiPointEntity() {
            this.TsuikaiInfo = null;
        }
        #endregion

        #region コレクション

        /// <summary>
        /// フィールドにデータをマッピングします。
        /// </summary>
        /// <param name="collection">ドキュメントのフィールド値。</param>
        protected override void Mapping(DocumentValueCollection collection) {
            // The keys here must match those in Unmapping one for one. Changing a key in only one
            // of the two methods breaks the round trip of documents already stored.
            this.TsuikaiId = collection.GetString("TsuikaiId");
            this.ManagedPointType = collection.GetInt("ManagedPointType");
            this.ManagedNo = collection.GetLong("ManagedNo");
            this.ManagedName = collection.GetString("ManagedName");
            this.ResumeIndex = collection.GetInt("ResumeIndex");
            this.Sequence = collection.GetInt("Sequence");
            this._code = collection.GetString("Code");
        }

        /// <summary>
        /// エンティティにデータをマッピングします。
        /// </summary>
        /// <returns>ドキュメントのフィールド値。</returns>
        protected override DocumentValueCollection Unmapping() {
            // Writes the same seven keys that Mapping reads. Code goes through its getter, which
            // simply returns _code. TsuikaiInfo and the readings are not included; readings are
            // separate entities linked by ReferenceId.
            var result = new DocumentValueCollection();
            result.SetString("TsuikaiId", this.TsuikaiId);
            result.SetInt("ManagedPointType", this.ManagedPointType);
            result.SetLong("ManagedNo", this.ManagedNo);
            result.SetString("ManagedName", this.ManagedName);
            result.SetInt("ResumeIndex", this.ResumeIndex);
            result.SetInt("Sequence", this.Sequence);
            result.SetString("Code", this.Code);
            return result;
        }
        #endregion

        #region 観測追加・除去
        /// <summary>
        /// Returns the last stored reading of exactly this type, or null. A remeasure is found only
        /// when asked for by its own type.
        /// </summary>
        public TsuikaiMeasurementEntity SearchMeasurement(TsuikaiMeasurementType measurementType) {
            return this.Measurements.LastOrDefault(x => x.MeasurementType == measurementType);
        }

        /// <summary>
        /// Maps either member of a normal/remeasure pair to both members, then prefers the last
        /// remeasure and falls back to the last normal reading. Example: asking for Measure_2r when
        /// both Measure_2r and Remeasure_2r exist returns the Remeasure_2r; with only a Measure_2r
        /// it returns that. Types outside the six pairs give null.
        /// </summary>
        internal TsuikaiMeasurementEntity SearchMeasurementInternal(TsuikaiMeasurementType measurementType) {
            TsuikaiMeasurementType 再測, 通常;
            switch (measurementType) {
                case TsuikaiMeasurementType.Measure_1r:
                case TsuikaiMeasurementType.Remeasure_1r:
                    通常 = TsuikaiMeasurementType.Measure_1r;
                    再測 = TsuikaiMeasurementType.Remeasure_1r;
                    break;
                case TsuikaiMeasurementType.Measure_1L:
                case TsuikaiMeasurementType.Remeasure_1L:
                    通常 = TsuikaiMeasurementType.Measure_1L;
                    再測 = TsuikaiMeasurementType.Remeasure_1L;
                    break;
                case TsuikaiMeasurementType.Measure_2L:
                case TsuikaiMeasurementType.Remeasure_2L:
                    通常 = TsuikaiMeasurementType.Measure_2L;
                    再測 = TsuikaiMeasurementType.Remeasure_2L;
                    break;
                case TsuikaiMeasurementType.Measure_2r:
                case TsuikaiMeasurementType.Remeasure_2r:
                    通常 = TsuikaiMeasurementType.Measure_2r;
                    再測 = TsuikaiMeasurementType.Remeasure_2r;
                    break;
                case TsuikaiMeasurementType.Measure_3r:
                case TsuikaiMeasurementType.Remeasure_3r:
                    通常 = TsuikaiMeasurementType.Measure_3r;
                    再測 = TsuikaiMeasurementType.Remeasure_3r;
                    break;
                case TsuikaiMeasurementType.Measure_3L:
                case TsuikaiMeasurementType.Remeasure_3L:
                    通常 = TsuikaiMeasurementType.Measure_3L;
                    再測 = TsuikaiMeasurementType.Remeasure_3L;
                    break;
                default:
                    return null;
            }

            if (this.Measurements.Any(x => x.MeasurementType == 再測)) {
                return this.Measurements.Last(x => x.MeasurementType == 再測);
            }
            return this.Measurements.LastOrDefault(x => x.MeasurementType == 通常);
        }

        /// <summary>
        /// 観測を追加します。
        /// </summary>
        /// <param name="measurements">観測値。</param>
        /// <param name="target">ターゲットの高さ。</param>
        /// <param name="offset">観測値のオフセット。0~3600[arcsec]</param>
        public void AddMeasurement(TsuikaiMeasurements measurements, TargetEntity target = null, double offset = double.NaN) {
            // The reading is inserted as its own entity referring to this point. Earlier readings
            // of the same type are kept, so lookups that take the last match see the new one. The
            // cache is appended only if it is already loaded, because a later first load reads the
            // row from the database anyway. UpdateCollection is told whether this call opened the
            // transaction.
            CheckCurrentSituation();

            var trans = false;
            try {
                trans = ProjectManager.ProjectDB.BeginTrans();

                var item = new TsuikaiMeasurementEntity(this, measurements.HorizontalAngle, measurements.VerticalAngle, measurements.SlopeDistanceRaw1, measurements.SlopeDistanceRaw2, measurements.MeasurementType, target) {
                    ManagedFlags = (int)measurements.Flags, Offset = offset
                };
                ProjectManager.ProjectDB.Insert(item);
                if (this._measurements != null) this._measurements.Add(item);
                this.TsuikaiInfo.UpdateCollection(trans);
                if (trans) ProjectManager.ProjectDB.Commit();
            } catch {
                if (trans) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 観測を除去します。
        /// </summary>
        public void RemoveMeasurement(TsuikaiMeasurementType measurementType) {
            // Deletes every reading of the given type. Deleting a leading reading (1r, 2L, 3r or
            // their remeasures) also deletes the follower of the same pair, whose estimate is
            // derived from that leader. Deleting a follower removes only itself, and removing a
            // normal type leaves its remeasure type in place.
            var trans = false;
            try {
                trans = ProjectManager.ProjectDB.BeginTrans();

                ProjectManager.ProjectDB.Delete(this.Measurements.Where(x => x.MeasurementType == measurementType));
                switch (measurementType) {
                    case TsuikaiMeasurementType.Measure_1r:
                        ProjectManager.ProjectDB.Delete(this.Measurements.Where(x => x.MeasurementType == TsuikaiMeasurementType.Measure_1L));
                        break;
                    case TsuikaiMeasurementType.Measure_2L:
                        ProjectManager.ProjectDB.Delete(this.Measurements.Where(x => x.MeasurementType == TsuikaiMeasurementType.Measure_2r));
                        break;
                    case TsuikaiMeasurementType.Measure_3r:
                        ProjectManager.ProjectDB.Delete(this.Measurements.Where(x => x.MeasurementType == TsuikaiMeasurementType.Measure_3L));
                        break;
                    case TsuikaiMeasurementType.Remeasure_1r:
                        ProjectManager.ProjectDB.Delete(this.Measurements.Where(x => x.MeasurementType == TsuikaiMeasurementType.Remeasure_1L));
                        break;
                    case TsuikaiMeasurementType.Remeasure_2L:
                        ProjectManager.ProjectDB.Delete(this.Measurements.Where(x => x.MeasurementType == TsuikaiMeasurementType.Remeasure_2r));
                        break;
                    case TsuikaiMeasurementType.Remeasure_3r:
                        ProjectManager.ProjectDB.Delete(this.Measurements.Where(x => x.MeasurementType == TsuikaiMeasurementType.Remeasure_3L));
                        break;
                }
                // The cache is rebuilt from the entries whose Document is still non-null. It
                // therefore relies on the deletes above leaving Document null on the removed
                // entities.
                if (this._measurements != null) this._measurements = this._measurements.Where(x => x.Document != null).ToList();
                this.TsuikaiInfo.UpdateCollection(trans);
                if (trans) ProjectManager.ProjectDB.Commit();
            } catch {
                if (trans) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }
        #endregion

        #region 観測値が允許範囲内に収まっているかを調べます

        /// <summary>
        /// Convenience overload that discards the residual.
        /// </summary>
        public TsuikaiRangeStatus InRange(TsuikaiMeasurements measurements) => this.InRange(measurements, out var dummy);
        /// <summary>
        /// Returns Unobserved for null input, and also when the survey has no AutoDetect settings,
        /// so no check runs then. Leading types go to InRange1r2L3r and follower types to
        /// InRange1L2r3L; any other type throws.
        /// </summary>
        public TsuikaiRangeStatus InRange(TsuikaiMeasurements measurements, out Angles residual) {
            // 残差初期化
            residual = new Angles(Angle.NaN, Angle.NaN);
            if (measurements == null) return TsuikaiRangeStatus.Unobserved;

            // $510の自動検出設定
            if (this.TsuikaiInfo.AutoDetect == null) return TsuikaiRangeStatus.Unobserved;
            var lim1 = this.TsuikaiInfo.AutoDetect.DetectLimitHorizontal;
            var lim2 = this.TsuikaiInfo.AutoDetect.DetectLimitVertical;
            // A NaN limit switches the check off for that axis.
            var threshold = new Angles(lim1, lim2);

            switch (measurements.MeasurementType) {
                case TsuikaiMeasurementType.Measure_1L:
                case TsuikaiMeasurementType.Measure_2r:
                case TsuikaiMeasurementType.Measure_3L:
                case TsuikaiMeasurementType.Remeasure_1L:
                case TsuikaiMeasurementType.Remeasure_2r:
                case TsuikaiMeasurementType.Remeasure_3L:
                    // 1r→1L, 2L→2r, 3r→3L
                    return this.InRange1L2r3L(measurements, threshold, ref residual);
                case TsuikaiMeasurementType.Measure_1r:
                case TsuikaiMeasurementType.Measure_2L:
                case TsuikaiMeasurementType.Measure_3r:
                case TsuikaiMeasurementType.Remeasure_1r:
                case TsuikaiMeasurementType.Remeasure_2L:
                case TsuikaiMeasurementType.Remeasure_3r:
                    // 1r←1L, 2L←2r, 3r←3L
                    return this.InRange1r2L3r(measurements, threshold, ref residual);
                default:
                    throw new InvalidOperationException();
            }
        }

        // 左は直前の観測の推定値から入力値の残差
        private TsuikaiRangeStatus InRange1L2r3L(TsuikaiMeasurements measurements, Angles threshold, ref Angles residual) {
            // Compares the input with the value from Estimate. When there is no estimate, for
            // example because the pair's leader has not been taken yet, the result is Unobserved.
            if (!this.Estimate(measurements.MeasurementType, out var est)) return TsuikaiRangeStatus.Unobserved;
            // 入力値がある場合は差分を取る
            if (measurements.HasHorizontalAngle) {
                // The difference is brought within one turn, and a difference of π or more is
                // folded to the other way round, so a wrap past zero reads as small. Example:
                // estimate 359° against input 1° gives 358°, which folds to 2°.
                var hd = (est.HorizontalAngle - measurements.HorizontalAngle).Positive();
                hd = (hd >= Math.PI) ? hd.Negative().Abs() : hd; // PI以上だったら反転
                // Only a difference strictly above the limit is recorded; a difference equal to
                // the limit passes.
                if (!Angle.IsNaN(threshold.HorizontalAngle) && hd > threshold.HorizontalAngle) {
                    residual = new Angles(hd, Angle.NaN);
                }
            }
            // 入力値がある場合は差分を取る
            if (measurements.HasVerticalAngle) {
                var vd = (est.VerticalAngle - measurements.VerticalAngle).Positive();
                vd = (vd >= Math.PI) ? vd.Negative().Abs() : vd; // PI以上だったら反転
                if (!Angle.IsNaN(threshold.VerticalAngle) && vd > threshold.VerticalAngle) {
                    // Keeps any horizontal residual already set, so both axes can be reported
                    // together.
                    residual = new Angles(residual.HorizontalAngle, vd);
                }
            }

            // Horizontal is reported first. When both axes exceed their limits, the status is
            // OutOfHorizontal even though residual holds both values.
            if (!Angle.IsNaN(residual.HorizontalAngle)) {
                return TsuikaiRangeStatus.OutOfHorizontal;
            }
            if (!Angle.IsNaN(residual.VerticalAngle)) {
                return TsuikaiRangeStatus.OutOfVertical;
            }
            return TsuikaiRangeStatus.Ok;
        }

        // 右は最後に観測したや後視から対応する観測値の残差
        private TsuikaiRangeStatus InRange1r2L3r(TsuikaiMeasurements measurements, Angles threshold, ref Angles residual) {
            // Backsight points follow their own rule. Any other point needs the backsight to hold
            // a normal 1r and a reading of the input's type before anything is checked.
            if (this.PointType == TsuikaiPointType.Backsight) return this.InRange1r2L3r_Backsight(measurements, threshold, ref residual);
            // 状態を確認
            var meas_backsight_1r = this.TsuikaiInfo.Backsight.SearchMeasurement(TsuikaiMeasurementType.Measure_1r);
            var meas_backsight = this.TsuikaiInfo.Backsight.SearchMeasurement(measurements.MeasurementType);
            if (meas_backsight_1r == null || meas_backsight == null) {
                return TsuikaiRangeStatus.Unobserved;
            }
            
            // 該当する観測が既にある場合
            var meas = this.SearchMeasurement(measurements.MeasurementType);
            if (meas != null) {
                // 入力値の差分を計算
                if (measurements.HasHorizontalAngle) {
                    var hd = (measurements.HorizontalAngle - meas.HorizontalAngle).Positive();
                    hd = (hd >= Math.PI) ? hd.Negative().Abs() : hd; // PI以上だったら反転
                    if (!Angle.IsNaN(threshold.HorizontalAngle) && hd > threshold.HorizontalAngle) {
                        residual = new Angles(hd, Angle.NaN);
                    }
                }

                // 入力値の差分を計算
                if (measurements.HasVerticalAngle) {
                    var vd = (measurements.VerticalAngle - meas.VerticalAngle).Positive();
                    vd = (vd >= Math.PI) ? vd.Negative().Abs() : vd; // PI以上だったら反転
                    if (!Angle.IsNaN(threshold.VerticalAngle) && vd > threshold.VerticalAngle) {
                        residual = new Angles(residual.HorizontalAngle, vd);
                    }
                }
                if (!Angle.IsNaN(residual.HorizontalAngle)) {
                    return TsuikaiRangeStatus.OutOfHorizontal;
                }
                if (!Angle.IsNaN(residual.VerticalAngle)) {
                    return TsuikaiRangeStatus.OutOfVertical;
                }
                return TsuikaiRangeStatus.Ok;
            }

            // 1行目の場合は終わり
            if (measurements.MeasurementType == TsuikaiMeasurementType.Measure_1r) {
                return TsuikaiRangeStatus.Ok;
            }
            if (!this.Estimate(measurements.MeasurementType, out var est)) {
                return TsuikaiRangeStatus.Unobserved;
            }

            // 入力値がある場合は差分を取る
            if (measurements.HasHorizontalAngle) {
                var hd = (est.HorizontalAngle - measurements.HorizontalAngle).Positive();
                hd = (hd >= Math.PI) ? hd.Negative().Abs() : hd; // PI以上だったら反転
                if (!Angle.IsNaN(threshold.HorizontalAngle) && hd > threshold.HorizontalAngle) {
                    residual = new Angles(hd, Angle.NaN);
                }
            }

            // 入力値がある場合は差分を取る
            if (measurements.HasVerticalAngle) {
                var vd = (est.VerticalAngle - measurements.VerticalAngle).Positive();
                vd = (vd >= Math.PI) ? vd.Negative().Abs() : vd; // PI以上だったら反転
                if (!Angle.IsNaN(threshold.VerticalAngle) && vd > threshold.VerticalAngle) {
                    residual = new Angles(residual.HorizontalAngle, vd);
                }
            }

            if (!Angle.IsNaN(residual.HorizontalAngle)) {
                return TsuikaiRangeStatus.OutOfHorizontal;
            }
            if (!Angle.IsNaN(residual.VerticalAngle)) {
                return TsuikaiRangeStatus.OutOfVertical;
            }
            return TsuikaiRangeStatus.Ok;
        }

        /// <summary>
        /// Compares the input with the survey backsight's last reading of the same type. When no
        /// such reading exists, the input is the first one and is returned as Unobserved without
        /// any check.
        /// </summary>
        private TsuikaiRangeStatus InRange1r2L3r_Backsight(TsuikaiMeasurements measurements, Angles threshold, ref Angles residual) {
            // 状態を確認
            var meas_backsight = this.TsuikaiInfo.Backsight.SearchMeasurement(measurements.MeasurementType);
            if (meas_backsight == null) {
                return TsuikaiRangeStatus.Unobserved;
            }

            // 入力値がある場合は差分を取る
            if (measurements.HasHorizontalAngle) {
                var hd = (measurements.HorizontalAngle - meas_backsight.HorizontalAngle).Positive();
                hd = (hd >= Math.PI) ? hd.Negative().Abs() : hd; // PI以上だったら反転
                if (!Angle.IsNaN(threshold.HorizontalAngle) && hd > threshold.HorizontalAngle) {
                    residual = new Angles(hd, Angle.NaN);
                }
            }

            // 入力値がある場合は差分を取る
            if (measurements.HasVerticalAngle) {
                var vd = (measurements.VerticalAngle - meas_backsight.VerticalAngle).Positive();
                vd = (vd >= Math.PI) ? vd.Negative().Abs() : vd; // PI以上だったら反転
                if (!Angle.IsNaN(threshold.VerticalAngle) && vd > threshold.VerticalAngle) {
                    residual = new Angles(residual.HorizontalAngle, vd);
                }
            }
            if (!Angle.IsNaN(residual.HorizontalAngle)) {
                return TsuikaiRangeStatus.OutOfHorizontal;
            }
            if (!Angle.IsNaN(residual.VerticalAngle)) {
                return TsuikaiRangeStatus.OutOfVertical;
            }
            return TsuikaiRangeStatus.Ok;
        }
        #endregion

        #region 観測値を推定します

        /// <summary>
        /// 次回の観測値を推定します。
        /// </summary>
        public bool Estimate(TsuikaiMeasurementType measurementType, out Angles estimated) {
            // estimated stays null whenever false is returned.
            estimated = null;
            // Remeasure types are mapped onto their normal counterparts by subtracting Measure_3L
            // + 1, which needs the remeasure members to follow Measure_3L in the same order. The
            // lookups below use only normal readings, so a remeasure is estimated from the
            // first-round values.
            if (measurementType > TsuikaiMeasurementType.Measure_3L) {
                measurementType -= (int)TsuikaiMeasurementType.Measure_3L + 1;
            }
            // Each follower needs its leader: 1r and 1L need a 1r, 2r needs a 2L, and 3L needs a
            // 3r. 2L and 3r are gated by the backsight check below instead.
            if (measurementType == TsuikaiMeasurementType.Measure_1r || measurementType == TsuikaiMeasurementType.Measure_1L) {
                if (!this.IsMeasured1r) return false;
            }
            if (measurementType == TsuikaiMeasurementType.Measure_2r && !this.IsMeasured2L) return false;
            if (measurementType == TsuikaiMeasurementType.Measure_3L && !this.IsMeasured3r) return false;

            // 1回目1r(右視0.0゜)、2回目の2L、3回目の3rは後視点からも推定するので、後視点を取得
            var mea1r = this.Measurements.LastOrDefault(x => x.MeasurementType == TsuikaiMeasurementType.Measure_1r);
            var mea2L = this.Measurements.LastOrDefault(x => x.MeasurementType == TsuikaiMeasurementType.Measure_2L);
            var mea3r = this.Measurements.LastOrDefault(x => x.MeasurementType == TsuikaiMeasurementType.Measure_3r);
            TsuikaiMeasurementEntity mea2r = null, mea3L = null;
            // Only 2L and 3r consult the backsight. When the backsight has no reading of that
            // type, there is nothing to shift by, so no estimate is given. mea2r is not checked
            // for null here. If the backsight has a 2L reading but no 1r reading, the back shift below fails
            // on a null.
            if (measurementType == TsuikaiMeasurementType.Measure_2L || measurementType == TsuikaiMeasurementType.Measure_3r) {
                // Despite their names, mea3L holds the backsight's reading of the requested type
                // and mea2r holds the backsight's 1r.
                mea3L = this.TsuikaiInfo.Backsight.Measurements.LastOrDefault(x => x.MeasurementType == measurementType);
                mea2r = this.TsuikaiInfo.Backsight.Measurements.LastOrDefault(x => x.MeasurementType == TsuikaiMeasurementType.Measure_1r);
                if (mea3L == null || mea1r == null) return false;
            }

            var ha = Angle.NaN;
            var va = Angle.NaN;
            switch (measurementType) {
                case TsuikaiMeasurementType.Measure_1r:
                    // The 1r and 1L cases read mea1r without a null check. The IsMeasured1r check above
                    // only guarantee that a 1r exists somewhere. IsMeasured1r tests for any 1r, so
                    // a point that has only a Remeasure_1r passes the check while mea1r stays
                    // null.
                    ha = mea1r.HorizontalAngle;
                    va = mea1r.VerticalAngle;
                    break;
                // Face change: the horizontal angle turns half a circle and the vertical is
                // mirrored about a full circle. Every L type mirrors the 1r vertical and every r
                // type keeps it. Example: a 1r of 30° and 85° gives 210° and 275°.
                case TsuikaiMeasurementType.Measure_1L:
                    ha = mea1r.HorizontalAngle + Math.PI;
                    va = Math.PI * 2 - mea1r.VerticalAngle;
                    break;
                // Adds the backsight's shift between its 1r and its reading of this type to this
                // point's 1r. Example: own 1r 30°, backsight 1r 0° and backsight 2L 190° give 30°
                // + 190° − 0° = 220°.
                case TsuikaiMeasurementType.Measure_2L:
                    ha = mea1r.HorizontalAngle + (mea3L.HorizontalAngle - mea2r.HorizontalAngle); // back shift
                    va = Math.PI * 2 - mea1r.VerticalAngle;
                    break;
                // The face change of the stored 2L, with the 1r vertical kept.
                case TsuikaiMeasurementType.Measure_2r:
                    ha = mea2L.HorizontalAngle + Math.PI;
                    va = mea1r.VerticalAngle;
                    break;
                // The same shift as for 2L, here using the backsight's 3r.
                case TsuikaiMeasurementType.Measure_3r:
                    ha = mea1r.HorizontalAngle + (mea3L.HorizontalAngle - mea2r.HorizontalAngle); // back shift
                    va = mea1r.VerticalAngle;
                    break;
                // The face change of the stored 3r.
                case TsuikaiMeasurementType.Measure_3L:
                    ha = mea3r.HorizontalAngle + Math.PI;
                    va = Math.PI * 2 - mea1r.VerticalAngle;
                    break;
            }

            // Sums can pass a full turn; for example, 220° + 180° = 400° comes back as 40°.
            estimated = new Angles(ha.Positive(), va.Positive()); // 360以上になるので調整
            return true;
        }
        #endregion

        /// <summary>
        /// Deletes the readings before the point itself. Reading Measurements here loads them from
        /// the database if they are not yet cached, so the stored readings are removed even for a
        /// freshly loaded point.
        /// </summary>
        internal override void Cleanup() {
            if (this.Measurements != null && this.Measurements.Any()) {
                ProjectManager.ProjectDB.Delete(this.Measurements);
            }
            ProjectManager.ProjectDB.Delete(this);
        }

        /// <summary>
        /// A backsight point needs every face. Any other point needs the face when it has no
        /// matching condition, or when the condition's HorizontalCount ranks above the given count.
        /// For example, NeedMeasure2L is true only when the count exceeds One.
        /// </summary>
        private bool CheckNeedMeasure(TsuikaiCount horizontalCount) {
            if (this.PointType == TsuikaiPointType.Backsight) return true;
            if (this.Condition == null || this.Condition.HorizontalCount > horizontalCount) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called before database access. Throws InvalidOperationException when the database is not
        /// initialized or no project is open.
        /// </summary>
        private static void CheckCurrentSituation() {
            if (!Database.IsInitialized) {
                throw new InvalidOperationException("データベースが初期化されていません。");
            }
            if (!ProjectManager.IsOpened) {
                throw new InvalidOperationException("プロジェクトが開かれていません。");
            }
        }
    }
}
