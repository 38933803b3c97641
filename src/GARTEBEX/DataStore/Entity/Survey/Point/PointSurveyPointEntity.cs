using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Entity.Point;

namespace GARTEBEX.DataStore.Entity.Survey.Point
{
    /// <summary>
    /// 座標計測調書の1点と、その測定値を表します。
    /// </summary>
    public sealed class PointSurveyPointEntity : BaseEntity
    {
        private IList<PointSurveyMeasurementEntity> _measurements;

        [Indexes]
        internal string CollectionId { get; set; } = string.Empty;

        internal string PointId { get; set; } = string.Empty;

        internal string ManagedName { get; set; } = string.Empty;

        /// <summary>
        /// Soft-delete flag; a point flagged here stays stored until Cleanup removes it.
        /// </summary>
        internal bool Deleted { get; set; }

        public long No { get; internal set; } = -1;

        /// <summary>
        /// A positive No takes the current name of the point with that number; otherwise the name
        /// copied when the point was added is used.
        /// </summary>
        public string Name
        {
            get
            {
                if (No > 0)
                {
                    CheckCurrentSituation();
                    var document = ProjectManager.ProjectDB.FindOne<PointEntity>(x => x["No"].AsInt64 == No);
                    if (document != null) return document["Name"].AsString;
                }
                return ManagedName;
            }
        }

        /// <summary>
        /// The measurements not cleared, oldest first; the last is the one in force.
        /// </summary>
        public IEnumerable<PointSurveyMeasurementEntity> Measurements
        {
            get
            {
                LoadMeasurements();
                return _measurements.Where(x => !x.Deleted).ToList();
            }
        }

        internal PointSurveyPointEntity() { }

        /// <summary>
        /// Records a measurement of <paramref name="point"/>; the caller's transaction covers the
        /// insert.
        /// </summary>
        internal void AddMeasurement(PointEntity point, IMeasurements measurements, TargetEntity target)
        {
            CheckCurrentSituation();
            LoadMeasurements();

            PointId = point.Id;
            var measurement = new PointSurveyMeasurementEntity(this, measurements, target);
            ProjectManager.ProjectDB.Insert(measurement);
            _measurements.Add(measurement);
        }

        internal override void Cleanup()
        {
            LoadMeasurements();
            foreach (var measurement in _measurements) measurement.Cleanup();
            _measurements = null;
            ProjectManager.ProjectDB.Delete(this);
        }

        private void LoadMeasurements()
        {
            CheckCurrentSituation();
            if (_measurements == null)
                _measurements = ProjectManager.ProjectDB.Find<PointSurveyMeasurementEntity>(x => x["ReferenceId"].AsString == Id, Extensions.FindOrder.Created).ToObject<PointSurveyMeasurementEntity>();
        }

        private static void CheckCurrentSituation()
        {
            if (!Database.IsInitialized) throw new InvalidOperationException("データベースが初期化されていません。");
            if (!ProjectManager.IsOpened) throw new InvalidOperationException("プロジェクトが開かれていません。");
        }

        protected override void Mapping(DocumentValueCollection collection)
        {
            CollectionId = collection.GetString(nameof(CollectionId)) ?? string.Empty;
            PointId = collection.GetString(nameof(PointId)) ?? string.Empty;
            ManagedName = collection.GetString(nameof(ManagedName)) ?? string.Empty;
            No = collection.GetLong(nameof(No));
            Deleted = collection.GetBoolean(nameof(Deleted));
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetString(nameof(CollectionId), CollectionId);
            collection.SetString(nameof(PointId), PointId);
            collection.SetString(nameof(ManagedName), ManagedName);
            collection.SetLong(nameof(No), No);
            collection.SetBoolean(nameof(Deleted), Deleted);
            return collection;
        }
    }
}
