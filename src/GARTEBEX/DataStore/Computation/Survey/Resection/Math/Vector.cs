/*
 * Implements a column vector as a dimension × 1 RectangularMatrix, so it multiplies with matrices
 * directly. The single-index indexer reads and writes column 0. Each operator builds a new Vector,
 * cloning where it changes values, so its operands keep their values. Vector `*` Vector gives the
 * dot product and `%` gives the outer product. Matrix-by-vector results are copied out of the
 * product's first column into a fresh Vector.
 */
using System;
using System.Linq;
using BaseMatrix = Brimeto.Geodetic.Math.Matrix;
using RectangularMatrix = Brimeto.Geodetic.Math.RectangularMatrix;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Math
{
    [Serializable]
    class Vector : RectangularMatrix
    {
        #region Constructors
        protected Vector()
        {
        }

        public Vector(int dimension)
            : base(dimension, 1)
        {
        }

        /// <summary>
        /// Copies the array element by element, so later changes to d do not affect the vector.
        /// </summary>
        public Vector(double[] d)
            : base(d.Length, 1)
        {
            for (int i = 0; i < d.Length; i++)
                this[i] = d[i];
        }
        #endregion

        public override object Clone()
        {
            // Rebuilds the vector through the dimension constructor and copies each component.
            Vector result = new Vector(this.Dimension);

            for (int i = 0; i < this.Dimension; i++)
                result[i] = this[i];

            return result;
        }

        #region Indexers
        public double this[int row]
        {
            get
            {
                return this[row, 0];
            }
            set
            {
                this[row, 0] = value;
            }
        }
        #endregion

        #region Properties
        public int Dimension
        {
            get
            {
                return this.Rows;
            }
        }
        #endregion

        #region Operators
        public static Vector operator +(Vector v1, Vector v2)
        {
            if (v1.Dimension != v2.Dimension)
                throw new ArgumentException("v1.Dimension != v2.Dimension");

            Vector result = (Vector)v1.Clone();

            for (int i = 0; i < v1.Dimension; i++)
            {
                result[i] += v2[i];
            }

            return result;
        }

        public static Vector operator -(Vector v1, Vector v2)
        {
            return v1 + (-1 * v2);
        }

        public static double operator *(Vector v1, Vector v2)
        {
            // v1ᵀ·v2 is a 1×1 matrix whose single element is the dot product, so (1,2,3)·(4,5,6) =
            // 32. The cast to BaseMatrix selects the base matrix product instead of the
            // matrix-by-vector operator below.
            return (v1.Transposed * (BaseMatrix)v2).Get(0, 0);
        }

        public static BaseMatrix operator %(Vector v1, Vector v2)
        {
            // Multiplies a column by a row, an n×1 by 1×m product, giving the n×m outer product.
            return v1 * v2.Transposed;
        }

        public static Vector operator *(Vector v, double d)
        {
            Vector result = (Vector)v.Clone();

            for (int i = 0; i < v.Dimension; i++)
            {
                result[i] = v[i] * d;
            }

            return result;
        }

        public static Vector operator *(double d, Vector v)
        {
            return v * d;
        }

        public static Vector operator *(BaseMatrix m, Vector v)
        {
            // The cast routes to the base matrix product. Only column 0 of it is copied into the
            // result.
            BaseMatrix product = m * (BaseMatrix)v;

            Vector result = new Vector(product.Rows);

            for (int i = 0; i < product.Rows; i++)
            {
                result[i] = product.Get(i, 0);
            }

            return result;
        }
        #endregion

		public static Vector PreciseMultiply(BaseMatrix m, Vector v)
		{
			// Works like the matrix-by-vector operator but uses the base class's PreciseMultiply
			// for the product.
			BaseMatrix product = BaseMatrix.PreciseMultiply(m,v);

			Vector result = new Vector(product.Rows);

			for (int i = 0; i < product.Rows; i++)
			{
				result[i] = product.Get(i, 0);
			}

			return result;
		}


		/// <summary>
		/// euclidian distance
		/// </summary>
		public double Distance
		{
			get
			{
				// Returns the square root of the sum of squares, so (3, 4) gives 5.
				double result = 0;

				for (int i = 0; i < this.Dimension; i++)
					result += this[i] * this[i];

				return System.Math.Sqrt(result);
			}
		}

		/// <summary>
		/// copy to array
		/// </summary>
		public double[] ToArray
		{
			get
			{
				// Returns a new array on each read, so changing it does not alter the vector.
				double[] result = new double[this.Dimension];

				for (int i = 0; i < this.Dimension; i++)
					result[i] = this[i];

				return result;
			}
		}

		/// <summary>
		/// components of this vector from Start to Start + Length - 1
		/// </summary>
		/// <param name="start"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		public Vector SubVector(int start, int length)
		{
			// Copies components start through start + length - 1 into a new vector. For example,
			// (1,2,3,4).SubVector(1, 2) gives (2, 3).
			double[] result = new double[length];

			for (int i = start; i < start + length; i++)
				result[i - start] = this[i];

			return new Vector(result);
		}
	}
}
