/*
 * Observation between points A and B, each with a number and a name; Calculate and ToPoint3 report
 * success through their boolean result and return values through out parameters.
 */
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Kyokai
{
    public interface IKyokaiObservationEntity
    {
        string Id { get; }
        int Sequence { get; }
        KyokaiObservationType ObservationType { get; }

        long NoA { get; }
        string NameA { get; }
        long NoB { get; }
        string NameB { get; }

        bool Calculate(out Distance distance);

        bool ToPoint3(out Point3 p1, out Point3 p2);
    }
}
