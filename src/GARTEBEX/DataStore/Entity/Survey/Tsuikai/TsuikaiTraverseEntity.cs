using System;
using GARTEBEX.DataStore.Entity.Point;

namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai
{
    /// <summary>
    /// 追加区間のトラバース条件（出発点、後視点、到着点、到着点の方向点）を表します。
    /// </summary>
    public sealed class TsuikaiTraverseEntity : BaseEntity
    {
        private string StartPointId { get; set; } = string.Empty;
        private string BacksightPointId { get; set; } = string.Empty;
        private string EndPointId { get; set; } = string.Empty;
        private string MountPointId { get; set; } = string.Empty;

        /// <summary>
        /// The latitude in degrees written in the route header.
        /// </summary>
        public int Degree { get; private set; }

        public PointEntity StartPoint => GetPoint(StartPointId);
        public PointEntity BacksightPoint => GetPoint(BacksightPointId);
        public PointEntity EndPoint => GetPoint(EndPointId);
        public PointEntity MountPoint => GetPoint(MountPointId);

        public bool HasStartPoint => StartPoint != null;
        public bool HasBacksightPoint => BacksightPoint != null;
        public bool HasEndPoint => EndPoint != null;
        public bool HasMountPoint => MountPoint != null;

        internal TsuikaiTraverseEntity() { }

        /// <summary>
        /// The points are project points; <paramref name="mountPoint"/> may be null.
        /// </summary>
        public TsuikaiTraverseEntity(PointEntity startPoint, PointEntity backsightPoint, PointEntity endPoint, PointEntity mountPoint = null, int degree = 0)
        {
            StartPointId = startPoint?.Id ?? string.Empty;
            BacksightPointId = backsightPoint?.Id ?? string.Empty;
            EndPointId = endPoint?.Id ?? string.Empty;
            MountPointId = mountPoint?.Id ?? string.Empty;
            Degree = degree;
        }

        private static PointEntity GetPoint(string id)
        {
            if (string.IsNullOrEmpty(id)) return null;
            if (!Database.IsInitialized) throw new InvalidOperationException("データベースが初期化されていません。");
            if (!ProjectManager.IsOpened) throw new InvalidOperationException("プロジェクトが開かれていません。");
            var document = ProjectManager.ProjectDB.FindById<PointEntity>(id);
            return document == null ? null : new PointEntity { Document = document };
        }

        protected override void Mapping(DocumentValueCollection collection)
        {
            StartPointId = collection.GetString(nameof(StartPointId)) ?? string.Empty;
            BacksightPointId = collection.GetString(nameof(BacksightPointId)) ?? string.Empty;
            EndPointId = collection.GetString(nameof(EndPointId)) ?? string.Empty;
            MountPointId = collection.GetString(nameof(MountPointId)) ?? string.Empty;
            Degree = collection.GetInt(nameof(Degree));
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetString(nameof(StartPointId), StartPointId);
            collection.SetString(nameof(BacksightPointId), BacksightPointId);
            collection.SetString(nameof(EndPointId), EndPointId);
            collection.SetString(nameof(MountPointId), MountPointId);
            collection.SetInt(nameof(Degree), Degree);
            return collection;
        }
    }
}
