using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// Operators here build RectangularMatrix results and leave both operands unchanged.
    /// </summary>
    public abstract class Matrix
    {
        /// <summary>
        /// Get the number of rows in the matrix
        /// </summary>
        public abstract int Rows
        { get; }

        /// <summary>
        /// Get the number of columns in the matrix
        /// </summary>
        public abstract int Columns
        { get; }

        /// <summary>
        /// Get the double value at the given row and column index in the matrix
        /// </summary>
        /// <param name="row">Row index</param>
        /// <param name="column">Column index</param>
        public abstract double Get(int row, int column);

        /// <summary>
        /// Create a new matrix that is a deep copy of this one.
        /// </summary>
        public abstract object Clone();

        /// <summary>
        /// Multiplies the left matrix by the right matrix and returns a new matrix representing the result
        /// </summary>
        public static Matrix operator *(Matrix m1, Matrix m2)
        {
            int j, k, i;
            RectangularMatrix result;

            // Inner dimensions must agree; an m-by-n times n-by-p product is m-by-p.
            if (m1.Columns != m2.Rows)
                throw new ArgumentException();

            result = new RectangularMatrix(m1.Rows, m2.Columns);

            for (i = 0; i < m1.Rows; i++)
            {
                for (j = 0; j < m2.Columns; j++)
                {
                    // The result starts as NaN, so each cell has to be zeroed before summing.
                    result[i, j] = 0.0;

                    for (k = 0; k < m1.Columns; k++)
                    {
                        result[i, j] += m1.Get(i, k) * m2.Get(k, j);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Multiplies like the * operator, but sums each row-by-column product with compensated
        /// (Kahan) summation, so long rows lose less to rounding.
        /// </summary>
        public static Matrix PreciseMultiply(Matrix m1, Matrix m2)
        {
            if (m1.Columns != m2.Rows)
                throw new ArgumentException();

            var result = new RectangularMatrix(m1.Rows, m2.Columns);

            for (var i = 0; i < m1.Rows; i++)
            {
                for (var j = 0; j < m2.Columns; j++)
                {
                    double sum = 0.0, compensation = 0.0;

                    for (var k = 0; k < m1.Columns; k++)
                    {
                        var y = m1.Get(i, k) * m2.Get(k, j) - compensation;
                        var t = sum + y;
                        compensation = (t - sum) - y;
                        sum = t;
                    }

                    result[i, j] = sum;
                }
            }

            return result;
        }

        /// <summary>
        /// Adds the left matrix by the right matrix and returns a new matrix representing the result
        /// </summary>
        public static Matrix operator +(Matrix m1, Matrix m2)
        {
            RectangularMatrix result;
            int i, j;

            // Addition needs identical shapes; otherwise ArgumentException is thrown.
            if (m1.Rows != m2.Rows || m1.Columns != m2.Columns)
                throw new ArgumentException();


            // Copying the left operand means adding only the right values in place.
            result = RectangularMatrix.Copy(m1);

            // Perform the addition
            for (i = 0; i < m1.Rows; i++)
            {
                for (j = 0; j < m1.Columns; j++)
                {
                    result[i, j] += m2.Get(i, j);
                }
            }

            return result;
        }

        /// <summary>
        /// Subtracts the left matrix by the right matrix and returns a new matrix representing the result
        /// </summary>
        public static Matrix operator -(Matrix m1, Matrix m2)
        {
            // Computed as m1 + (-1 * m2), so the shape check is the one in addition and an extra
            // scaled copy of m2 is made.
            return (m1 + (-1.0 * m2));
        }

        /// <summary>
        /// Multiplies the left matrix by the double and returns a new matrix representing the result
        /// </summary>
        public static Matrix operator *(Matrix m, double d)
        {
            int i, j;
            RectangularMatrix result;

            // Works on a copy, so m keeps its values.
            result = RectangularMatrix.Copy(m);

            for (i = 0; i < m.Rows; i++)
            {
                for (j = 0; j < m.Columns; j++)
                {
                    result[i, j] *= d;
                }
            }

            return result;
        }

        /// <summary>
        /// Multiplies the double by the matrix and returns a new matrix representing the result
        /// </summary>
        public static Matrix operator *(double d, Matrix m)
        {
            return (m * d);
        }

        /// <summary>
        /// Get the transpose of the matrix
        /// </summary>
        public Matrix Transposed
        {
            get
            {
                int i, j;
                RectangularMatrix result;

                // Swapped dimensions: a 2-by-3 matrix gives a 3-by-2 result.
                result = new RectangularMatrix(Columns, Rows);

                for (i = 0; i < Rows; i++)
                {
                    for (j = 0; j < Columns; j++)
                    {
                        result[j, i] = Get(i, j);
                    }
                }

                return result;
            }
        }
    }
}
