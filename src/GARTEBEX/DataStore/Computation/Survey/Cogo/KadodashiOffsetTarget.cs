/*
 * Selects one of two points as the offset target.
 */
namespace GARTEBEX.DataStore.Computation.Survey.Cogo
{
    public enum KadodashiOffsetTarget
    {
        Point1,
        Point2
    }
}
