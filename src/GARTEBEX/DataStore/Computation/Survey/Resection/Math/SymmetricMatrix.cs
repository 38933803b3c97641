/*
 * Provides a square symmetric matrix that stores only its lower triangle, as jagged rows of
 * growing length. The indexer maps any (row, column) onto that triangle, so writing either half
 * updates both. The arithmetic operators work element by element on fresh clones.
 * InversePositiveDefinite copies the matrix into a RectangularMatrix, factors it with
 * CholeskyDecomposition, and replaces the factor by its inverse with L_inverse. It then multiplies
 * that inverse's transpose by itself and returns the product as a new SymmetricMatrix.
 */
using System;
using System.Linq;
using BaseMatrix = Brimeto.Geodetic.Math.Matrix;
using RectangularMatrix = Brimeto.Geodetic.Math.RectangularMatrix;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Math
{
    [Serializable]
    class SymmetricMatrix : BaseMatrix
    {
        #region Fields
        /// <summary>
        /// Row i has i + 1 entries, for columns 0..i, so a dimension-3 matrix holds 6 numbers
        /// instead of 9.
        /// </summary>
        private double[][] _lowerTriangle;
        #endregion

        #region Constructors
        public SymmetricMatrix(int dimension)
        {
            InitArray(dimension);
            // Every element starts as NaN, so any entry never assigned shows up as NaN in later
            // results.
            this.SetAllElementsTo(double.NaN);
        }
        #endregion

        #region Init
        private void InitArray(int dimension)
        {
            // A dimension of zero or less throws ArgumentException.
            if (dimension < 1)
                throw new ArgumentException("dimension < 1");

            _lowerTriangle = new double[dimension][];
            for (int i = 0; i < dimension; i++)
            {
                _lowerTriangle[i] = new double[i + 1];
            }
        }
        #endregion

        #region Methods
        public void SetAllElementsTo(double d)
        {
            for (int i = 0; i < this.Dimension; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    _lowerTriangle[i][j] = d;
                }
            }
        }
        #endregion

        #region Overrides
        public override int Rows
        {
            get
            {
                return this.Dimension;
            }
        }

        public override int Columns
        {
            get
            {
                return this.Dimension;
            }
        }

        public override double Get(int row, int column)
        {
            return this[row, column];
        }
        #endregion

        #region Indexers
        /// <summary>
        /// Derzeit muss man mit Index bei 0 rechnen für den ersten Eintrag!
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public double this[int row, int column]
        {
            get
            {
                // Indices are 0-based. When row < column the pair is swapped, so [0, 2] and [2, 0]
                // read and write the same slot.
                if (row >= column)
                    return _lowerTriangle[row][column];
                else
                    return _lowerTriangle[column][row];
            }
            set
            {
                if (row >= column)
                    _lowerTriangle[row][column] = value;
                else
                    _lowerTriangle[column][row] = value;
            }
        }
        #endregion

        #region Properties
        public int Dimension
        {
            get
            {
                // The number of jagged rows is the dimension, which is also reported as both Rows
                // and Columns.
                return _lowerTriangle.GetLength(0);
            }
        }
        #endregion

        #region Operators
        public static SymmetricMatrix operator +(SymmetricMatrix m1, SymmetricMatrix m2)
        {
            if (m1.Dimension != m2.Dimension)
                throw new ArgumentException("m1.Dimension != m2.Dimension");

            // The operands must share a dimension. The result is a clone of m1 with m2 added, so
            // neither input changes.
            SymmetricMatrix result = (SymmetricMatrix)m1.Clone();

            for (int i = 0; i < m1.Dimension; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    result._lowerTriangle[i][j] += m2._lowerTriangle[i][j];
                }
            }

            return result;
        }

        public static SymmetricMatrix operator -(SymmetricMatrix m1, SymmetricMatrix m2)
        {
            // Subtraction is m1 plus m2 scaled by -1, which costs an extra clone.
            return m1 + (-1 * m2);
        }

        public static SymmetricMatrix operator *(SymmetricMatrix m, double d)
        {
            SymmetricMatrix result = (SymmetricMatrix)m.Clone();

            for (int i = 0; i < m.Dimension; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    result._lowerTriangle[i][j] *= d;
                }
            }

            return result;
        }


        public static SymmetricMatrix operator *(double d, SymmetricMatrix m)
        {
            return m * d;
        }
        #endregion

        public override object Clone()
        {
            // The new matrix starts NaN-filled, and copying the stored triangle fills every
            // element.
            SymmetricMatrix result = new SymmetricMatrix(this.Dimension);

            for (int i = 0; i < this.Dimension; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    result[i, j] = this[i, j];
                }
            }

            return result;
        }

        /// <summary>
        /// from Golub/Van Loan, Matrix Computations, algo 4.2.1
        /// </summary>
        protected static bool CholeskyDecomposition(RectangularMatrix a, out double[] p)
        {
            if (a.Columns != a.Rows)
                throw new ArgumentException("a.Columns != a.Rows");

            p = new double[a.Columns];

            // The loops are 1-based and index with -1. Column j of the factor L is built from the
            // upper triangle of a (row j, column i ≥ j), which keeps the original values.
            // Off-diagonal entries of L go into the strict lower triangle and the diagonal goes
            // into p. A pivot sum ≤ 0 means the matrix is not positive definite, so the method
            // returns false with a partly overwritten. Example: [[4,2],[2,3]] gives p = (2, √2)
            // and a[1,0] = 1.
            for (int j = 1; j <= a.Columns; j++)
            {
                for (int i = j; i <= a.Columns; i++)
                {
                    double sum = a[j - 1, i - 1];

                    // Subtracts the products of L entries already computed in rows j and i, to the
                    // left of column j.
                    for (int k = j - 1; k >= 1; k--)
                        sum -= a[j - 1, k - 1] * a[i - 1, k - 1];

                    if (i == j)
                    {
                        if (sum <= 0)
                            return false;
                        else
                            p[j - 1] = System.Math.Sqrt(sum);
                    }
                    else
                    {
                        a[i - 1, j - 1] = sum / p[j - 1];
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// from Cholesky.pps
        /// </summary>
        /// <param name="a"></param>
        /// <param name="p"></param>
        private static void L_inverse(RectangularMatrix a, double[] p)
        {
            if (a.Columns != a.Rows || p.Length != a.Columns)
                throw new ArgumentException("a.Columns != a.Rows || p.Length != a.Columns");

            // Overwrites the lower triangle, including the diagonal, with L⁻¹ column by column,
            // taking the diagonal of L from p. For each entry it reads L from row j, columns
            // i..j-1, which are not yet overwritten, and L⁻¹ from column i, rows i..j-1, which are
            // already done. For the example above, L⁻¹ = [[0.5, 0], [-0.354, 0.707]].
            for (int i = 1; i <= a.Columns; i++)
            {
                a[i - 1, i - 1] = 1 / p[i - 1];
                for (int j = i + 1; j <= a.Columns; j++)
                {
                    double sum = 0;
                    for (int k = i; k < j; k++)
                        sum -= a[j - 1, k - 1] * a[k - 1, i - 1];
                    a[j - 1, i - 1] = sum / p[j - 1];
                }
            }
        }

        /// <summary>
        /// computed the inverse of this matrix, assuming it is positive definite
        /// from Cholesky.pps
        /// </summary>
        /// <param name="inverse"></param>
        /// <returns></returns>
        public bool InversePositiveDefinite(out SymmetricMatrix inverse)
        {
            inverse = null;

            RectangularMatrix work = RectangularMatrix.Copy(this);

            double[] p;
            bool r = CholeskyDecomposition(work, out p);

            // On failure, inverse stays null.
            if (!r)
                return false;

            L_inverse(work, p);

            // The upper triangle of work still holds the original values, so it is zeroed to leave
            // only the lower-triangular L⁻¹.
            for (int i = 0; i < this.Dimension; i++)
                for (int j = i + 1; j < this.Dimension; j++)
                    work[i, j] = 0;

            // (L⁻¹)ᵀ·L⁻¹ equals (L·Lᵀ)⁻¹, the inverse. For [[4,2],[2,3]] it gives
            // [[0.375,-0.25],[-0.25,0.5]].
            BaseMatrix qm = work.Transposed * work;
            inverse = SymmetricMatrix.LowerTriangleToSymmetricMatrix(qm);

            return true;
        }

        /// <summary>
        /// converts a quadratic matrix into a SymmetricMatrix that represents its lower triangle
        /// </summary>
        /// <param name="quadraticMatrix"></param>
        /// <returns></returns>
        public static SymmetricMatrix LowerTriangleToSymmetricMatrix(BaseMatrix quadraticMatrix)
        {
            if (quadraticMatrix.Rows != quadraticMatrix.Columns)
                throw new ArgumentException("quadraticMatrix.Rows != quadraticMatrix.Columns");

            SymmetricMatrix result = new SymmetricMatrix(quadraticMatrix.Rows);

            // Only entries on or below the diagonal are read, so anything above it in the input is
            // ignored.
            for (int i = 0; i < quadraticMatrix.Rows; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    result[i, j] = quadraticMatrix.Get(i, j);
                }
            }

            return result;
        }
    }
}
