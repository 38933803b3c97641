using System;
using System.Linq;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
    public interface IVector3D
    {
        double X { get; }
        double Y { get; }
        double Z { get; }
    }

    /// <summary>
    /// Represents a Vector using a C# structure.
    /// </summary>
    public struct Vector3D : IVector3D
    {
        public double x;
        public double y;
        public double z;

        public static Vector3D CrossProduct(ref Vector3D vector1, ref Vector3D vector2)
        {
            return new Vector3D(
                    vector1.y * vector2.z - vector1.z * vector2.y,
                    vector1.z * vector2.x - vector1.x * vector2.z,
                    vector1.x * vector2.y - vector1.y * vector2.x);
        }

        public static double DotProduct(ref Vector3D vector1, ref Vector3D vector2)
        {
            return vector1.x * vector2.x +
                   vector1.y * vector2.y +
                   vector1.z * vector2.z;
        }

        public bool Is3D
        {
            get
            {
                // True when no component is NaN; infinities still count as 3D.
                return !(Double.IsNaN(x) || Double.IsNaN(y) || Double.IsNaN(z));
            }
        }

        /// <summary>
        /// Return a copy of the vector as a Brimeto.Geodetic.Math.Vector
        /// </summary>
        public Vector Vector
        {
            get { return new Vector(new[] { this.x, this.y, this.z }); }
        }

        #region Overloaded Operators
        /// <summary>
        /// Vector operators based on component representation
        /// </summary>
        /// <param name="vector">constructed Vector3D object</param>
        /// <returns>new Vector3D obeject</returns>
        public static Vector3D operator -(Vector3D vector)
        {
            return new Vector3D(-vector.x, -vector.y, -vector.z);
        }

        public static Vector3D operator -(Vector3D lhs, Vector3D rhs)
        {
            return new Vector3D(lhs.x - rhs.x, lhs.y - rhs.y, lhs.z - rhs.z);
        }

        public static Vector3D operator +(Vector3D lhs, Vector3D rhs)
        {
            return new Vector3D(lhs.x + rhs.x, lhs.y + rhs.y, lhs.z + rhs.z);
        }

        public static double operator *(Vector3D lhs, Vector3D rhs)
        {
            // Falls back to a 2D dot product of X and Y when either operand has a NaN component,
            // so a vector with Z = NaN still yields a finite planar product.
            return (lhs.Is3D && rhs.Is3D) ? DotProduct(ref lhs, ref rhs) : lhs.x * rhs.x + lhs.y * rhs.y;
        }

        public static Vector3D operator ^(Vector3D lhs, Vector3D rhs)
        {
            return CrossProduct(ref lhs, ref rhs);
        }

        /// <summary>
        /// Delegates to the geodetic Vector % operator and returns its Matrix result.
        /// </summary>
        static public Matrix operator %(Vector3D lhs, Vector3D rhs)
        {
            return lhs.Vector % rhs.Vector;
        }

		/// <summary>
		/// implementation of vector operations 
		/// </summary>
		/// <param name="lhs">scalar factor</param>
		/// <param name="rhs"> constructed Vector3D object</param>
		/// <returns> new Vector3D object</returns>
        public static Vector3D operator *(double lhs, Vector3D rhs)
        {
            return new Vector3D(lhs * rhs.x, lhs * rhs.y, lhs * rhs.z);
        }

        public static Vector3D operator *(Vector3D lhs, double rhs)
        {
            return new Vector3D(lhs.x * rhs, lhs.y * rhs, lhs.z * rhs);

        }

        public static Vector3D operator /(Vector3D vector, double scalar)
        {
            // Multiplies by one reciprocal instead of dividing three times; a zero scalar gives
            // infinities, or NaN for zero components.
            double inverseScale = 1.0 / scalar;
            return new Vector3D(vector.x * inverseScale, vector.y * inverseScale, vector.z * inverseScale);
        }

        /// <summary>
        /// Derives a Spinor3D from the wedge product of two vectors
        /// </summary>
        /// <param name="lhs">constructed vector object</param>
        /// <param name="rhs">constructed vector object</param>
        /// <returns> new Spinor3D obeject with the new wedge product </returns>
        public static Spinor3D operator &(Vector3D lhs, Vector3D rhs)
        {
            // The operands are passed to OuterProduct as (rhs, lhs); combined with OuterProduct's
            // own sign convention this gives lhs x rhs, e.g. X & Y gives bivector part (0, 0, 1).
            return new Spinor3D(lhs * rhs, OuterProduct(rhs, lhs));
        }  

        public static SpinorDual3D operator &(Vector3D lhs, BiVector3D rhs)
        {
            return new SpinorDual3D(OuterProduct(lhs, rhs), InnerProduct(lhs, rhs));
        }

        public static SpinorDual3D operator &(Vector3D lhs, Spinor3D rhs)
        {
            double[] outer = OuterProduct(lhs, rhs);
            return new SpinorDual3D(
                lhs.x * rhs.scalar + outer[0],
                lhs.y * rhs.scalar + outer[1],
                lhs.z * rhs.scalar + outer[2],
                InnerProduct(lhs, rhs)
                );
        }
        #endregion

        public Vector3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3D(double[] values)
            : this(values[0], values[1], values[2])
        {
        }

        public double X
        {
            get { return this.x; }
        }
        public double Y
        {
            get { return this.y; }
        }
        public double Z
        {
            get { return this.z; }
        }

        /// <summary>
        /// Vector values are valid if they are not Double.NaN
        /// </summary>
        public bool IsValid
        {
            get { return Vector3D.Valid(this); }
        }

        /// <summary>
        /// Return the magnitude of the vector.
        /// </summary>
        public double Magnitude
        {
            get { return Vector3D.GetMagnitude(this); }
        }

        /// <summary>
        /// Return the direction of the vector.
        /// </summary>
        public Vector3D Direction
        {
            get { return new Vector3D(Vector3D.GetDirection(this)); }
        }

        /// <summary>
        /// Return the wedge product of a vector with the basis (as a bivector).
        /// </summary>
        public BiVector3D Dual
        {
            get { return new BiVector3D(this.x, this.y, this.z); }
        }


        // Component-wise equality
        public override bool Equals(object comparison)
        {
            if (!(comparison is Vector3D))
                return false;

            return Vector3D.Equals(this, (Vector3D)comparison);
        }

        /// <summary>
        /// Return the hash of the components of a vector
        /// </summary>
        public override int GetHashCode()
        {
            // base.GetHashCode of the struct already hashes its fields, and adding the component
            // hashes keeps the result order-sensitive only through that base term.
            return base.GetHashCode() + x.GetHashCode() + y.GetHashCode() + z.GetHashCode();
        }

        /// <summary>
        /// Derive a bivector to represent the rotation between two vectors
        /// </summary>
        /// <param name="fromVec">  start pose </param>
        /// <param name="intoVec">  end pose</param>
        public static BiVector3D AngleBetween(Vector3D fromVec, Vector3D intoVec)
        {
            // A zero or NaN input yields an all-NaN direction, so the angle and the rotation axis
            // come out NaN rather than throwing.
            Vector3D fromVecDirection = fromVec.Direction;
            Vector3D intoVecDirection = intoVec.Direction;
            double c = fromVecDirection * intoVecDirection;
            Vector3D cross = fromVecDirection ^ intoVecDirection;

            double s = cross.Magnitude;
            // Treats the directions as parallel when the cross magnitude is below double machine
            // epsilon and the cosine is positive; antiparallel inputs (c near
            // -1) fall through to Atan2 and give an angle of pi.
            if (Math.Abs(s) < 2.220446049250313e-16 && c > 0.0)
                return BiVector3D.Zero;

            // Atan2 of sine and cosine keeps precision near 0 and pi, where Acos of the dot
            // product would lose it; the result is in [0, pi] because s is a magnitude and never
            // negative.
            double angle = Math.Atan2(s, c);
            BiVector3D dual = cross.Dual;
            // The bivector is normalised so that scaling by angle gives a rotation whose magnitude
            // is the angle in radians, e.g. pi/2 for perpendicular inputs.
            BiVector3D dualDirection = dual.Direction;
            return angle * dualDirection;
        }

        /// <summary>
        /// Display the vector with its respective values for x,y, and z in string form 
        /// </summary>
        public override string ToString()
        {
            return string.Format("Vector:{0}, {1}, {2}", this.x, this.y, this.z);
        }

        public static bool Valid(IVector3D vector)
        {
            return !(Double.IsNaN(vector.X) || Double.IsNaN(vector.Y) || Double.IsNaN(vector.Z));
        }

        /// <summary>
        /// Each component is compared with DoubleComparer, so equality is tolerant and not
        /// transitive; it can disagree with GetHashCode for values that are near but not identical.
        /// </summary>
        public static bool Equals(IVector3D vec1, IVector3D vec2)
        {
            if (!Brimeto.Geodetic.Math.DoubleComparer.Equals(vec1.X, vec2.X))
                return false;
            if (!Brimeto.Geodetic.Math.DoubleComparer.Equals(vec1.Y, vec2.Y))
                return false;
            if (!Brimeto.Geodetic.Math.DoubleComparer.Equals(vec1.Z, vec2.Z))
                return false;
            return true;
        }

        public static Vector3D Zero
        {
            get { return new Vector3D(0.0, 0.0, 0.0); }
        }

        public static Vector3D Invalid
        {
            get { return new Vector3D(Double.NaN, Double.NaN, Double.NaN); }
        }

        public static double InnerProduct(IVector3D vector1, IVector3D vector2)
        {
            return vector1.X * vector2.X + vector1.Y * vector2.Y + vector1.Z * vector2.Z;
        }

        /// <summary>
        /// Components are computed as vector1 x vector2 negated, so OuterProduct(a, b) equals the
        /// cross product b x a; for a = X and b = Y it returns (0, 0, -1).
        /// </summary>
        public static double[] OuterProduct(IVector3D vector1, IVector3D vector2)
        {
            return new double[] { vector1.Z * vector2.Y - vector1.Y * vector2.Z,
                                  vector1.X * vector2.Z - vector1.Z * vector2.X,
                                  vector1.Y * vector2.X - vector1.X * vector2.Y };
        }

        public static double GetMagnitude(IVector3D vector)
        {
            // Overflows to infinity when a component squared exceeds double range, even if the
            // true length is representable.
            return System.Math.Sqrt(InnerProduct(vector, vector));
        }

        public static double[] GetDirection(IVector3D vector)
        {
            double magnitude = GetMagnitude(vector);

            if (!Double.IsNaN(magnitude))
            {
                // Comparing against Double.Epsilon rejects only an exact-zero magnitude; tiny
                // nonzero vectors are still normalised.
                if (magnitude > Double.Epsilon)
                {
                    double mult = 1.0 / magnitude;
                    return new double[] {mult * vector.X,
                    mult * vector.Y,
                    mult * vector.Z};
                }
            }
            // A zero or NaN magnitude yields an all-NaN direction, which Valid reports as invalid.
            return new double[] { Double.NaN, Double.NaN, Double.NaN };
        }
    }
}
