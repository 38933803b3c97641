using System;

namespace GARTEBEX.Model.Geometry
{
    /// <summary>
    /// Spatial vector of plain doubles. Empty has NaN components.
    /// </summary>
    public struct Vector3
    {
        public static Vector3 Empty => new Vector3(double.NaN, double.NaN, double.NaN);

        public static Vector3 Zero => new Vector3(0d, 0d, 0d);

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        /// <summary>Both X and Y are set.</summary>
        public bool Has2D => !double.IsNaN(X) && !double.IsNaN(Y);

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>A zero vector has no direction and gives NaN components.</summary>
        public static Vector3 Normalize(Vector3 v)
        {
            var length = v.Length;
            return new Vector3(v.X / length, v.Y / length, v.Z / length);
        }

        public static double DotProduct(Vector3 a, Vector3 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

        public static Vector3 CrossProduct(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        /// <summary>Distance between the two position vectors.</summary>
        public static double Distance(Vector3 a, Vector3 b) => (b - a).Length;

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    }
}
