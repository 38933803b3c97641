/*
 * Keeps one stakeout target point in the project's LiteDB database. The point is either a copy of
 * a PointEntity's coordinates with a link to that point by Id, number and name, a bare Point3, or
 * a position computed from the latest station. Reads resolve the linked point again on each
 * access. Compute turns field measurements into residual directions and remaining values against
 * the station. It keeps the measurements and target so that Complete can later record them as a
 * StakeoutMeasurementEntity in one transaction and mark the point completed. Mapping and Unmapping
 * move the persisted fields to and from the stored document by property name.
 */
using LiteDB;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Computation.Survey.Stakeout;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.DataStore.Computation;
using GARTEBEX.DataStore.Entity.Station;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARTEBEX.DataStore.Entity.Survey.Stakeout
{

    /// <summary>
    /// Private properties still persist, because Mapping and Unmapping read and write them under
    /// their nameof keys.
    /// </summary>
    public sealed class StakeoutPointEntity : BaseEntity
    {

        /// <summary>
        /// Gets or Sets 紐付けデータコレクションIdです。
        /// </summary>
        [Indexes]
        internal string CollectionId { get; set; } = string.Empty;

        /// <summary>
        /// Gets or Sets 計画Idです。
        /// </summary>
        [Indexes]
        internal string PlanId { get; set; } = string.Empty;

        /// <summary>
        /// Gets or Sets 紐付けた点情報のIdです。
        /// </summary>
        private string PointId { get; set; } = string.Empty;

        /// <summary>
        /// Gets or Sets 紐付けた点情報の点番号です。
        /// <para>[Default: -1]</para>
        /// </summary>
        public long No { get; private set; } = -1L;

        /// <summary>
        /// Gets or Sets 管理名称です。
        /// </summary>
        private string ManagedName { get; set; } = string.Empty;

        /// <summary>
        /// Gets or Sets 管理N軸座標です。
        /// <para><see cref="Distance.NaN"/></para>
        /// </summary>
        private Distance Northing { get; set; } = Distance.NaN;

        /// <summary>
        /// Gets or Sets 管理E軸座標です。
        /// <para>[<see cref="Distance.NaN"/>]</para>
        /// </summary>
        private Distance Easting { get; set; } = Distance.NaN;

        /// <summary>
        /// Gets or Sets 管理Z軸座標です。
        /// <para>[<see cref="Distance.NaN"/>]</para>
        /// </summary>
        private Distance Elevation { get; set; } = Distance.NaN;

        /// <summary>
        /// Soft-delete flag kept in the document by Mapping and Unmapping; Measurements applies the
        /// same idea to measurement entities by filtering on their own Deleted flag.
        /// </summary>
        internal bool Deleted { get; set; } = false;

        /// <summary>
        /// Gets or Sets 設置作業完了を示す値です。
        /// <para>
        /// このプロパティはReadOnlyです。
        /// </para>
        /// </summary>
        public bool IsCompleted { get; private set; } = false;

        /// <summary>
        /// Gets or Sets 計画断面順序番号です。
        /// <para>
        /// この計画断面順序による昇順がデータの並び順となります。
        /// </para>
        /// </summary>
        [Indexes]
        public int Sequence { get; internal set; }

        /// <summary>
        /// Gets 点名です。
        /// <para>
        /// このプロパティはReadOnlyです。
        /// </para>
        /// </summary>
        public string Name
        {
            // A positive number resolves the name from the first PointEntity with that number. The
            // default -1, zero, or no match falls back to ManagedName; for example No = -1 returns
            // ManagedName without querying.
            get
            {
                if (No > 0L)
                {
                    CheckCurrentSituation();
                    // The lookup runs on every read, so a renamed linked point shows its new name
                    // while ManagedName keeps the name copied at construction.
                    BsonDocument document = ProjectManager.ProjectDB.FindOne<PointEntity>(x => x["No"].AsInt64.Equals(No), Extensions.FindOrder.Created);
                    if (document != null)
                    {
                        return document["Name"].AsString;
                    }
                }
                return ManagedName;
            }
        }

        /// <summary>
        /// Gets 紐付けられた点情報の参照値が存在するかどうかを示す値です。
        /// <para>
        /// このプロパティはReadOnlyです。
        /// </para>
        /// </summary>
        public bool HasPointReference => !string.IsNullOrEmpty(PointId);

        /// <summary>
        /// Gets 紐付けられた点情報が存在するかどうかを示す値です。
        /// <para>
        /// このプロパティはReadOnlyです。
        /// </para>
        /// </summary>
        public bool HasPoint
        {
            get
            {
                // The lookup goes in order: the stored PointId first, then by number when No is
                // positive, then by name when No is exactly zero; a negative No stops after the Id
                // check.
                CheckCurrentSituation();

                if (ProjectManager.ProjectDB.Any<PointEntity>(x => x["_id"].AsString.Equals(PointId)))
                {
                    return true;
                }

                if (No < 0L)
                {
                    return false;
                }
                else if (No > 0L)
                {
                    return ProjectManager.ProjectDB.Any<PointEntity>(x => x["No"].AsInt64.Equals(No));
                }
                else
                {
                    return ProjectManager.ProjectDB.Any<PointEntity>(x => x["Name"].AsString.Equals(ManagedName));
                }
            }
        }

        /// <summary>
        /// Gets 紐付けられた点情報を示す<see cref="PointEntity"/>オブジェクトを取得します。
        /// <para>
        /// このプロパティはReadOnlyです。
        /// </para>
        /// </summary>
        public PointEntity Point
        {
            get
            {
                CheckCurrentSituation();

                // The Id lookup comes first; if it finds nothing, a non-positive No falls back to
                // the last-created point with ManagedName, otherwise to the last-created point
                // with that number.
                BsonDocument document = ProjectManager.ProjectDB.FindById<PointEntity>(PointId);
                if (document == null)
                {
                    if (No <= 0L)
                    {
                        document = ProjectManager.ProjectDB.FindLast<PointEntity>(x => x["Name"].AsString.Equals(ManagedName), Extensions.FindOrder.Created);
                    }
                    else
                    {
                        document = ProjectManager.ProjectDB.FindLast<PointEntity>(x => x["No"].AsInt64.Equals(No), Extensions.FindOrder.Created);
                    }
                }

                if (document != null)
                {
                    // A new PointEntity is built around the found document on every read, so each
                    // access returns a separate object.
                    return new PointEntity() { Document = document };
                }
                return null;
            }
        }

        /// <summary>
        /// Gets 現在の観測履歴情報の配列を取得します。
        /// <para>
        /// このプロパティはReadOnlyです。
        /// </para>
        /// </summary>
        public IEnumerable<StakeoutMeasurementEntity> Measurements
        {
            get
            {
                CheckCurrentSituation();

                // Entities built through Initialize start with an empty list and skip this query;
                // entities created by the parameterless constructor load their measurements on the
                // first read and keep them for the instance's lifetime.
                if (_measurements == null)
                {
                    _measurements = ProjectManager.ProjectDB.Find<StakeoutMeasurementEntity>(x => x["ReferenceId"].AsString.Equals(Id), Extensions.FindOrder.Created).ToObject<StakeoutMeasurementEntity>().ToList();
                }

                // A new filtered list is returned on each read, so callers cannot add to or remove
                // from the cache; soft-deleted measurements stay cached but are hidden.
                return _measurements.Where(x => !x.Deleted).ToList();
            }
        }

        /// <summary>
        /// Measurements and target remembered by Compute(IMeasurements, TargetEntity) so a later
        /// Complete() call without arguments records them; Complete clears both after inserting.
        /// </summary>
        private IMeasurements _tmpMeasurements = null;
        private TargetEntity _tmpTarget = null;
        private IList<StakeoutMeasurementEntity> _measurements = null;

        /// <summary>
        /// Skips Initialize, leaving _measurements null so Measurements loads from the database on
        /// first read.
        /// </summary>
        internal StakeoutPointEntity() : base() { }

        /// <summary>
        /// Gets 管理N軸座標です。
        /// <para>
        /// このプロパティはReadOnlyです。
        /// </para>
        /// </summary>
        public Distance X => Northing;

        /// <summary>
        /// Gets 管理E軸座標です。
        /// <para>
        /// このプロパティはReadOnlyです。
        /// </para>
        /// </summary>
        public Distance Y => Easting;

        /// <summary>
        /// Gets 管理Z軸座標です。
        /// <para>
        /// このプロパティはReadOnlyです。
        /// </para>
        /// </summary>
        public Distance Z => Elevation;

        /// <summary>
        /// 点情報オブジェクトを指定して、新しい<see cref="StakeoutPointEntity"/>クラスの新しいインスタンスを初期化します。
        /// 点情報の名称と座標値を取得して、内部プロパティに代入します。
        /// </summary>
        /// <param name="point">点情報を示す<see cref="PointEntity"/>オブジェクト。</param>
        /// <exception cref="ArgumentNullException">point</exception>
        public StakeoutPointEntity(PointEntity point) : base()
        {
            // Initialize runs before the link fields are set and throws InvalidOperationException
            // when no database or project is open. The coordinates are a snapshot of the point at
            // this moment; UpdatePointInfo refreshes them later.
            if(point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }
            Initialize(point.ToPoint3());
            PointId = point.Id;
            No = point.No;
            ManagedName = point.Name;
        }

        /// <summary>
        /// 管理座標点情報を指定して、新しい<see cref="StakeoutPointEntity"/>クラスの新しいインスタンスを初期化します。
        /// 管理座標点情報をもとにプロパティを初期化します。
        /// </summary>
        /// <param name="point">管理座標点情報を示す<see cref="Point3"/>オブジェクト。</param>
        public StakeoutPointEntity(Point3 point) : base()
        {
            // No link is set, so No stays -1 and Name returns the empty ManagedName.
            Initialize(point);
        }

        /// <summary>
        /// 水平角および水平距離を指定して、新しい<see cref="StakeoutPointEntity"/>クラスの新しいインスタンスを初期化します。
        /// 基準点情報および水平角、水平距離をもとに管理座標値を取得し、内部プロパティを初期化します。
        /// </summary>
        /// <param name="ha">水平角を示す<see cref="Angle"/>オブジェクト。</param>
        /// <param name="hd">水平距離を示す<see cref="Distance"/>オブジェクト。</param>
        public StakeoutPointEntity(Angle ha, Distance hd) : this(ha, (Angle)(Math.PI / 2), hd) { }

        /// <summary>
        /// 水平角および天頂角、斜距離を指定して、新しい<see cref="StakeoutPointEntity"/>クラスの新しいインスタンスを初期化します。
        /// 基準点情報および水平角、天頂角、斜距離をもとに管理座標値を取得し、内部プロパティを初期化します。
        /// </summary>
        /// <param name="ha">水平角を示す<see cref="Angle"/>オブジェクト。</param>
        /// <param name="va">天頂角を示す<see cref="Angle"/>オブジェクト。</param>
        /// <param name="sd">斜距離を示す<see cref="Distance"/>オブジェクト。</param>
        public StakeoutPointEntity(Angle ha, Angle va, Distance sd) : base()
        {
            // Without a latest station the polar position is taken from the origin. The
            // two-argument constructor passes a zenith angle of π/2, meaning a level sight, so
            // there hd acts as the slope distance.
            Point3 pos = new Point3(0d, 0d, 0d);
            if (StationEntity.Latest != null)
            {
                pos = StationEntity.Latest.ToPoint3();
            }
            Point3 point = pos.CalcPosition(ha, va, sd);
            Initialize(point);
        }

        /// <summary>
        /// The guard comes first, so construction fails before any coordinate is assigned when the
        /// database or project is unavailable.
        /// </summary>
        private void Initialize(Point3 point)
        {
            CheckCurrentSituation();
            Northing = point.X;
            Easting = point.Y;
            Elevation = point.Z;
            _measurements = new List<StakeoutMeasurementEntity>();
        }

        /// <summary>
        /// <see cref="Point3"/>クラスのオブジェクトに変換します。
        /// </summary>
        /// <returns>変換した<see cref="Point3"/>クラスの新しいインスタンス。</returns>
        public Point3 ToPoint3()
        {
            // Linked point coordinates win axis by axis; any NaN axis falls back to the managed
            // value. For example, a linked point with elevation NaN yields its own X and Y with
            // this entity's Elevation.
            if (HasPoint)
            {
                Point3 acutal = Point.ToPoint3();
                acutal.X = Distance.IsNaN(acutal.X) ? X : acutal.X;
                acutal.Y = Distance.IsNaN(acutal.Y) ? Y : acutal.Y;
                acutal.Z = Distance.IsNaN(acutal.Z) ? Z : acutal.Z;
                return acutal;
            }
            return new Point3(X, Y, Z);
        }

        /// <summary>
        /// 現在地と目標点のギャップを算出します。
        /// </summary>
        /// <param name="angles">測定角度。</param>
        /// <returns>測設の残差情報。</returns>
        public StakeoutResidual Compute(Computation.Data.Angles angles)
        {
            // Only angle residuals are produced here; all distance, width and depth results are
            // Unknown or NaN. StationEntity.Latest must be set. The target height comes from the
            // target remembered by the last Compute(IMeasurements) call, or from the default
            // target.
            Angle ha = angles.HorizontalAngle;
            Angle va = angles.VerticalAngle;
            Point3 refPoint = ToPoint3();
            Point3 basePoint = StationEntity.Latest.ToPoint3();
            Direction dha = refPoint.CalcDirectionHorizontalAngle(basePoint, ha, out Angle ra);
            Direction dva = refPoint.CalcDirectionVerticalAngle(basePoint, StationEntity.Latest.Height, (_tmpTarget ?? TargetManager.Default).Height, va, out Angle rva);
            return
                new StakeoutResidual() {
                    DirectionHorizontalAngle = dha,
                    DirectionVerticalAngle = dva,
                    DirectionHorizontalDistance = Direction.Unknown,
                    DirectionVerticalDistance = Direction.Unknown,
                    DirectionWidth = Direction.Unknown,
                    DirectionDepth = Direction.Unknown,
                    RemainHorizontalAngle = ra,
                    RemainVerticalAngle = rva,
                    RemainHorizontalDistance = Distance.NaN,
                    RemainVerticalDistance = Distance.NaN,
                    RemainWidth = Distance.NaN,
                    RemainDepth = Distance.NaN
                };
        }

        /// <summary>
        /// 測定データと現在地と目標点のギャップを算出します。
        /// </summary>
        /// <param name="measurements">測定データ。</param>
        /// <param name="target">ターゲット。</param>
        /// <returns>測設の残差情報。</returns>
        public StakeoutResidual Compute(IMeasurements measurements, TargetEntity target = null)
        {
            // The target is stored for Complete and its prism constant is applied to a concrete
            // Measurements before the distances below are read from it.
            _tmpTarget = target ?? TargetManager.Default;
            if (_tmpTarget != null && measurements is Measurements m)
            {
                m.SetPrismConstant(_tmpTarget.Constant);
            }
            // Kept so a following Complete() with no arguments records exactly these measurements.
            _tmpMeasurements = measurements;
            Angle ha = _tmpMeasurements.HorizontalAngle;
            Angle va = _tmpMeasurements.VerticalAngle;
            Distance hd = _tmpMeasurements.HorizontalDistance;
            Distance vd = _tmpMeasurements.VerticalDistance;
            Point3 refPoint = ToPoint3();
            Point3 basePoint = StationEntity.Latest.ToPoint3();
            // Each CalcDirection call compares the target point with the station using the
            // measured value and returns the remaining amount through its out parameter.
            Direction dha = refPoint.CalcDirectionHorizontalAngle(basePoint, ha, out Angle ra);
            Direction dva = refPoint.CalcDirectionVerticalAngle(basePoint, StationEntity.Latest.Height, _tmpTarget.Height, va, out Angle rva);
            Direction dhd = refPoint.CalcDirectionHorizontalDistance(basePoint, hd, out Distance rhd);
            Direction dvd = refPoint.CalcDirectionVerticalDistance(basePoint, StationEntity.Latest.Height, _tmpTarget.Height, vd, out Distance rvd);
            Direction dw = refPoint.CalcDirectionWidth(basePoint, ha, out Distance rw);
            Direction dd = refPoint.CalcDirectionDepth(basePoint, ha, hd, out Distance rd);
            return
                new StakeoutResidual()
                {
                    DirectionHorizontalAngle = dha,
                    DirectionVerticalAngle = dva,
                    DirectionHorizontalDistance = dhd,
                    DirectionVerticalDistance = dvd,
                    DirectionWidth = dw,
                    DirectionDepth = dd,
                    RemainHorizontalAngle = ra,
                    RemainVerticalAngle = rva,
                    RemainHorizontalDistance = rhd,
                    RemainVerticalDistance = rvd,
                    RemainWidth = rw,
                    RemainDepth = rd
                };
        }

        /// <summary>
        /// 点の設置作業を完了して履歴に記録します。
        /// </summary>
        /// <param name="measurements">測定データ。</param>
        /// <param name="target">ターゲット。</param>
        public void Complete(IMeasurements measurements = null, TargetEntity target = null)
        {
            // trans is true only when this call began the transaction, so only that call commits
            // or rolls back and an outer caller's transaction is left alone.
            bool trans = false;
            try
            {
                trans = ProjectManager.ProjectDB.BeginTrans();

                // Arguments replace the values remembered by Compute; null arguments keep them.
                if (measurements != null)
                {
                    _tmpMeasurements = measurements;
                }
                if (target != null)
                {
                    _tmpTarget = target;
                }
                // With no target passed and none remembered from Compute, the default target is
                // used.
                if (_tmpTarget == null)
                {
                    _tmpTarget = TargetManager.Default;
                }

                // Without any measurements the point is still marked completed, but no history
                // entry is written.
                if (_tmpMeasurements != null)
                {
                    if (_tmpMeasurements is Measurements m)
                    {
                        m.SetPrismConstant(_tmpTarget.Constant);
                    }
                    StakeoutMeasurementEntity entity = new StakeoutMeasurementEntity(this, _tmpMeasurements, _tmpTarget);
                    ProjectManager.ProjectDB.Insert(entity);
                    // _measurements is null when the entity was loaded but Measurements was never
                    // read; the next read then loads the new entry from the database.
                    _measurements?.Add(entity);

                    // Clearing prevents a second Complete call from inserting the same
                    // measurements again.
                    _tmpMeasurements = null;
                    _tmpTarget = null;
                }

                IsCompleted = true;
                // Completion and the modification tick are saved before the parent collection is
                // touched, all inside the same transaction.
                ModifiedUtc = DateTime.UtcNow.Ticks;
                ProjectManager.ProjectDB.Update(this);

                // The owning collection's ModifiedUtc is bumped so it reflects this change; a
                // missing collection is skipped silently.
                BsonDocument stakeoutEntityCollection = ProjectManager.ProjectDB.FindById<StakeoutEntityCollection>(CollectionId);
                if (stakeoutEntityCollection != null)
                {
                    stakeoutEntityCollection["ModifiedUtc"] = DateTime.UtcNow.Ticks;
                    ProjectManager.ProjectDB.Update(nameof(StakeoutEntityCollection), stakeoutEntityCollection);
                }

                if (trans)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch
            {
                // Any failure undoes the inserts and updates made so far, then the original
                // exception is rethrown.
                if (trans)
                {
                    ProjectManager.ProjectDB.Rollback();
                }
                throw;
            }
        }

        /// <summary>
        /// 紐付けられた点情報で管理情報を更新します。
        /// </summary>
        public void UpdatePointInfo()
        {
            // Without a resolvable point the link and managed coordinates are cleared to NaN; this
            // branch changes only the in-memory values and writes nothing to the database.
            if(!HasPoint)
            {
                PointId = string.Empty;
                Northing = Distance.NaN;
                Easting = Distance.NaN;
                Elevation = Distance.NaN;
                return;
            }

            // Point resolves through the same Id, number or name chain as HasPoint. Only the
            // coordinates are copied; No and ManagedName are left unchanged.
            PointEntity point = Point;
            Northing = point.Northing;
            Easting = point.Easting;
            Elevation = point.Elevation;

            // The update is written only when the entity has a backing Document; the guard runs
            // just before that write.
            if (Document != null)
            {
                CheckCurrentSituation();
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        /// Keys must match those written by Unmapping; a new persisted property needs an entry in
        /// both methods.
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            CollectionId = collection.GetString(nameof(CollectionId));
            PlanId = collection.GetString(nameof(PlanId));
            PointId = collection.GetString(nameof(PointId));
            No = collection.GetLong(nameof(No));
            ManagedName = collection.GetString(nameof(ManagedName));
            Northing = collection.GetDistance(nameof(Northing));
            Easting = collection.GetDistance(nameof(Easting));
            Elevation = collection.GetDistance(nameof(Elevation));
            Deleted = collection.GetBoolean(nameof(Deleted));
            IsCompleted = collection.GetBoolean(nameof(IsCompleted));
            Sequence = collection.GetInt(nameof(Sequence));
        }

        /// <summary>
        /// Produces the document values the database stores; the Indexes attributes on
        /// CollectionId, PlanId and Sequence mark the fields used for lookups.
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            DocumentValueCollection collection = new DocumentValueCollection();
            collection.SetString(nameof(CollectionId), CollectionId);
            collection.SetString(nameof(PlanId), PlanId);
            collection.SetString(nameof(PointId), PointId);
            collection.SetLong(nameof(No), No);
            collection.SetString(nameof(ManagedName), ManagedName);
            collection.SetDistance(nameof(Northing), Northing);
            collection.SetDistance(nameof(Easting), Easting);
            collection.SetDistance(nameof(Elevation), Elevation);
            collection.SetBoolean(nameof(Deleted), Deleted);
            collection.SetBoolean(nameof(IsCompleted), IsCompleted);
            collection.SetInt(nameof(Sequence), Sequence);
            return collection;
        }

        /// <summary>
        /// Each visible measurement is cleaned up before this entity is deleted. Soft-deleted
        /// measurements are filtered out by Measurements and are not visited here.
        /// </summary>
        internal override void Cleanup()
        {
            if (Measurements != null && Measurements.Any())
            {
                Measurements.ForEach(x => x.Cleanup());
            }
            // Drops the cache so nothing refers to measurements that were just cleaned up.
            _measurements = null;
            ProjectManager.ProjectDB.Delete(this);
        }

        /// <summary>
        /// Guard run before database access; it throws InvalidOperationException when the database
        /// is not initialized or when no project is open, in that order.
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
