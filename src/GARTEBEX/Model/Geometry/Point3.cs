using GARTEBEX.Model.Raw;

namespace GARTEBEX.Model.Geometry
{
    /// <summary>
    /// Spatial coordinates held as Distance values. A NaN coordinate means the value is missing, as
    /// in Empty; a point with X and Y but no Z is a plane point.
    /// </summary>
    public struct Point3
    {
        public static Point3 Empty => new Point3(Distance.NaN, Distance.NaN, Distance.NaN);

        public static Point3 Zero => new Point3(0d, 0d, 0d);

        public Distance X { get; set; }

        public Distance Y { get; set; }

        public Distance Z { get; set; }

        /// <summary>Both X and Y are set.</summary>
        public bool Has2D => !Distance.IsNaN(X) && !Distance.IsNaN(Y);

        /// <summary>Z is set.</summary>
        public bool HasZ => !Distance.IsNaN(Z);

        /// <summary>X, Y and Z are all set.</summary>
        public bool Has3D => Has2D && HasZ;

        public Point3(Distance x, Distance y, Distance z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point3(double x, double y, double z = double.NaN) : this((Distance)x, (Distance)y, (Distance)z) { }

        public Point3(Point2 point, Distance z) : this(point.X, point.Y, z) { }

        public override int GetHashCode() => unchecked((X.GetHashCode() * 397 ^ Y.GetHashCode()) * 397 ^ Z.GetHashCode());

        public override bool Equals(object obj) => obj is Point3 point && this == point;

        /// <summary>Each coordinate is compared with Distance equality.</summary>
        public static bool operator ==(Point3 a, Point3 b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Point3 a, Point3 b) => !(a == b);

        public static Point3 operator +(Point3 a, Point3 b) => new Point3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Point3 operator -(Point3 a, Point3 b) => new Point3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point3 operator *(double a, Point3 b) => new Point3(a * b.X, a * b.Y, a * b.Z);
    }
}
