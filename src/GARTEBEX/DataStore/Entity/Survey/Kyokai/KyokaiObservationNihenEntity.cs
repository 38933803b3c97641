using System.Collections.Generic;
using System.Linq;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Kyokai
{
    /// <summary>
    /// 二辺観測：1つの器械点から点Aと点Bを視準した観測を表します。
    /// </summary>
    public sealed class KyokaiObservationNihenEntity : BaseKyokaiObservationEntity
    {
        private static readonly KyokaiPointType[] Types = { KyokaiPointType.PointA, KyokaiPointType.PointB };

        public override KyokaiObservationType ObservationType => KyokaiObservationType.Nihen;

        protected override KyokaiPointType[] PointTypes => Types;

        internal KyokaiObservationNihenEntity() { }

        public KyokaiObservationNihenEntity(long noA, string nameA, KyokaiMeasurementEntity measurementA, long noB, string nameB, KyokaiMeasurementEntity measurementB)
            : base(noA, nameA, noB, nameB)
        {
            AddMeasurement(KyokaiPointType.PointA, measurementA);
            AddMeasurement(KyokaiPointType.PointB, measurementB);
        }

        public IEnumerable<KyokaiMeasurementEntity> GetMeasurements(KyokaiPointType type) => Measurements(type);

        public override bool Calculate(out Distance distance)
            => CalculateBetween(Measurements(KyokaiPointType.PointA).LastOrDefault(), Measurements(KyokaiPointType.PointB).LastOrDefault(), out distance);

        public override bool ToPoint3(out Point3 p1, out Point3 p2)
        {
            var a = Measurements(KyokaiPointType.PointA).LastOrDefault();
            var b = Measurements(KyokaiPointType.PointB).LastOrDefault();
            p1 = a == null ? Point3.Empty : ToLocal(a);
            p2 = b == null ? Point3.Empty : ToLocal(b);
            return p1.Has2D && p2.Has2D;
        }
    }
}
