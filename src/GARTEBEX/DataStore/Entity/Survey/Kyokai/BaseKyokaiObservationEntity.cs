using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Kyokai
{
    /// <summary>
    /// 境界観測（点A・点B間）の共通部分を表します。観測値は点の種別ごとに保持します。
    /// </summary>
    public abstract class BaseKyokaiObservationEntity : BaseEntity, IKyokaiObservationEntity
    {
        private readonly Dictionary<KyokaiPointType, IList<KyokaiMeasurementEntity>> _measurements = new Dictionary<KyokaiPointType, IList<KyokaiMeasurementEntity>>();

        [Indexes]
        internal string CollectionId { get; set; } = string.Empty;

        internal bool Deleted { get; set; }

        public int Sequence { get; internal set; }

        public abstract KyokaiObservationType ObservationType { get; }

        public long NoA { get; private set; } = -1;

        public string NameA { get; private set; } = string.Empty;

        public long NoB { get; private set; } = -1;

        public string NameB { get; private set; } = string.Empty;

        /// <summary>
        /// The point types whose measurements this kind of observation holds.
        /// </summary>
        protected abstract KyokaiPointType[] PointTypes { get; }

        protected BaseKyokaiObservationEntity() { }

        protected BaseKyokaiObservationEntity(long noA, string nameA, long noB, string nameB)
        {
            NoA = noA;
            NameA = nameA ?? string.Empty;
            NoB = noB;
            NameB = nameB ?? string.Empty;
        }

        public abstract bool Calculate(out Distance distance);

        public abstract bool ToPoint3(out Point3 p1, out Point3 p2);

        /// <summary>
        /// The measurements of <paramref name="type"/>, oldest first; a stored observation reads
        /// them from the project on first use.
        /// </summary>
        protected IList<KyokaiMeasurementEntity> Measurements(KyokaiPointType type)
        {
            if (!_measurements.TryGetValue(type, out var list))
            {
                list = new List<KyokaiMeasurementEntity>();
                if (Document != null)
                {
                    var key = type.ToString();
                    list = ProjectManager.ProjectDB.Find<KyokaiMeasurementEntity>(x => x["ReferenceId"].AsString == Id && x["Key"].AsString == key, Extensions.FindOrder.Created)
                        .ToObject<KyokaiMeasurementEntity>();
                }
                _measurements[type] = list;
            }
            return list;
        }

        /// <summary>
        /// Ties <paramref name="measurement"/> to this observation as a sight of <paramref name="type"/>.
        /// </summary>
        protected void AddMeasurement(KyokaiPointType type, KyokaiMeasurementEntity measurement)
        {
            if (measurement == null) throw new ArgumentNullException(nameof(measurement));
            measurement.ReferenceId = Id;
            measurement.Key = type.ToString();
            Measurements(type).Add(measurement);
        }

        internal override void Cleanup()
        {
            foreach (var type in PointTypes)
            {
                var ids = Measurements(type).Where(x => x.Document != null).Select(x => x.Id).ToList();
                ProjectManager.ProjectDB.Delete<KyokaiMeasurementEntity>(ids);
            }
            _measurements.Clear();
            ProjectManager.ProjectDB.Delete(GetType().Name, Id);
            Delete();
        }

        /// <summary>
        /// Plane distance between two sights from one station, by the law of cosines.
        /// </summary>
        protected static bool CalculateBetween(KyokaiMeasurementEntity a, KyokaiMeasurementEntity b, out Distance distance)
        {
            distance = Distance.NaN;
            if (a == null || b == null) return false;
            var da = a.HorizontalDistance.Raw;
            var db = b.HorizontalDistance.Raw;
            var angle = b.HorizontalAngle.Raw - a.HorizontalAngle.Raw;
            var value = Math.Sqrt(da * da + db * db - 2 * da * db * Math.Cos(angle));
            if (double.IsNaN(value)) return false;
            distance = (Distance)value;
            return true;
        }

        /// <summary>
        /// Position of a sighted point relative to the station, X along the zero direction.
        /// </summary>
        protected static Point3 ToLocal(KyokaiMeasurementEntity m)
        {
            var h = m.HorizontalDistance.Raw;
            return new Point3(h * Math.Cos(m.HorizontalAngle.Raw), h * Math.Sin(m.HorizontalAngle.Raw), m.VerticalDistance.Raw);
        }

        protected override void Mapping(DocumentValueCollection collection)
        {
            CollectionId = collection.GetString(nameof(CollectionId)) ?? string.Empty;
            Deleted = collection.GetBoolean(nameof(Deleted));
            Sequence = collection.GetInt(nameof(Sequence));
            NoA = collection.GetLong(nameof(NoA));
            NameA = collection.GetString(nameof(NameA)) ?? string.Empty;
            NoB = collection.GetLong(nameof(NoB));
            NameB = collection.GetString(nameof(NameB)) ?? string.Empty;
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetString(nameof(CollectionId), CollectionId);
            collection.SetBoolean(nameof(Deleted), Deleted);
            collection.SetInt(nameof(Sequence), Sequence);
            collection.SetLong(nameof(NoA), NoA);
            collection.SetString(nameof(NameA), NameA);
            collection.SetLong(nameof(NoB), NoB);
            collection.SetString(nameof(NameB), NameB);
            return collection;
        }
    }
}
