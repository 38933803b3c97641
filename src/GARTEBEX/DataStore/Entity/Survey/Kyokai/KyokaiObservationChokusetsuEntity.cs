using System.Collections.Generic;
using System.Linq;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Kyokai
{
    /// <summary>
    /// 直接観測：点Aに据えた器械から点Bを視準した観測を表します。
    /// </summary>
    public sealed class KyokaiObservationChokusetsuEntity : BaseKyokaiObservationEntity
    {
        private static readonly KyokaiPointType[] Types = { KyokaiPointType.PointB };

        public override KyokaiObservationType ObservationType => KyokaiObservationType.Chokusetsu;

        protected override KyokaiPointType[] PointTypes => Types;

        internal KyokaiObservationChokusetsuEntity() { }

        public KyokaiObservationChokusetsuEntity(long noA, string nameA, long noB, string nameB, KyokaiMeasurementEntity measurement)
            : base(noA, nameA, noB, nameB)
        {
            AddMeasurement(KyokaiPointType.PointB, measurement);
        }

        public IEnumerable<KyokaiMeasurementEntity> GetMeasurements() => Measurements(KyokaiPointType.PointB);

        public override bool Calculate(out Distance distance)
        {
            var m = Measurements(KyokaiPointType.PointB).LastOrDefault();
            distance = m == null ? Distance.NaN : m.HorizontalDistance;
            return !Distance.IsNaN(distance);
        }

        public override bool ToPoint3(out Point3 p1, out Point3 p2)
        {
            var m = Measurements(KyokaiPointType.PointB).LastOrDefault();
            p1 = Point3.Zero;
            p2 = m == null ? Point3.Empty : ToLocal(m);
            return p2.Has2D;
        }
    }
}
