using GARTEBEX.Model.Raw;

namespace GARTEBEX.Model.Geometry
{
    /// <summary>
    /// Plane coordinates held as Distance values. A NaN coordinate means the value is missing, as
    /// in Empty.
    /// </summary>
    public struct Point2
    {
        public static Point2 Empty => new Point2(Distance.NaN, Distance.NaN);

        public Distance X { get; set; }

        public Distance Y { get; set; }

        /// <summary>Both X and Y are set.</summary>
        public bool Has2D => !Distance.IsNaN(X) && !Distance.IsNaN(Y);

        public Point2(Distance x, Distance y)
        {
            X = x;
            Y = y;
        }

        public Point2(double x, double y) : this((Distance)x, (Distance)y) { }

        public override int GetHashCode() => unchecked(X.GetHashCode() * 397 ^ Y.GetHashCode());

        public override bool Equals(object obj) => obj is Point2 point && this == point;

        /// <summary>Each coordinate is compared with Distance equality.</summary>
        public static bool operator ==(Point2 a, Point2 b) => a.X == b.X && a.Y == b.Y;
        public static bool operator !=(Point2 a, Point2 b) => !(a == b);

        public static Point2 operator +(Point2 a, Point2 b) => new Point2(a.X + b.X, a.Y + b.Y);
        public static Point2 operator -(Point2 a, Point2 b) => new Point2(a.X - b.X, a.Y - b.Y);
        public static Point2 operator *(Point2 a, double b) => new Point2(a.X * b, a.Y * b);
        public static Point2 operator *(double a, Point2 b) => b * a;
        public static Point2 operator /(Point2 a, double b) => new Point2(a.X / b, a.Y / b);
    }
}
