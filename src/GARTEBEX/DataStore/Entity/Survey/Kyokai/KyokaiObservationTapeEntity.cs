using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Kyokai
{
    /// <summary>
    /// テープ観測：点Aと点Bの間を巻尺で測った観測を表します。
    /// </summary>
    public sealed class KyokaiObservationTapeEntity : BaseKyokaiObservationEntity
    {
        private IList<KyokaiTapeMeasurementEntity> _tapeMeasurements;

        public override KyokaiObservationType ObservationType => KyokaiObservationType.Tape;

        protected override KyokaiPointType[] PointTypes => new KyokaiPointType[0];

        internal KyokaiObservationTapeEntity() { }

        public KyokaiObservationTapeEntity(long noA, string nameA, long noB, string nameB, KyokaiTapeMeasurementEntity measurement)
            : base(noA, nameA, noB, nameB)
        {
            if (measurement == null) throw new ArgumentNullException(nameof(measurement));
            measurement.ReferenceId = Id;
            _tapeMeasurements = new List<KyokaiTapeMeasurementEntity> { measurement };
        }

        public IEnumerable<KyokaiTapeMeasurementEntity> GetMeasurements()
        {
            if (_tapeMeasurements == null)
                _tapeMeasurements = ProjectManager.ProjectDB.Find<KyokaiTapeMeasurementEntity>(x => x["ReferenceId"].AsString == Id, Extensions.FindOrder.Created)
                    .ToObject<KyokaiTapeMeasurementEntity>();
            return _tapeMeasurements;
        }

        public override bool Calculate(out Distance distance)
        {
            var m = GetMeasurements().LastOrDefault();
            distance = m == null ? Distance.NaN : m.Distance;
            return !Distance.IsNaN(distance);
        }

        public override bool ToPoint3(out Point3 p1, out Point3 p2)
        {
            p1 = Point3.Zero;
            p2 = Calculate(out var distance) ? new Point3(distance, (Distance)0d, (Distance)0d) : Point3.Empty;
            return p2.Has2D;
        }

        internal override void Cleanup()
        {
            ProjectManager.ProjectDB.Delete<KyokaiTapeMeasurementEntity>(GetMeasurements().Where(x => x.Document != null).Select(x => x.Id).ToList());
            _tapeMeasurements = null;
            base.Cleanup();
        }
    }
}
