/*
 * Measures the slope, horizontal and vertical distances between two points sighted from one
 * instrument, each positioned from the origin with its own height.
 */
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using GARTEBEX.DataStore.Computation.Data;

namespace GARTEBEX.DataStore.Computation.Survey.Cogo
{
    /// <summary>
    /// Taihen cogo calculator.
    /// </summary>
    public static class TaihenCogoCalculator
    {
        public static bool Compute(IMeasurements p1, IMeasurements p2, Distance p1Height, Distance p2Height,
            out Distance sd, out Distance hd, out Distance vd)
        {
            sd = Distance.NaN;
            hd = Distance.NaN;
            vd = Distance.NaN;

            // Both measurements need HA, VA and slope distance, otherwise the method returns false
            // with all three outputs NaN.
            if (!p1.HasHorizontalAngle || !p1.HasVerticalAngle || !p1.HasSlopeDistance ||
                !p2.HasHorizontalAngle || !p2.HasVerticalAngle || !p2.HasSlopeDistance)
            {
                return false;
            }

            //Compute Coordinates
            var p1Pos = new Point3(0.0, 0.0, 0.0).CalcPosition(p1, (Distance)0.0, Distance.IsNaN(p1Height) ? (Distance)0.0 : p1Height);
            var p2Pos = new Point3(0.0, 0.0, 0.0).CalcPosition(p2, (Distance)0.0, Distance.IsNaN(p2Height) ? (Distance)0.0 : p2Height);

            sd = p1Pos.CalcSlopeDistance(p2Pos);
            hd = p1Pos.CalcHorizontalDistance(p2Pos);
            vd = p1Pos.CalcVerticalDistance(p2Pos);

            return true;
        }
    }
}
