using System;

namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// Represents a standard 3D bivector.
    /// A bivector is an area formed by the wedge product of two linear vectors.
    /// Associativity: true, commutativity false, invertible: true
    /// </summary>
    public struct BiVector3D : IVector3D
    {
        /// <summary>
        /// x-term of the bivector
        /// </summary>
        public double x;

        /// <summary>
        /// y-term of the bivector
        /// </summary>
        public double y;

        /// <summary>
        /// z-term of the bivector
        /// </summary>
        public double z;

        /// <summary>
        /// Initializes a new instance of the BiVector3D class.
        /// </summary>
        /// <param name="vector">Value to copy into new bivector.</param>
        public BiVector3D(BiVector3D vector) : this(vector.x, vector.y, vector.z) 
        {
        }

        /// <summary>
        /// Initializes a new instance of the BiVector3D class.
        /// </summary>
        /// <param name="x">x-value to set in bivector</param>
        /// <param name="y">y-value to set in bivector</param>
        /// <param name="z">z-value to set in bivector</param>
        public BiVector3D(double x, double y, double z)
        {
            // Fields are public and mutable; this is a struct, so assigning it copies all three
            // values.
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Initializes a new instance of the BiVector3D class.
        /// </summary>
        /// <param name="values">Array of size 3, with x, y, and z. Further values will be ignored.</param>
        public BiVector3D(double[] values) : this(values[0], values[1], values[2])
        {
        }

        /// <summary>
        /// Returns a deep copy of this bivector.
        /// </summary>
        /// <returns>BiVector3D</returns>
        public BiVector3D Clone()
        {
            return new BiVector3D(this.x, this.y, this.z);
        }

        /// <summary>
        /// Gets whether the contents of this bivector are valid (no NaNs, or infinity).
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Validity and the magnitude below are left to Vector3D helpers, through the
                // shared IVector3D view of x, y and z.
                return Vector3D.Valid(this);
            }
        }

        /// <summary>
        /// Gets a new bivector with all zeroes.
        /// Zero value is 0,0,0.
        /// </summary>
        public static BiVector3D Zero
        {
            get
            {
                return new BiVector3D(0, 0, 0);
            }
        }

        /// <summary>
        /// Gets a new bivector with all NaNs.
        /// Invalid value is NaN, NaN, NaN.
        /// </summary>
        public static BiVector3D Invalid
        {
            get
            {
                return new BiVector3D(double.NaN, double.NaN, double.NaN);
            }
        }

        /// <summary>
        /// Gets the dual vector of this bivector, with each component negated.
        /// </summary>
        public Vector3D Dual
        {
            get
            {
                // The dual is the plain negation, for example (1, 2, 3) gives the vector (-1, -2,
                // -3).
                return new Vector3D(-this.x, -this.y, -this.z);
            }
        }

        /// <summary>
        /// Gets the area of the bivector.
        /// </summary>
        public double Magnitude
        {
            get
            {
                return Vector3D.GetMagnitude(this);
            }
        }

        /// <summary>
        /// Gets a bivector with the same normalized direction as this bivector.
        /// </summary>
        public BiVector3D Direction
        {
            get
            {
                // Normalizing a zero bivector goes through Vector3D.GetDirection, so its
                // zero-length behavior is whatever that helper does.
                return new BiVector3D(Vector3D.GetDirection(this));
            }
        }

        /// <summary>
        /// Gets the exponential form of the squared spinor representing the rotation of this bivector about the origin.
        /// </summary>
        /// <returns>Spinor3D</returns>
        public Spinor3D GetRotation()
        {
            // The bivector is halved before the exponential; the spinor form of a rotation uses
            // half the angle on each side.
            return Spinor3D.Exponential(0.5 * this);
        }

        /// <summary>
        /// Indicates whether this object equals another.
        /// </summary>
        /// <param name="comparison">Object to compare.</param>
        /// <returns>bool</returns>
        public override bool Equals(object comparison)
        {
            if (!(comparison is BiVector3D))
            {
                return false;
            }

            // Equality is delegated to Vector3D.Equals, so any tolerance there applies here too.
            return Vector3D.Equals(this, (BiVector3D)comparison);
        }

        /// <summary>
        /// Returns a hashcode of this bivector.
        /// </summary>
        /// <returns>int</returns>
        public override int GetHashCode()
        {
            // The hash adds the hash of the struct's own value to each component's hash, so
            // bivectors that compare equal under a tolerance can still hash differently.
            return base.GetHashCode() + this.x.GetHashCode() + this.y.GetHashCode() + this.z.GetHashCode();
        }

        /// <summary>
        /// Multiplies a bivector by a scalar.
        /// </summary>
        /// <param name="lhs">First operand.</param>
        /// <param name="rhs">Second operand.</param>
        /// <returns>BiVector3D</returns>
        public static BiVector3D operator *(double lhs, BiVector3D rhs)
        {
            return new BiVector3D(lhs * rhs.x, lhs * rhs.y, lhs * rhs.z);
        }

        /// <summary>
        /// Multiplies a bivector by a scalar.
        /// </summary>
        /// <param name="lhs">First operand.</param>
        /// <param name="rhs">Second operand.</param>
        /// <returns>BiVector3D</returns>
        public static BiVector3D operator *(BiVector3D lhs, double rhs)
        {
            return new BiVector3D(rhs * lhs.x, rhs * lhs.y, rhs * lhs.z);
        }

        /// <summary>
        /// Divides a bivector by a scalar.
        /// </summary>
        /// <param name="vector">Numerator.</param>
        /// <param name="scalar">Denominator.</param>
        /// <returns>BiVector3D</returns>
        public static BiVector3D operator /(BiVector3D vector, double scalar)
        {
            // The code takes one reciprocal and does three multiplies. Dividing by zero gives
            // infinities or NaN, not an exception.
            double num = 1.0 / scalar;
            return new BiVector3D(vector.x * num, vector.y * num, vector.z * num);
        }

        /// <summary>
        /// Returns the dual representation of this bivector wedged with a vector.
        /// </summary>
        /// <param name="lhs">First operand.</param>
        /// <param name="rhs">Second operand.</param>
        /// <returns>SpinorDual3D</returns>
        public static SpinorDual3D operator &(BiVector3D lhs, Vector3D rhs)
        {
            // Wedging a bivector with a vector splits into a trivector part (the outer product)
            // and a vector part (the inner product).
            return new SpinorDual3D(Vector3D.OuterProduct(lhs, rhs), Vector3D.InnerProduct(lhs, rhs));
        }

        /// <summary>
        /// Performs a geometric product on bivectors and returns the result as a spinor (rotation)
        /// </summary>
        /// <param name="lhs">First operand.</param>
        /// <param name="rhs">Second operand.</param>
        /// <returns>Spinor3D</returns>
        public static Spinor3D operator &(BiVector3D lhs, BiVector3D rhs)
        {
            // Bivectors square to a negative value, so the inner product is negated to give the
            // scalar part of the spinor.
            return new Spinor3D(-Vector3D.InnerProduct(lhs, rhs), Vector3D.OuterProduct(lhs, rhs));
        }

        /// <summary>
        /// Performs a geometric product on a bivector and spinor, resulting in a geometric product.
        /// </summary>
        /// <param name="lhs">First operand.</param>
        /// <param name="rhs">Second operand.</param>
        /// <returns>Spinor3D</returns>
        public static Spinor3D operator &(BiVector3D lhs, Spinor3D rhs)
        {
            double[] equals = Vector3D.OuterProduct(lhs, rhs);
            // The bivector part scales lhs by the spinor's scalar and adds the outer product of
            // lhs with the spinor's bivector part.
            return new Spinor3D(-Vector3D.InnerProduct(lhs, rhs), (lhs.x * rhs.Scalar) + equals[0], (lhs.y * rhs.Scalar) + equals[1], (lhs.z * rhs.Scalar) + equals[2]);
        }

        /// <summary>
        /// Returns the scalar inner product of two bivectors.
        /// </summary>
        /// <param name="lhs">First operand.</param>
        /// <param name="rhs">Second operand.</param>
        /// <returns>double</returns>
        public static double operator *(BiVector3D lhs, BiVector3D rhs)
        {
            // This uses the same sign rule as the geometric product: for example, (0, 0, 1)·(0, 0,
            // 1) gives -1.
            return -Vector3D.InnerProduct(lhs, rhs);
        }

        /// <summary>
        /// Performs an outer product of two bivectors.
        /// ^, or ∧ is also the outer product when Extended ASCII characters are available.
        /// </summary>
        /// <param name="lhs">First operand.</param>
        /// <param name="rhs">Second operand.</param>
        /// <returns>BiVector3D</returns>
        public static BiVector3D operator ^(BiVector3D lhs, BiVector3D rhs)
        {
            // The outer product here comes from Vector3D.OuterProduct, read back as a bivector.
            return new BiVector3D(Vector3D.OuterProduct(lhs, rhs));
        }

        /// <summary>
        /// Adds two bivectors together.
        /// </summary>
        /// <param name="lhs">First operand.</param>
        /// <param name="rhs">Second operand.</param>
        /// <returns>BiVector3D</returns>
        public static BiVector3D operator +(BiVector3D lhs, BiVector3D rhs)
        {
            return new BiVector3D(lhs.x + rhs.x, lhs.y + rhs.y, lhs.z + rhs.z);
        }

        /// <summary>
        /// Subtracts two bivectors.
        /// </summary>
        /// <param name="lhs">First operand.</param>
        /// <param name="rhs">Second operand.</param>
        /// <returns>BiVector3D</returns>
        public static BiVector3D operator -(BiVector3D lhs, BiVector3D rhs)
        {
            return new BiVector3D(lhs.x - rhs.x, lhs.y - rhs.y, lhs.z - rhs.z); 
        }

        /// <summary>
        /// Negates a bivector.
        /// </summary>
        /// <param name="rhs">Bivector to negate</param>
        /// <returns>BiVector3D</returns>
        public static BiVector3D operator -(BiVector3D rhs)
        {
            return new BiVector3D(-rhs.x, -rhs.y, -rhs.z);
        }

        /// <summary>
        /// Prints a readable representation of a bivector.
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return string.Format("BiVector:{0}, {1}, {2}", this.x, this.y, this.z);
        }

        /// <inheritdoc />
        public double X
        {
            get
            {
                return this.x;
            }
        }

        /// <inheritdoc />
        public double Y
        {
            get
            {
                return this.y;
            }
        }

        /// <inheritdoc />
        public double Z
        {
            get
            {
                return this.z;
            }
        }
    }
}
