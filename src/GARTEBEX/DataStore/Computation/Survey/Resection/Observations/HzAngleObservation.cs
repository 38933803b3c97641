using GARTEBEX.DataStore.Computation.Survey.Resection.Unknowns;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Observations
{
    /// <summary>
    /// Horizontal circle reading to a station: the azimuth from the instrument to the station
    /// minus the orientation of the circle, in radians.
    /// </summary>
    internal sealed class HzAngleObservation : BaseObservation
    {
        public double HorizontalAngle { get; }
        public double StationNorthing { get; }
        public double StationEasting { get; }

        public HzAngleObservation(int id, double horizontalAngle, double stationNorthing, double stationEasting) : base(id)
        {
            HorizontalAngle = horizontalAngle;
            StationNorthing = stationNorthing;
            StationEasting = stationEasting;
        }

        public void SetStartValues(double north, double east, double orientation)
        {
            Unknowns.Clear();
            Unknowns.Add(new Unknown_North(north));
            Unknowns.Add(new Unknown_East(east));
            Unknowns.Add(new Unknown_Orientation(orientation));
        }

        private double DN => StationNorthing - Unknowns[0].Value;
        private double DE => StationEasting - Unknowns[1].Value;

        /// <summary>
        /// Reduced to (-π, π] so a reading near zero compares with an azimuth near 2π.
        /// </summary>
        public override double ObservedMinusComputed
        {
            get
            {
                var computed = System.Math.Atan2(DE, DN) - Unknowns[2].Value;
                var v = (HorizontalAngle - computed) % (2 * System.Math.PI);
                if (v > System.Math.PI) v -= 2 * System.Math.PI;
                if (v <= -System.Math.PI) v += 2 * System.Math.PI;
                return v;
            }
        }

        public override double PartialDerivativeForUnknown(int index)
        {
            var d2 = DN * DN + DE * DE;
            switch (index)
            {
                case 0: return DE / d2;
                case 1: return -DN / d2;
                default: return -1.0;
            }
        }
    }
}
