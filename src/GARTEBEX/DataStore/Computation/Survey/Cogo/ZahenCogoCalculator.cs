using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using GARTEBEX.DataStore.Computation.Data;

namespace GARTEBEX.DataStore.Computation.Survey.Cogo
{
    /// <summary>
    /// Zahen(point transform) cogo calculator.
    /// </summary>
    public static class ZahenCogoCalculator
    {
        /// <summary>
        /// This method computes the transform of the point(P3).
        /// </summary>
        /// <param name="p1">First control point. Origin point rotated other points.</param>
        /// <param name="p2">Second control point. Control whether or not the rotation was correct with this point.</param>
        /// <param name="p3">Third control point. Input point to be converted.</param>
        /// <returns>Converted point.</returns>
        public static Point3 Compute(IMeasurements p1, IMeasurements p2, IMeasurements p3, Distance originHeight)
        {
            var p1pos = new Point3(0.0, 0.0, 0.0).CalcPosition(p1);
            var p2pos = new Point3(0.0, 0.0, 0.0).CalcPosition(p2);
            var sta = p1pos.CalcHorizontalAngle(p2pos).Raw;
            var sin = System.Math.Sin(sta);
            var cos = System.Math.Cos(sta);

            var p3pos = new Point3(0.0, 0.0, 0.0).CalcPosition(p3);
            var dx = (p3pos.X - p1pos.X).Raw;
            var dy = (p3pos.Y - p1pos.Y).Raw;
            var dz = (p3pos.Z - p1pos.Z).Raw;

            // This is a rotation by -sta, so P2 always falls on the local +X axis.
            p3pos.X = (Distance)(dx * cos + dy * sin);
            p3pos.Y = (Distance)(dy * cos - dx * sin);
            // The origin height is added and the current target height taken away, even when
            // either value is NaN. A NaN in either one makes Z NaN.
            p3pos.Z = (Distance)(dz + originHeight.Raw - TargetManager.Default.Height.Raw);

            return p3pos;
        }
    }
}
