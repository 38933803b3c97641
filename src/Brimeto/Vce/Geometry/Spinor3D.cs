using System;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry {
  /// <summary>
  /// A 3D spinor value type.
  /// </summary>
  /// <remarks>
  ///  A spinor is a quaternion-like mathematical object with specific rules of multiplication described in its source.
  ///  </remarks>
  public struct Spinor3D : IVector3D {
    /// <summary>
    /// Constructs a 3D spinor by its four spinor coefficients.
    /// </summary>
    /// <param name="scalar">
    /// The real (non-vector) component of the resulting Spinor3D</param>
    /// <param name="x">
    /// The <see cref="Brimeto.Vce.Geometry.Vector3D.X">X</see> component of the resulting Spinor3D</param>
    /// <param name="y">
    /// The <see cref="Brimeto.Vce.Geometry.Vector3D.Y">Y</see> component of the resulting Spinor3D</param>
    /// <param name="z">
    /// The <see cref="Brimeto.Vce.Geometry.Vector3D.Z">Z</see> component of the resulting Spinor3D</param>
    public Spinor3D(double scalar, double x, double y, double z) {
      // Direct coefficient constructor; no normalisation is applied, so only unit spinors
      // represent pure rotations.
      this.scalar = scalar;
      this.x = x;
      this.y = y;
      this.z = z;
    }

    /// <summary>
    /// Copy constructor for a 3D spinor object
    /// </summary>
    /// <param name="spinor">
    /// spinor - The spinor being copied into this object</param>
    public Spinor3D (Spinor3D spinor)
      : this(spinor.scalar, spinor.x, spinor.y, spinor.z) {
    }

    /// <summary>
    /// Constructs a 3D spinor by its four spinor coefficients.
    /// </summary>
    /// <param name="scalar">
    /// The real (non-vector) component of the resulting Spinor3D</param>
    /// <param name="values">
    /// <see cref="Brimeto.Vce.Geometry.Vector3D.XYZ">Vector</see> component of the resulting Spinor3D</param>
    public Spinor3D(double scalar, double[] values)
      : this(scalar, values[0], values[1], values[2]) {
    }

    /// <summary>
    /// Constructs a spinor from its bivector.
    /// </summary>
    /// <param name="biVector">
    /// The bivector</param>
    public Spinor3D(BiVector3D biVector)
      : this(Exponential(0.5 * biVector)) {
    }

    /// <summary>
    /// Constructs a 3D spinor by its real (non-vector) and BiVector coefficients.
    /// </summary>
    /// <param name="scalar">
    /// The real (non-vector) component of the resulting Spinor3D</param>
    /// <param name="biVector">
    /// The BiVector</param>
    public Spinor3D(double scalar, BiVector3D biVector)
      : this(scalar, biVector.X, biVector.Y, biVector.Z) {
    }

    /// <summary>
    /// The Real(non-vector) component of the spinor.
    /// </summary>
    public double Scalar {
      get { return this.scalar; }
      set { this.scalar = value; }
    }

    /// <summary>
    /// The spinor as a 3D vector (Geometric algerbra)
    /// </summary>
    /// <remarks>
    /// The "vector" is often decribed as a pseudo vector in many linear algebra texts.
    /// </remarks>
    public BiVector3D BiVector {
      // Returns a new bivector built from the components, not a view onto this spinor.
      get { return new BiVector3D(this.x, this.y, this.z); }
    }

    /// <summary>
    /// Determines if all of the components in this structure are valid and not <see cref="Double.NaN">NaN</see>.
    /// </summary>
    public bool IsValid {
      // Valid when no component is NaN; infinities are accepted.
      get { return (!Double.IsNaN(this.scalar) && Vector3D.Valid(this)); }
    }

    /// <summary>
    /// `Retrieves the spinor reverse
    /// </summary>
    /// <remarks>
    /// The reverse negates the bivector components.
    /// </remarks>
    public Spinor3D Reverse {
      // For a unit spinor the reverse is its inverse, the opposite rotation.
      get { return new Spinor3D(this.scalar, -this.x, -this.y, -this.z); }
    }

    /// <summary>
    /// This property returns the 3x3 matrix of the reverse rotation represented as a spinor.
    /// </summary>
    /// <remarks>
    /// The cosine direction matrix
    /// </remarks>
    public double[,] MatrixCCW {
      get {
        // The counter-clockwise matrix is the clockwise matrix of the reversed spinor, which is
        // the transpose for a unit spinor.
        return this.Reverse.MatrixCW;
      }
    }

    /// <summary>
    /// This property returns a 3x3 matrix of the rotation represented as a spinor according to the the cosine rotation certier
    /// </summary>
    /// <seealso href="http://planning.cs.uiuc.edu/node104.html" />
    public double[,] MatrixCW {
      get {
        // An invalid spinor yields the identity matrix rather than NaNs, so callers get no
        // rotation instead of an error.
        if (this.IsValid) {
          double[,] vals = new double[3, 3];

          // Squares and cross products are formed once and reused. The diagonal sums equal 1 only
          // when the spinor has unit magnitude.
          double s = this.scalar * this.scalar;
          double x = this.x * this.x;
          double y = this.y * this.y;
          double z = this.z * this.z;
          double sx = this.scalar * this.x;
          double sy = this.scalar * this.y;
          double sz = this.scalar * this.z;
          double xy = this.x * this.y;
          double xz = this.x * this.z;
          double yz = this.y * this.z;

          // see http://planning.cs.uiuc.edu/node104.html
          vals[0, 0] = s + x - y - z; // ss + xx - yy - zz 
          // Off-diagonal terms pair as (xy + sz, xy - sz) and so on. Swapping the signs would give
          // the transposed, reverse rotation.
          vals[0, 1] = 2 * (xy + sz);
          vals[0, 2] = 2 * (xz - sy);
          vals[1, 0] = 2 * (xy - sz);
          vals[1, 1] = s - x + y - z; // ss - xx + yy - zz
          vals[1, 2] = 2 * (yz + sx);
          vals[2, 0] = 2 * (xz + sy);
          vals[2, 1] = 2 * (yz - sx);
          vals[2, 2] = s - x - y + z; // ss - xx - yy + zz

          return vals;
        }
        else {
          double[,] vals = new double[3, 3];

          vals[0, 0] = 1;
          vals[0, 1] = 0;
          vals[0, 2] = 0;
          vals[1, 0] = 0;
          vals[1, 1] = 1;
          vals[1, 2] = 0;
          vals[2, 0] = 0;
          vals[2, 1] = 0;
          vals[2, 2] = 1;

          return vals;
        }
      }
    }

    #region Overloaded members from System.Object

    /// <summary>
    /// Determines if two spinors are identical, borrows it's logic from <c>Vector3D.Equals(Object)</c>.
    /// </summary>
    /// <param name="comparison">
    /// The comparison.</param>
    /// <returns>
    /// True if equal, false otherwise.</returns>
    public override bool Equals(object comparison) {
      // The scalar matches within 13 significant digits or an absolute 1E-12; the bivector part
      // uses the vector comparison.
      return comparison is Spinor3D && DoubleComparer.Equals(this.scalar, ((Spinor3D)comparison).scalar, DoubleComparer.SignificantDigits._13, 1E-12) && Vector3D.Equals(this, (Spinor3D)comparison);
    }

    /// <summary>
    /// This degrades quality but is optimized for terseness
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode() {
      return base.GetHashCode() +
        this.scalar.GetHashCode() +
        this.x.GetHashCode() +
        this.y.GetHashCode() +
        this.z.GetHashCode();
    }
    #endregion // Overloaded members from System.Object

    #region Basic Spinor Mathematical Operations
    /// <summary>
    /// Returns the magnitude of the real (non-vector) and bivector coefficients.
    /// </summary>
    public double Magnitude {
      get {
        // Euclidean norm over all four coefficients. A rotation spinor should have magnitude 1.
        return Math.Sqrt(this.scalar * this.scalar + Vector3D.InnerProduct(this, this));
      }
    }

    /// <summary>
    /// The angle in radians.
    /// </summary>
    /// <remarks>
    /// This takes the Logarithm of the spinor, uses the resulting bivector, but multiplies the angle by <b>2</b>.
    /// </remarks>
    public BiVector3D GetAngle() {
      // The logarithm yields half the rotation angle, so it is doubled. A spinor (cos 0.5, 0, 0,
      // sin 0.5) gives a Z angle of 1 radian.
      return 2 * this.Logarithm().BiVector;
    }

    /// <summary>
    /// Determines the spinor represented by the bivector.
    /// </summary>
    /// <remarks>
    /// <b>NOTE:</b> The returned Spinor3D is a half spinor rotation about the bivector.
    /// </remarks>
    /// <param name="biVector">
    /// The bivector.</param>
    /// <returns>
    /// The spinor of the bivector.</returns>
    public static Spinor3D Exponential(BiVector3D biVector) {
      // For a bivector of magnitude m, the result is cos m plus the unit bivector scaled by sin m.
      // Magnitude pi/2 about Z gives (0, 0, 0, 1).
      double magn = biVector.Magnitude;
      // Below the smallest normal double the direction cannot be normalised, so the identity
      // spinor is returned instead of dividing by zero.
      return (magn < 2.2250738e-308) ? new Spinor3D(1, BiVector3D.Zero) : new Spinor3D(Math.Cos(magn), (1 / magn) * Math.Sin(magn) * biVector);
    }

    /// <summary>
    /// Determines the bivector represented by a spinor.
    /// </summary>
    /// <remarks>
    /// <b>NOTE:</b> The returned BiVector is a half spinor.
    /// </remarks>
    /// <returns>
    /// The bivector of the spinor.</returns>
    public Spinor3D Logarithm() {
      // calc the magnitude of the bivector
      BiVector3D V = this.BiVector;

      // sine
      double S = Math.Sqrt(-V * V);

      // With a vanishing bivector the axis is undefined. A negative scalar means a full-turn
      // spinor with no unique logarithm, so NaN is returned.
      if (S < 2.2250738e-15) {
        // is it below the above epsilon?
        if (this.scalar < 0)
          return new Spinor3D(Double.NaN, BiVector3D.Invalid);

        // Near identity the scalar returned is 1, not log(1) = 0. GetAngle only uses the zero
        // bivector part.
        return new Spinor3D(1, BiVector3D.Zero);
      }
      else {
        // Atan2 keeps theta in [0, pi] and handles a scalar near zero. For (0, 0, 0, 1) theta is
        // pi/2.
        double theta = Math.Atan2(S, this.Scalar);
        // spinor log implemented
        return new Spinor3D(Math.Log(this.Magnitude), V * (theta / S));
      }
    }
    #endregion // Basic Spinor Mathematical Operations

    #region IRotation Members

    /// <summary>
    /// Rotate a vector with this spinor.
    /// </summary>
    /// <param name="vector">
    /// The <see cref="Brimeto.Vce.Geometry.Vector3D">Vector</see> to rotate.</param>
    /// <returns>
    /// The rotated Vector.</returns>
    public Vector3D RotateCCW(Vector3D vector) {
      // Rotation is the sandwich reverse * v * this. An invalid spinor leaves the vector
      // unchanged.
      return this.IsValid ? (this.Reverse & vector & this).Vector : vector;
    }
    #endregion // IRotation Members

    #region Additional basic functions

    /// <summary>
    /// Determine the product of this spinor and a real number.
    /// </summary>
    /// <param name="lhs">
    /// The spinor.</param>
    /// <param name="rhs">
    /// The real number.</param>
    /// <returns>
    /// The product of this spinor and a real number.</returns>
    public static Spinor3D operator *(Spinor3D lhs, double rhs) {
      // Scaling changes the magnitude, so the result is no longer a pure rotation unless rhs is
      // plus or minus 1.
      return new Spinor3D(lhs.Scalar * rhs, lhs.BiVector * rhs);
    }

    /// <summary>
    /// Determine the product of a real number and a spinor. 
    /// </summary>
    /// <param name="lhs">
    /// The real number.</param>
    /// <param name="rhs">
    /// The spinor.</param>
    /// <returns>
    /// The product of a real number and a spinor. </returns>
    public static Spinor3D operator *(double lhs, Spinor3D rhs) {
      return new Spinor3D(rhs.Scalar * lhs, rhs.BiVector * lhs);
    }

    /// <summary>
    /// Determine the product of this spinor and a 3D vector.
    /// </summary>
    /// <param name="lhs">
    /// The spinor.</param>
    /// <param name="rhs">
    /// The 3D vector.</param>
    /// <returns>
    /// The product of this spinor and a 3D vector.</returns>
    public static SpinorDual3D operator &(Spinor3D lhs, Vector3D rhs) {
      // vector part
      double[] v = Vector3D.OuterProduct(lhs, rhs);
      return new SpinorDual3D(lhs.Scalar * rhs.X + v[0], lhs.Scalar * rhs.Y + v[1], lhs.Scalar * rhs.Z + v[2], Vector3D.InnerProduct(lhs, rhs));
    }

    /// <summary>
    /// Determine the product of this spinor and a 3D bivector.
    /// </summary>
    /// <param name="lhs">
    /// The spinor.</param>
    /// <param name="rhs">
    /// The 3D bivector.</param>
    /// <returns>
    /// The product of this spinor and a 3D bivector.</returns>
    public static Spinor3D operator &(Spinor3D lhs, BiVector3D rhs) {
      // vector part
      double[] v = Vector3D.OuterProduct(lhs, rhs);
      // The scalar part is minus the inner product because bivector products carry a negative
      // square.
      return new Spinor3D(-Vector3D.InnerProduct(lhs, rhs), lhs.Scalar * rhs.X + v[0], lhs.Scalar * rhs.Y + v[1], lhs.Scalar * rhs.Z + v[2]);
    }

    /// <summary>
    /// Determine the product of two spinors.
    /// </summary>
    /// <param name="lhs">
    /// The first spinor.</param>
    /// <param name="rhs">
    /// The second spinor.</param>
    /// <returns>
    /// The product of two spinors.</returns>
    public static Spinor3D operator &(Spinor3D lhs, Spinor3D rhs) {
      // vector part
      double[] v = Vector3D.OuterProduct(lhs, rhs);
      // Spinor product. The outer product term makes it non-commutative, so operand order decides
      // the order of the composed rotations.
      return new Spinor3D(lhs.Scalar * rhs.Scalar - Vector3D.InnerProduct(lhs, rhs), lhs.Scalar * rhs.X + lhs.X * rhs.Scalar + v[0], lhs.Scalar * rhs.Y + lhs.Y * rhs.Scalar + v[1], lhs.Scalar * rhs.Z + lhs.Z * rhs.Scalar + v[2]);
    }

    /// <summary>
    /// Determine the product of this spinor and a 3D dual vector.
    /// </summary>
    /// <param name="lhs">
    /// The spinor.</param>
    /// <param name="rhs">
    /// The 3D dual vector.</param>
    /// <returns>
    /// The product of this and a 3D dual vector.</returns>
    public static SpinorDual3D operator &(Spinor3D lhs, SpinorDual3D rhs) {
      // vector part
      double[] v = Vector3D.OuterProduct(lhs, rhs);
      // The trivector of the dual enters the vector part with opposite sign to the spinor's
      // bivector.
      return new SpinorDual3D(lhs.Scalar * rhs.X - lhs.X * rhs.TriVector + v[0], lhs.Scalar * rhs.Y - lhs.Y * rhs.TriVector + v[1], lhs.Scalar * rhs.Z - lhs.Z * rhs.TriVector + v[2], lhs.Scalar * rhs.TriVector + Vector3D.InnerProduct(lhs, rhs));
    }

    /// <summary>
    /// Determine the sum of two spinors.
    /// </summary>
    /// <param name="lhs">
    /// The first spinor.</param>
    /// <param name="rhs">
    /// The second spinor.</param>
    /// <returns>
    /// The sum of two spinors.</returns>
    public static Spinor3D operator +(Spinor3D lhs, Spinor3D rhs) {
      // Component-wise sum; it is not a composition of rotations.
      return new Spinor3D(lhs.Scalar + rhs.Scalar, lhs.X + rhs.X, lhs.Y + rhs.Y, lhs.Z + rhs.Z);
    }

    /// <summary>
    /// Determines the difference between two vectors.
    /// </summary>
    /// <param name="lhs">
    /// The spinor.</param>
    /// <param name="rhs">
    /// The second spinor.</param>
    /// <returns>
    /// The difference between two spinors.</returns>
    public static Spinor3D operator -(Spinor3D lhs, Spinor3D rhs) {
      return new Spinor3D(lhs.Scalar - rhs.Scalar, lhs.X - rhs.X, lhs.Y - rhs.Y, lhs.Z - rhs.Z);
    }

    /// <summary>
    /// Negate this spinor.
    /// </summary>
    /// <param name="rhs">
    /// The spinor.</param>
    /// <returns>
    /// The negative of this spinor</returns>
    public static Spinor3D operator -(Spinor3D rhs) {
      // Negating all four components represents the same rotation as the original, but a different
      // spinor.
      return new Spinor3D(-rhs.scalar, -rhs.x, -rhs.y, -rhs.z);
    }
    #endregion // Additional basic functions

    #region Object members
    /// <summary>
    /// Converts a spinor to a string representation.
    /// </summary>
    /// <returns>
    /// The string representation of the scalar and the bivector.</returns>
    public override string ToString() {
      return string.Format("Scalar:{0} {1}", this.scalar, this.BiVector);
    }
    #endregion // Object members

    /// <summary>
    /// The X component of the bivector part.
    /// </summary>
    public double X {
      get { return this.x; }
      private set { this.x = value; }
    }

    /// <summary>
    /// The Y component of the bivector part.
    /// </summary>
    public double Y {
      get { return this.y; }
      private set { this.y = value; }
    }

    /// <summary>
    /// The Z component of the bivector part.
    /// </summary>
    public double Z {
      get { return this.z; }
      private set { this.z = value; }
    }

    /// <summary>
    /// Real (non-vector) component of the General Quaternion
    /// </summary>
    public double scalar;

    /// <summary>
    /// X component of the Vector part of a Quaternion.
    /// </summary>
    public double x;

    /// <summary>
    /// Y component of the Vector part of a Quaternion.
    /// </summary>
    public double y;

    /// <summary>
    /// Z component of the Vector part of a Quaternion.
    /// </summary>
    public double z;
  }
}
