/*
 * Represents an instrument-height record tied to a point, keeping its own copy of the point's id,
 * number, name and coordinates so it can still resolve a position when the point record is gone.
 * Point lookups go through ProjectManager.ProjectDB: HasPoint and Point first try the stored
 * PointId, then fall back to No when it is positive or to the stored name when No is zero.
 * ToPoint3 prefers the live point's coordinates and fills NaN components from the stored copy, and
 * Compute derives an elevation from that result. Every database lookup here is preceded by
 * CheckCurrentSituation, and Mapping and Unmapping persist the stored fields.
 */
using System;
using LiteDB;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Station
{
    /// <summary>
    /// 器械高(点が失われた時点の高さを含む)を表します。
    /// </summary>
    public sealed partial class BenchmarkEntity : BaseEntity
    {
        #region FIELD

        private BenchmarkMeasurementEntity _measurement;

        #endregion

        #region PROPERTY

        /// <summary>
        /// No を取得します。
        /// </summary>
        public long No { get; private set; } = -1;

        /// <summary>
        /// 点名を取得します。
        /// </summary>
        public string Name
        {
            get
            {
                // Only a positive No is looked up; a benchmark built from bare coordinates keeps
                // No at -1 and returns ManagedName without touching the database, so it needs no
                // open project.
                if (No > 0)
                {
                    CheckCurrentSituation();
                    // Reads the Name of the point record whose No matches, so a renamed point is
                    // reported under its current name.
                    var document = ProjectManager.ProjectDB.FindOne<PointEntity>(x => x[nameof(No)].AsInt64 == No, Extensions.FindOrder.Created);
                    if (document != null) return document[nameof(Name)].AsString;
                }

                // Fallback when No is not positive or no record with that No exists: the name
                // copied from the point at construction or restored by Mapping.
                return ManagedName;
            }
        }

        /// <summary>
        /// 点名を管理用に取得、または設定します
        /// </summary>
        private string ManagedName { get; set; } = string.Empty;

        /// <summary>
        /// ID を取得、または設定します
        /// </summary>
        private string PointId { get; set; } = string.Empty;

        /// <summary>
        /// 点参照の紐づけが行われていれば true を返す
        /// </summary>
        public bool HasPointReference => !string.IsNullOrEmpty(PointId);

        /// <summary>
        /// 点が設定していれば true を返す。
        /// </summary>
        public bool HasPoint
        {
            get
            {
                // 点が設定されているかどうか
                CheckCurrentSituation();
                // A record with the stored PointId wins. Otherwise No decides: -1 (the
                // coordinate-only default) means no point, 0 matches by the stored name, and a
                // positive value matches by No; for example No = 5 is true whenever any point with
                // No 5 exists, even if its id differs.
                if (ProjectManager.ProjectDB.Any<PointEntity>(x => x["_id"].AsString == PointId))
                    return true;
                // NoとNameが対応しているかどうか
                if (No < 0) return false;
                else if (No <= 0) return ProjectManager.ProjectDB.Any<PointEntity>(x => x[nameof(Name)].AsString == ManagedName);
                else return ProjectManager.ProjectDB.Any<PointEntity>(x => x[nameof(No)].AsInt64 == No);
            }
        }

        /// <summary>
        /// 点を取得します。
        /// </summary>
        public PointEntity Point
        {
            get
            {
                CheckCurrentSituation();
                if (!HasPoint)
                    return null;
                // HasPoint may have been satisfied by the No or name rule instead of the id, in
                // which case this returns null and the fallback below runs.
                var document = ProjectManager.ProjectDB.FindById<PointEntity>(PointId);
                // 点に紐いているId用のレコードがない場合、点IDに紐づけられていない可能性がある
                // 一度、PointEntity側に問い合わせをしてみる
                if (document is null)
                {
                    // Noと名前、どちらを優先するか
                    if (No <= 0) document = ProjectManager.ProjectDB.FindLast<PointEntity>(x => x[nameof(Name)].AsString == ManagedName, Extensions.FindOrder.Created);
                    else document = ProjectManager.ProjectDB.FindLast<PointEntity>(x => x[nameof(No)].AsInt64 == No, Extensions.FindOrder.Created);
                }
                // A new PointEntity wraps the found document on each call, so every read of Point
                // queries the database again.
                if (!(document is null)) return new PointEntity { Document = document };

                // Reached when neither the id nor the fallback query finds a record, for example
                // if it was removed between HasPoint and these lookups.
                return null;
            }
        }

        /// <summary>
        /// X 座標
        /// </summary>
        public Distance X => Northing;

        /// <summary>
        /// Y 座標
        /// </summary>
        public Distance Y => Easting;

        /// <summary>
        /// Z 座標
        /// </summary>
        public Distance Z => Elevation;

        /// <summary>
        /// X 座標
        /// </summary>
        private Distance Northing { get; set; } = Distance.NaN;

        /// <summary>
        /// Y 座標
        /// </summary>
        private Distance Easting { get; set; } = Distance.NaN;

        /// <summary>
        /// Z 座標
        /// </summary>
        private Distance Elevation { get; set; } = Distance.NaN;

        /// <summary>
        /// 高さ
        /// </summary>
        public Distance Height => ManagedHeight;

        /// <summary>
        /// 高さ
        /// </summary>
        private Distance ManagedHeight { get; set; } = Distance.NaN;

        /// <summary>
        /// 測定値から求められた高さ
        /// </summary>
        public Distance MeasuredHeight => ManagedMeasuredHeight;

        /// <summary>
        /// 測定値から求められた高さ
        /// </summary>
        private Distance ManagedMeasuredHeight { get; set; } = Distance.NaN;

        /// <summary>
        /// 高さの種類
        /// </summary>
        private int ManagedHeightType { get; set; }

        /// <summary>
        /// 高さの種類
        /// </summary>
        public HeightType HeightType => (HeightType)ManagedHeightType;

        #endregion

        #region CONSTRUCTOR

        internal BenchmarkEntity()
        {
        }

        /// <summary>
        /// Point エンティティを使用する
        /// </summary>
        public BenchmarkEntity(PointEntity point, Distance height) : this(point, height, height, HeightType.TrueHeight)
        {
        }

        /// <summary>
        /// Point エンティティを使用する
        /// </summary>
        public BenchmarkEntity(PointEntity point, Distance height, Distance measuredHeight, HeightType heightType)
        {
            if (point is null) throw new ArgumentNullException(nameof(point));

            // PointId, No and name are copied so the point can be found again by id, by number or
            // by name, and so Name still has a value if the record is later deleted.
            PointId = point.Id;
            No = point.No;
            ManagedName = point.Name;
            Setup(point.ToPoint3(), height, measuredHeight, heightType);
        }

        /// <summary>
        /// 座標を使用する
        /// </summary>
        public BenchmarkEntity(Point3 point, Distance height) : this(point, height, height, HeightType.TrueHeight)
        {
        }

        /// <summary>
        /// 座標を使用する
        /// </summary>
        public BenchmarkEntity(Point3 point, Distance height, Distance measuredHeight, HeightType heightType)
        {
            Setup(point, height, measuredHeight, heightType);
        }

        /// <summary>
        /// Stores a snapshot of the coordinates that ToPoint3 falls back to when no point resolves
        /// or a point coordinate is NaN; the height type is kept as its int value for persistence.
        /// </summary>
        private void Setup(Point3 point, Distance height, Distance measuredHeight, HeightType heightType)
        {
            Northing = point.X;
            Easting = point.Y;
            Elevation = point.Z;
            ManagedHeight = height;
            ManagedMeasuredHeight = measuredHeight;
            ManagedHeightType = (int)heightType;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 標高を返す
        /// </summary>
        public Distance Compute(Computation.Data.IMeasurements measurements, TargetEntity target = null)
        {
            // Without a target, TargetManager.Default supplies the target height.
            if (target is null) target = TargetManager.Default;
            // Elevation = benchmark Z + target height - vertical distance - instrument height; for
            // example Z 10.000, target 1.500, vertical distance 2.000 and height 1.200 give 8.300.
            // A null measurements throws when VerticalDistance is read.
            return ToPoint3().Z + target.Height - measurements.VerticalDistance - Height;
        }

        /// <summary>
        /// 標高を返す
        /// </summary>
        internal Distance Compute() => ToPoint3().Z + Measurement.Target.Height - Measurement.VerticalDistance - Height;

        /// <summary>
        /// 座標を返す
        /// </summary>
        public Point3 ToPoint3()
        {
            // Without a resolvable point the stored snapshot is returned; HasPoint and Point each
            // query the database, so this method needs an initialised database and an open
            // project.
            if (!HasPoint) return new Point3(X, Y, Z);
            var point3 = Point.ToPoint3();
            // Each NaN component of the live point is replaced independently; a point with X and Y
            // but a NaN Z yields its own X and Y with the stored Elevation.
            point3.X = Distance.IsNaN(point3.X) ? X : point3.X;
            point3.Y = Distance.IsNaN(point3.Y) ? Y : point3.Y;
            point3.Z = Distance.IsNaN(point3.Z) ? Z : point3.Z;
            return point3;
        }

        #endregion

        #region BaseEntity 実装

        /// <summary>
        /// JSON マッピングを行います。
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // Keys are the property names via nameof, so renaming any of these properties changes
            // the stored key and existing documents would no longer map; Mapping and Unmapping
            // must use the same keys.
            PointId = collection.GetString(nameof(PointId));
            No = collection.GetLong(nameof(No));
            ManagedName = collection.GetString(nameof(ManagedName));
            Northing = collection.GetDistance(nameof(Northing));
            Easting = collection.GetDistance(nameof(Easting));
            Elevation = collection.GetDistance(nameof(Elevation));
            ManagedHeight = collection.GetDistance(nameof(ManagedHeight));
            ManagedMeasuredHeight = collection.GetDistance(nameof(ManagedMeasuredHeight));
            ManagedHeightType = collection.GetInt(nameof(ManagedHeightType));
        }

        /// <summary>
        /// Writes the same nine keys Mapping reads, with HeightType stored as its int value.
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetString(nameof(PointId), PointId);
            collection.SetLong(nameof(No), No);
            collection.SetString(nameof(ManagedName), ManagedName);
            collection.SetDistance(nameof(Northing), Northing);
            collection.SetDistance(nameof(Easting), Easting);
            collection.SetDistance(nameof(Elevation), Elevation);
            collection.SetDistance(nameof(ManagedHeight), ManagedHeight);
            collection.SetDistance(nameof(ManagedMeasuredHeight), ManagedMeasuredHeight);
            collection.SetInt(nameof(ManagedHeightType), ManagedHeightType);
            return collection;
        }

        #endregion

        #region STATIC METHOD

        /// <summary>
        /// 必要な状態かどうかをチェックする
        /// </summary>
        private static void CheckCurrentSituation()
        {
            // Throws InvalidOperationException when the database is not initialised or no project
            // is open, before any ProjectDB access is attempted.
            if (!Database.IsInitialized) throw new InvalidOperationException("データベースが初期化されていません。");
            if (!ProjectManager.IsOpened) throw new InvalidOperationException("プロジェクトが開かれていません。");
        }

        #endregion
    }
}
