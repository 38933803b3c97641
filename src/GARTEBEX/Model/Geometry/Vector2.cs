using System;

namespace GARTEBEX.Model.Geometry
{
    /// <summary>
    /// Plane vector of plain doubles. Empty has NaN components.
    /// </summary>
    public struct Vector2
    {
        public static Vector2 Empty => new Vector2(double.NaN, double.NaN);

        public double X { get; }

        public double Y { get; }

        public double Length => Math.Sqrt(X * X + Y * Y);

        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>The vector from start to end, end - start on the computed values.</summary>
        public Vector2(Point2 start, Point2 end) : this((end.X - start.X).Comp, (end.Y - start.Y).Comp) { }
    }
}
