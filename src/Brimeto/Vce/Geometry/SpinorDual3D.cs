using System;
using System.Linq;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.Geometry
{
    public class SpinorDual3D : IVector3D
    {
        public double x;
        public double y;
        public double z;
        public double triVector;
        public SpinorDual3D(double x, double y, double z, double triVector)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.triVector = triVector;
        }


        /// <summary>
        /// Construct a SpinorDual3D from an array of values
        /// </summary>
        /// <param name="values">Array of 3 double values.</param>
        /// <param name="triVector">the trivector component of the spinorDual3D</param>
        public SpinorDual3D(double[] values, double triVector)
            : this(values[0], values[1], values[2], triVector)
        {
        }

        // Trivector component of the spinorDual3D
        public double TriVector
        {
            get { return triVector; }
        }

        public Vector3D Vector
        {
            get { return new Vector3D(this.x, this.y, this.z); }
        }

        // Component-wise equality

        public override bool Equals(object comparison)
        {
            if (!(comparison is SpinorDual3D))
                return false;

            // Reuses the tolerant component comparison of Vector3D through the interface, then
            // compares the trivector the same way.
            if (!Vector3D.Equals(this, (IVector3D)comparison))
                return false;

            return DoubleComparer.Equals(triVector, ((SpinorDual3D)comparison).triVector);
        }

        public override int GetHashCode()
        {
            // Hashes the raw components, so instances that are equal only within tolerance
            // may still hash differently.
            return x.GetHashCode() + y.GetHashCode() + z.GetHashCode() + triVector.GetHashCode();
        }
     
        /// <summary>
        /// implementation of the operators on components of a spinorDual3d
        /// </summary>
        /// <param name="lhs"> constructed SpinorDual3D object </param>
        /// <param name="rhs"> constructed Spinor3D object </param>
        /// <returns> a new SpinorDual3D object with new values </returns>
        public static SpinorDual3D operator &(SpinorDual3D lhs, Spinor3D rhs)
        {
            // Outer product is taken with lhs first, which by OuterProduct's convention gives rhs
            // x lhs.
            double[] outer = Vector3D.OuterProduct(lhs, rhs);
            // The trivector multiplied by the spinor's vector part is subtracted from each vector
            // component, and the inner product with that vector part is added to the trivector.
            return new SpinorDual3D(
                lhs.x * rhs.Scalar - lhs.TriVector * rhs.x + outer[0],
                lhs.y * rhs.Scalar - lhs.TriVector * rhs.y + outer[1],
                lhs.z * rhs.Scalar - lhs.TriVector * rhs.z + outer[2],
                lhs.TriVector * rhs.Scalar + Vector3D.InnerProduct(lhs, rhs));
        }

        /// <summary>
        /// override toString method to display values for vector and trivector 
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, TriVector:{1}", Vector, TriVector);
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
    }
}
