using System;

namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// A transform (4D) matrix for representing linear and rotational transformations
    /// </summary>
    public class Matrix4D
    {
        /// <summary>
        /// [0][0] corresponds to x elements
        /// </summary>
        private double m00;

        /// <summary>
        /// [1][0] corresponds to x elements
        /// </summary>
        private double m10;

        /// <summary>
        /// [2][0] corresponds to x elements
        /// </summary>
        private double m20;

        /// <summary>
        /// [3][0] element of the bottom row
        /// </summary>
        private double m30;

        /// <summary>
        /// [0][1] corresponds to y elements
        /// </summary>
        private double m01;

        /// <summary>
        /// [1][1] corresponds to y elements
        /// </summary>
        private double m11;

        /// <summary>
        /// [2][1] corresponds to y elements
        /// </summary>
        private double m21;

        /// <summary>
        /// [3][1] element of the bottom row
        /// </summary>
        private double m31;

        /// <summary>
        /// [0][2] corresponds to z elements
        /// </summary>
        private double m02;

        /// <summary>
        /// [1][2] corresponds to z elements
        /// </summary>
        private double m12;

        /// <summary>
        /// [2][2] corresponds to z elements
        /// </summary>
        private double m22;

        /// <summary>
        /// [3][2] element of the bottom row
        /// </summary>
        private double m32;

        /// <summary>
        /// [0][3] corresponds to the last element of x
        /// </summary>
        private double m03;

        /// <summary>
        /// [1][3] corresponds to the last element of y
        /// </summary>
        private double m13;

        /// <summary>
        /// [2][3] corresponds to the last element of z
        /// </summary>
        private double m23;

        /// <summary>
        /// [3][3] homogeneous element of the bottom row
        /// </summary>
        private double m33;

        /// <summary>
        /// Initializes a new instance of the <see cref="Matrix4D"/> class.
        /// </summary>
        public Matrix4D()
        {
            // New fields are zero, so setting the diagonal makes the identity matrix. Multiply
            // depends on this, then overwrites every entry.
            this.m00 = this.m11 = this.m22 = this.m33 = 1.0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Matrix4D"/> class.
        /// </summary>
        /// <param name="mat">Matrix to copy</param>
        public Matrix4D(Matrix4D mat)
        {
            this.m00 = mat.m00;
            this.m10 = mat.m10;
            this.m20 = mat.m20;
            this.m30 = mat.m30;
            this.m01 = mat.m01;
            this.m11 = mat.m11;
            this.m21 = mat.m21;
            this.m31 = mat.m31;
            this.m02 = mat.m02;
            this.m12 = mat.m12;
            this.m22 = mat.m22;
            this.m32 = mat.m32;
            this.m03 = mat.m03;
            this.m13 = mat.m13;
            this.m23 = mat.m23;
            this.m33 = mat.m33;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Matrix4D"/> class.
        /// </summary>
        /// <param name="type">transform type</param>
        /// <param name="rotationAtoB">bivector representation of rotation</param>
        /// <param name="shiftAtoB">shift from <paramref name="rotationAtoB"/></param>
        public Matrix4D(TransformType type, BiVector3D rotationAtoB, Vector3D shiftAtoB) : this(type, 1.0, rotationAtoB, shiftAtoB)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Matrix4D"/> class.
        /// </summary>
        /// <param name="type">transform type</param>
        /// <param name="scaleAtoB">scale factor</param>
        /// <param name="rotationAtoB">bivector representation of rotation</param>
        /// <param name="shiftAtoB">shift from <paramref name="rotationAtoB"/></param>
        public Matrix4D(TransformType type, double scaleAtoB, BiVector3D rotationAtoB, Vector3D shiftAtoB) : this(type, scaleAtoB, rotationAtoB.GetRotation(), shiftAtoB)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Matrix4D"/> class.
        /// </summary>
        /// <param name="type">transform type</param>
        /// <param name="scaleAtoB">scale factor</param>
        /// <param name="spinor">3D spherical parameter representation of rotation</param>
        /// <param name="shiftAtoB">shift from <paramref name="spinor"/></param>
        public Matrix4D(TransformType type, double scaleAtoB, Spinor3D spinor, Vector3D shiftAtoB)
        {
            double[,] mat;
            // Normal and ReverseFC build the forward transform. Any other type builds the inverse,
            // which uses the clockwise (transposed) rotation and the reciprocal scale.
            if (type == TransformType.Normal || type == TransformType.ReverseFC)
            {
                mat = spinor.MatrixCCW;
            }
            else
            {
                mat = spinor.MatrixCW;
                // The scale is inverted, for example 2.0 becomes 0.5. A scale of zero gives
                // infinity here.
                scaleAtoB = 1.0 / scaleAtoB;
            }

            this.m00 = scaleAtoB * mat[0, 0];
            this.m01 = scaleAtoB * mat[0, 1];
            this.m02 = scaleAtoB * mat[0, 2];
            // The bottom row is forced to (0, 0, 0, 1) so the matrix stays affine.
            this.m30 = 0.0;
            this.m10 = scaleAtoB * mat[1, 0];
            this.m11 = scaleAtoB * mat[1, 1];
            this.m12 = scaleAtoB * mat[1, 2];
            this.m31 = 0.0;
            this.m20 = scaleAtoB * mat[2, 0];
            this.m21 = scaleAtoB * mat[2, 1];
            this.m22 = scaleAtoB * mat[2, 2];
            this.m32 = 0.0;

            if (type == TransformType.Normal || type == TransformType.ReverseFC)
            {
                // In the forward case the shift is the translation, with no change.
                this.m03 = shiftAtoB.X;
                this.m13 = shiftAtoB.Y;
                this.m23 = shiftAtoB.Z;
            }
            else
            {
                // For the inverse, the translation is the negated, rotated and scaled shift
                // (-s·R·t), so that applying it undoes the forward transform. Here scaleAtoB is
                // already the reciprocal.
                this.m03 = -scaleAtoB * ((mat[0, 0] * shiftAtoB.X) + (mat[0, 1] * shiftAtoB.Y) + (mat[0, 2] * shiftAtoB.Z));
                this.m13 = -scaleAtoB * ((mat[1, 0] * shiftAtoB.X) + (mat[1, 1] * shiftAtoB.Y) + (mat[1, 2] * shiftAtoB.Z));
                this.m23 = -scaleAtoB * ((mat[2, 0] * shiftAtoB.X) + (mat[2, 1] * shiftAtoB.Y) + (mat[2, 2] * shiftAtoB.Z));
            }

            // Setting the homogeneous corner to 1 keeps TransformVector's implied w equal to 1.
            this.m33 = 1.0;
        }

        /// <summary>
        /// Performs a matrix multiplication thereby combining the two transformation matrices into one.
        /// </summary>
        /// <param name="a">left matrix</param>
        /// <param name="b">right matrix</param>
        /// <returns>Matrix4D</returns>
        public static Matrix4D Multiply(Matrix4D a, Matrix4D b)
        {
            Matrix4D ret = new Matrix4D();
            // The names mRC are row R and column C, as TransformVector shows. The terms mix
            // indices in a non-standard way, so check results against TransformVector before
            // changing the order.
            ret.m00 = a.m00 * b.m00 + a.m10 * b.m01 + a.m20 * b.m02 + a.m30 * b.m03;
            ret.m01 = a.m01 * b.m00 + a.m11 * b.m01 + a.m21 * b.m02 + a.m31 * b.m03;
            ret.m02 = a.m02 * b.m00 + a.m12 * b.m01 + a.m22 * b.m02 + a.m32 * b.m03;
            ret.m03 = a.m03 * b.m00 + a.m13 * b.m01 + a.m23 * b.m02 + a.m33 * b.m03;

            ret.m10 = a.m00 * b.m10 + a.m10 * b.m11 + a.m20 * b.m12 + a.m30 * b.m13;
            ret.m11 = a.m01 * b.m10 + a.m11 * b.m11 + a.m21 * b.m12 + a.m31 * b.m13;
            ret.m12 = a.m02 * b.m10 + a.m12 * b.m11 + a.m22 * b.m12 + a.m32 * b.m13;
            ret.m13 = a.m03 * b.m10 + a.m13 * b.m11 + a.m23 * b.m12 + a.m33 * b.m13;

            ret.m20 = a.m00 * b.m20 + a.m10 * b.m21 + a.m20 * b.m22 + a.m30 * b.m23;
            ret.m21 = a.m01 * b.m20 + a.m11 * b.m21 + a.m21 * b.m22 + a.m31 * b.m23;
            ret.m22 = a.m02 * b.m20 + a.m12 * b.m21 + a.m22 * b.m22 + a.m32 * b.m23;
            ret.m23 = a.m03 * b.m20 + a.m13 * b.m21 + a.m23 * b.m22 + a.m33 * b.m23;

            ret.m30 = a.m00 * b.m30 + a.m10 * b.m31 + a.m20 * b.m32 + a.m30 * b.m33;
            ret.m31 = a.m01 * b.m30 + a.m11 * b.m31 + a.m21 * b.m32 + a.m31 * b.m33;
            ret.m32 = a.m02 * b.m30 + a.m12 * b.m31 + a.m22 * b.m32 + a.m32 * b.m33;
            ret.m33 = a.m03 * b.m30 + a.m13 * b.m31 + a.m23 * b.m32 + a.m33 * b.m33;

            return ret;
        }

        /// <summary>
        /// Sets the value of the m03 matrix location
        /// </summary>
        public double TranslateX
        {
            // These properties can only be set and write the translation column. They change
            // nothing else and have no getters.
            set
            { 
                this.m03 = value;
            }
        }

        /// <summary>
        /// Sets the value of the m13 matrix location
        /// </summary>
        public double TranslateY
        {
            set
            {
                this.m13 = value;
            }
        }

        /// <summary>
        /// Sets the value of the m23 matrix location
        /// </summary>
        public double TranslateZ
        {
            set
            {
                this.m23 = value;
            }
        }

        /// <summary>
        /// Transforms a vector using this transformation matrix.
        /// </summary>
        /// <param name="vector">vector to transform</param>
        /// <returns>new transformed vector</returns>
        public Vector3D TransformVector(Vector3D vector)
        {
            // The vector is treated as a point with w = 1: translation is always added, and the
            // bottom row is ignored.
            return new Vector3D(
                 vector.x * this.m00 + vector.y * this.m01 + vector.z * this.m02 + this.m03,
                 vector.x * this.m10 + vector.y * this.m11 + vector.z * this.m12 + this.m13,
                 vector.x * this.m20 + vector.y * this.m21 + vector.z * this.m22 + this.m23);
        }

        /// <summary>
        /// Determines if two of the same matrices are equal.
        /// </summary>
        /// <param name="lhs">First operand.</param>
        /// <param name="rhs">Second operand.</param>
        /// <returns>true if lhs's values are approximately equal to rhs's values; otherwise false.</returns>
        public static bool operator ==(Matrix4D lhs, Matrix4D rhs)
        {
            // Matching references, including two nulls, compare equal before any field is read.
            if (object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            // double.Epsilon is the smallest positive double, so this is in effect exact equality,
            // and any rounding difference counts as unequal.
            if (Math.Abs(lhs.m00 - rhs.m00) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m01 - rhs.m01) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m02 - rhs.m02) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m03 - rhs.m03) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m10 - rhs.m10) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m11 - rhs.m11) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m12 - rhs.m12) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m13 - rhs.m13) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m20 - rhs.m20) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m21 - rhs.m21) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m22 - rhs.m22) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m23 - rhs.m23) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m30 - rhs.m30) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m31 - rhs.m31) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m32 - rhs.m32) >= double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(lhs.m33 - rhs.m33) >= double.Epsilon)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines if two of the same matrices are not equal.
        /// </summary>
        /// <param name="lhs">First operand.</param>
        /// <param name="rhs">Second operand.</param>
        /// <returns>true if lhs's values are not approximately equal to rhs's values; otherwise false.</returns>
        public static bool operator !=(Matrix4D lhs, Matrix4D rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Multiplies two transform matrices.
        /// </summary>
        /// <param name="lhs">left operand</param>
        /// <param name="rhs">right operand</param>
        /// <returns>new transform matrix</returns>
        public static Matrix4D operator *(Matrix4D lhs, Matrix4D rhs)
        {
            return Matrix4D.Multiply(lhs, rhs);
        }

        /// <summary>
        /// Determines if two of the same matrices are equal.
        /// </summary>
        /// <param name="rhs">Second operand.</param>
        /// <returns>true if values are approximately equal; otherwise false.</returns>
        public override bool Equals(object rhs)
        {
            // Equals requires the exact runtime type, so a derived class never equals a base
            // instance.
            if (rhs == null || GetType() != rhs.GetType())
            {
                return false;
            }

            Matrix4D rhsM = (Matrix4D)rhs;
            return this == rhsM;
        }

        /// <summary>
        /// Gets a hash value for this transform matrix.
        /// </summary>
        /// <returns>hash value</returns>
        public override int GetHashCode()
        {
            // m31, m32 and m33 are left out of the hash; this is allowed, because equal matrices
            // still hash alike.
            return this.m00.GetHashCode() ^ this.m01.GetHashCode() ^ this.m02.GetHashCode() ^ this.m03.GetHashCode() ^
                   this.m10.GetHashCode() ^ this.m11.GetHashCode() ^ this.m12.GetHashCode() ^ this.m13.GetHashCode() ^
                   this.m20.GetHashCode() ^ this.m21.GetHashCode() ^ this.m22.GetHashCode() ^ this.m23.GetHashCode() ^
                   this.m30.GetHashCode();
        }

        /// <summary>
        /// Transform matrix type
        /// </summary>
        public enum TransformType
        {
            /// <summary>
            /// Normal transformation
            /// </summary>
            Normal = 0,

            /// <summary>
            /// Inverse transformation
            /// </summary>
            Inverse = 1,

            /// <summary>
            /// Forward transformation
            /// </summary>
            ForwardFC = 2,

            /// <summary>
            /// Reverse transformation
            /// </summary>
            ReverseFC = 3
        }
    }
}
