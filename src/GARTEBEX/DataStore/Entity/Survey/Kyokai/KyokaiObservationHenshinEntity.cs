using System.Collections.Generic;
using System.Linq;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Kyokai
{
    /// <summary>
    /// 偏心観測：器械点から点A、点B、偏心点を視準し、器械点上の方向角を加えた観測を表します。
    /// </summary>
    public sealed class KyokaiObservationHenshinEntity : BaseKyokaiObservationEntity
    {
        private static readonly KyokaiPointType[] Types = { KyokaiPointType.PointA, KyokaiPointType.Henshin, KyokaiPointType.Station, KyokaiPointType.PointB };

        public override KyokaiObservationType ObservationType => KyokaiObservationType.Henshin;

        protected override KyokaiPointType[] PointTypes => Types;

        internal KyokaiObservationHenshinEntity() { }

        public KyokaiObservationHenshinEntity(long noA, string nameA, KyokaiMeasurementEntity measurementA, long noB, string nameB, KyokaiMeasurementEntity measurementB,
            KyokaiMeasurementEntity henshin, KyokaiMeasurementEntity station)
            : base(noA, nameA, noB, nameB)
        {
            AddMeasurement(KyokaiPointType.PointA, measurementA);
            AddMeasurement(KyokaiPointType.PointB, measurementB);
            AddMeasurement(KyokaiPointType.Henshin, henshin);
            AddMeasurement(KyokaiPointType.Station, station);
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
