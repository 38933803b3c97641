using GARTEBEX.DataStore.Computation.Survey.Resection.Unknowns;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Observations
{
    /// <summary>
    /// Height of a station above the instrument.
    /// </summary>
    internal sealed class VtDistanceObservation : BaseObservation
    {
        public double VerticalDistance { get; }
        public double StationElevation { get; }

        public VtDistanceObservation(int id, double verticalDistance, double stationElevation) : base(id)
        {
            VerticalDistance = verticalDistance;
            StationElevation = stationElevation;
        }

        public void SetStartValues(double elevation)
        {
            Unknowns.Clear();
            Unknowns.Add(new Unknown_Elevation(elevation));
        }

        public override double ObservedMinusComputed => VerticalDistance - (StationElevation - Unknowns[0].Value);

        public override double PartialDerivativeForUnknown(int index) => -1.0;
    }
}
