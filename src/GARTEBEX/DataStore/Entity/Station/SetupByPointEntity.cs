using System;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Station
{
    /// <summary>
    /// 既知点を後視して設置した器械の後視点を表します。
    /// </summary>
    public sealed class SetupByPointEntity : BaseEntity, ISetupInfoEntity
    {
        /// <summary>
        /// A positive No names the backsight by the point with that number; otherwise the name
        /// copied at construction is used.
        /// </summary>
        public long No { get; private set; } = -1;

        public string Name
        {
            get
            {
                if (No > 0 && Database.IsInitialized && ProjectManager.IsOpened)
                {
                    var document = ProjectManager.ProjectDB.FindOne<PointEntity>(x => x["No"].AsInt64 == No);
                    if (document != null) return document["Name"].AsString;
                }
                return ManagedName;
            }
        }

        public Distance X => Northing;

        public Distance Y => Easting;

        public Distance Z => Elevation;

        private string PointId { get; set; } = string.Empty;
        private string ManagedName { get; set; } = string.Empty;
        private Distance Northing { get; set; } = Distance.NaN;
        private Distance Easting { get; set; } = Distance.NaN;
        private Distance Elevation { get; set; } = Distance.NaN;

        internal SetupByPointEntity() { }

        /// <summary>
        /// 後視点から新しいインスタンスを初期化します。
        /// </summary>
        public SetupByPointEntity(PointEntity backsight)
        {
            if (backsight == null) throw new ArgumentNullException(nameof(backsight));
            PointId = backsight.Id;
            No = backsight.No;
            ManagedName = backsight.Name;
            Northing = backsight.X;
            Easting = backsight.Y;
            Elevation = backsight.Z;
        }

        /// <summary>
        /// 後視点の座標から新しいインスタンスを初期化します。
        /// </summary>
        public SetupByPointEntity(Point3 backsight)
        {
            Northing = backsight.X;
            Easting = backsight.Y;
            Elevation = backsight.Z;
        }

        public Point3 ToPoint3() => new Point3(X, Y, Z);

        public Point2 ToPoint2() => new Point2(X, Y);

        protected override void Mapping(DocumentValueCollection collection)
        {
            PointId = collection.GetString(nameof(PointId)) ?? string.Empty;
            No = collection.GetLong(nameof(No));
            ManagedName = collection.GetString(nameof(ManagedName)) ?? string.Empty;
            Northing = collection.GetDistance(nameof(Northing));
            Easting = collection.GetDistance(nameof(Easting));
            Elevation = collection.GetDistance(nameof(Elevation));
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetString(nameof(PointId), PointId);
            collection.SetLong(nameof(No), No);
            collection.SetString(nameof(ManagedName), ManagedName);
            collection.SetDistance(nameof(Northing), Northing);
            collection.SetDistance(nameof(Easting), Easting);
            collection.SetDistance(nameof(Elevation), Elevation);
            return collection;
        }
    }
}
