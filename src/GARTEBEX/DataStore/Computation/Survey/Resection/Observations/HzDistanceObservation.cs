using GARTEBEX.DataStore.Computation.Survey.Resection.Unknowns;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Observations
{
    /// <summary>
    /// Horizontal distance to a station: the grid distance times the horizontal scale.
    /// </summary>
    internal sealed class HzDistanceObservation : BaseObservation
    {
        public double HorizontalDistance { get; }
        public double StationNorthing { get; }
        public double StationEasting { get; }

        public HzDistanceObservation(int id, double horizontalDistance, double stationNorthing, double stationEasting) : base(id)
        {
            HorizontalDistance = horizontalDistance;
            StationNorthing = stationNorthing;
            StationEasting = stationEasting;
        }

        /// <summary>
        /// With <paramref name="fixedScale"/> the scale is held at <paramref name="scale"/>.
        /// </summary>
        public void SetStartValues(double north, double east, bool fixedScale, double scale)
        {
            Unknowns.Clear();
            Unknowns.Add(new Unknown_North(north));
            Unknowns.Add(new Unknown_East(east));
            Unknowns.Add(new Unknown_HorizontalScale(scale, fixedScale));
        }

        private double DN => StationNorthing - Unknowns[0].Value;
        private double DE => StationEasting - Unknowns[1].Value;
        private double GridDistance => System.Math.Sqrt(DN * DN + DE * DE);

        public override double ObservedMinusComputed => HorizontalDistance - Unknowns[2].Value * GridDistance;

        public override double PartialDerivativeForUnknown(int index)
        {
            var d = GridDistance;
            switch (index)
            {
                case 0: return -Unknowns[2].Value * DN / d;
                case 1: return -Unknowns[2].Value * DE / d;
                default: return d;
            }
        }
    }
}
