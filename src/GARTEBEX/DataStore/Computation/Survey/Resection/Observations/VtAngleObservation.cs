using GARTEBEX.DataStore.Computation.Survey.Resection.Unknowns;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Observations
{
    /// <summary>
    /// Zenith angle to a station, taken as a length: the height difference the angle gives over
    /// the current horizontal distance, compared with the one the coordinates give. The heights
    /// of instrument and target are added to the two ends.
    /// </summary>
    internal sealed class VtAngleObservation : BaseObservation
    {
        public double VerticalAngle { get; }
        public double StationNorthing { get; }
        public double StationEasting { get; }
        public double StationElevation { get; }
        public double InstrumentHeight { get; }
        public double TargetHeight { get; }

        public VtAngleObservation(int id, double verticalAngle, double stationNorthing, double stationEasting, double stationElevation,
            double instrumentHeight, double targetHeight) : base(id)
        {
            VerticalAngle = verticalAngle;
            StationNorthing = stationNorthing;
            StationEasting = stationEasting;
            StationElevation = stationElevation;
            InstrumentHeight = instrumentHeight;
            TargetHeight = targetHeight;
        }

        public void SetStartValues(double north, double east, double elevation)
        {
            Unknowns.Clear();
            Unknowns.Add(new Unknown_North(north));
            Unknowns.Add(new Unknown_East(east));
            Unknowns.Add(new Unknown_Elevation(elevation));
        }

        private double DN => StationNorthing - Unknowns[0].Value;
        private double DE => StationEasting - Unknowns[1].Value;
        private double DZ => StationElevation + TargetHeight - (Unknowns[2].Value + InstrumentHeight);
        private double HorizontalDistance => System.Math.Sqrt(DN * DN + DE * DE);
        private double Cot => System.Math.Cos(VerticalAngle) / System.Math.Sin(VerticalAngle);

        public double CurrentSlopeDistance_EDM_to_Prism => System.Math.Sqrt(DN * DN + DE * DE + DZ * DZ);

        public override double ObservedMinusComputed => HorizontalDistance * Cot - DZ;

        public override double PartialDerivativeForUnknown(int index)
        {
            var h = HorizontalDistance;
            switch (index)
            {
                case 0: return Cot * DN / h;
                case 1: return Cot * DE / h;
                default: return -1.0;
            }
        }
    }
}
