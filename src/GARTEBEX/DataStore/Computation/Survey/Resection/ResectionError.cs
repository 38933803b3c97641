using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Computation.Survey.Resection
{
    /// <summary>
    /// Residuals of one resection sight after the adjustment; NaN where the sight has no such
    /// observation.
    /// </summary>
    public sealed class ResectionError
    {
        public Angle HorizontalAngle { get; }
        public Angle VerticalAngle { get; }
        public Distance HorizontalDistance { get; }
        public Distance VerticalDistance { get; }

        /// <summary>
        /// Known coordinates minus those given by the sight from the adjusted station.
        /// </summary>
        public Distance X { get; }
        public Distance Y { get; }
        public Distance Z { get; }

        internal ResectionError(double hzAngle, double vtAngle, double hzDistance, double vtDistance, double x, double y, double z)
        {
            HorizontalAngle = (Angle)hzAngle;
            VerticalAngle = (Angle)vtAngle;
            HorizontalDistance = (Distance)hzDistance;
            VerticalDistance = (Distance)vtDistance;
            X = (Distance)x;
            Y = (Distance)y;
            Z = (Distance)z;
        }
    }
}
