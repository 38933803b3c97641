using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Computation.Survey.Resection
{
    /// <summary>
    /// The adjusted instrument position of a resection with its standard deviations. Z is the
    /// elevation of the instrument's axis when the target height given is that of the sights.
    /// </summary>
    public sealed class ResectionResult
    {
        public Point3 Point { get; }
        public Distance XStandardDeviation { get; }
        public Distance YStandardDeviation { get; }
        public Distance ZStandardDeviation { get; }

        /// <summary>
        /// Azimuth of the circle's zero direction.
        /// </summary>
        public Angle Orientation { get; }

        /// <summary>
        /// Factor from measured horizontal distance to grid distance.
        /// </summary>
        public double ScaleFactor { get; }

        internal ResectionResult(SurveyControllerResection controller)
        {
            Point = new Point3(controller.X, controller.Y, controller.Z);
            XStandardDeviation = (Distance)controller.XStdDev;
            YStandardDeviation = (Distance)controller.YStdDev;
            ZStandardDeviation = (Distance)controller.ZStdDev;
            Orientation = new Angle(controller.Orientation).Positive();
            ScaleFactor = controller.ScaleFactorHorizontalDistance;
        }
    }
}
