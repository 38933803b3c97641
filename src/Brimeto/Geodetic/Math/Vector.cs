/*
 * Stores a vector as a one-column matrix, so every element lives at column 0 and the operators
 * reuse the base matrix arithmetic. Sums and scaling work element by element on a copy, while the
 * dot, outer and matrix-vector products are matrix multiplications.
 */
using System;

namespace Brimeto.Geodetic.Math
{
    public class Vector : RectangularMatrix
    {
        protected Vector()
        {
        }

        public Vector(int dimension) : base(dimension, 1)
        {
        }

        public Vector(double[] d) : base(d.Length, 1)
        {
            for (var i = 0; i < d.Length; ++i)
            {
                this[i] = d[i];
            }
        }

        public override object Clone()
        {
            var v = new Vector(Dimension);

            for (var i = 0; i < Dimension; ++i)
            {
                v[i] = this[i];
            }

            return v;
        }

        public double this[int row]
        {
            get => this[row, 0];

            set => this[row, 0] = value;
        }

        public int Dimension => Rows;


        public static Vector operator +(Vector v1, Vector v2)
        {
            if (v1.Dimension != v2.Dimension)
            {
                throw new ArgumentException();
            }

            var ret = (Vector) v1.Clone();

            for (var i = 0; i < v1.Dimension; i++)
            {
                ret[i] = ret[i] + v2[i];
            }

            return ret;
        }

        public static Vector operator -(Vector v1, Vector v2)
        {
            // Scales v2 by -1 and then adds, so it reuses the dimension check of +: (5,2) - (1,3)
            // becomes (5,2) + (-1,-3) = (4,-1).
            return v1 + -1D * v2;
        }

        public static double operator *(Vector v1, Vector v2)
        {
            // A row times a column gives a 1 by 1 matrix that holds the dot product, so (1,2) and
            // (3,4) give 1*3 + 2*4 = 11.
            var result = v1.Transposed * (Matrix) v2;

            return result.Get(0, 0);
        }

        public static Matrix operator %(Vector v1, Vector v2)
        {
            // A column times a row gives the outer product, so (1,2) and (3,4) give [[3,4],[6,8]].
            return (Matrix) v1 * v2.Transposed;
        }

        public static Vector operator *(Vector v, double d)
        {
            var ret = (Vector) v.Clone();

            for (var i = 0; i < v.Dimension; ++i)
            {
                ret[i] = v[i] * d;
            }

            return ret;
        }

        public static Vector operator *(double d, Vector v)
        {
            return v * d;
        }

        public static Vector operator *(Matrix m, Vector v)
        {
            // The one-column product is copied into a new Vector whose dimension is the matrix's
            // row count.
            var mv = m * (Matrix) v;

            var ret = new Vector(mv.Rows);

            for (var i = 0; i < mv.Rows; ++i)
            {
                ret[i] = mv.Get(i, 0);
            }

            return ret;
        }
    }
}
