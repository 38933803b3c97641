/*
 * Immutable pair of Distance values, a slope distance and its deviation, both set once by the
 * constructor and exposed read-only.
 */
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Computation.Data
{
    public class DistanceAccuracy
    {
        public Distance SlopeDistance { get; }
        public Distance Deviation { get; }

        public DistanceAccuracy(Distance slopeDistance, Distance deviation)
        {
            SlopeDistance = slopeDistance;
            Deviation = deviation;
        }
    }
}
