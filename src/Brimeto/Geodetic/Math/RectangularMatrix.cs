using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// A dense matrix stored in a two-dimensional array; the public constructor gives at least one
    /// row and one column.
    /// </summary>
    public class RectangularMatrix : Matrix
    {
        private double[,] _elements;

        /// <summary>
        /// Leaves storage null, so Rows, Columns and indexing throw until a derived class assigns
        /// it.
        /// </summary>
        protected RectangularMatrix()
        {
            _elements = null;
        }

        /// <summary>
        /// Create a new rectangular matrix
        /// </summary>
        /// <param name="rows">The number of rows for the new matrix</param>
        /// <param name="columns">The number of columns for the new matrix</param>
        public RectangularMatrix(int rows, int columns)
        {
            // Empty dimensions are rejected, so every matrix made this way has at least one
            // element.
            if ((rows < 1) || (columns < 1))
            {
                throw new ArgumentException();
            }

            _elements = new double[rows, columns];

            // Starts every element as NaN, so an element never written shows up as NaN and is not
            // taken for 0.
            SetAllElementsTo(double.NaN);
        }

        public static RectangularMatrix Copy(Matrix from)
        {
            RectangularMatrix result;

            // Copy needs a non-empty source, matching the constructor's rule.
            if (from.Rows < 1 || from.Columns < 1)
            {
                throw new ArgumentException();
            }

            result = new RectangularMatrix(from.Rows, from.Columns);

            for (int row = 0; row < from.Rows; row++)
            {
                for (int col = 0; col < from.Columns; col++)
                {
                    result[row, col] = from.Get(row, col);
                }
            }

            return result;
        }

        /// <summary>
        /// Get the number of rows in the matrix
        /// </summary>
        public override int Rows
        {
            get { return _elements.GetLength(0); }
        }

        /// <summary>
        /// Get the number of columns in the matrix
        /// </summary>
        public override int Columns
        {
            get { return _elements.GetLength(1); }
        }

        /// <summary>
        /// Get / Set the double value at the given row and column index in the matrix
        /// </summary>
        /// <param name="row">Row index</param>
        /// <param name="column">Column index</param>
        public double this[int row, int column]
        {
            get
            {
                // Bounds are checked explicitly, so an out-of-range index throws
                // IndexOutOfRangeException before the array is touched.
                if (row < 0 || row >= Rows) throw new IndexOutOfRangeException();
                if (column < 0 || column >= Columns) throw new IndexOutOfRangeException();
                return _elements[row, column];
            }

            set
            {
                if (row < 0 || row >= Rows) throw new IndexOutOfRangeException();
                if (column < 0 || column >= Columns) throw new IndexOutOfRangeException();
                _elements[row, column] = value;
            }
        }

        /// <summary>
        /// Get the double value at the given row and column index in the matrix
        /// </summary>
        /// <param name="row">Row index</param>
        /// <param name="column">Column index</param>
        public override double Get(int row, int column)
        {
            return this[row, column];
        }

        public void SetAllElementsTo(double d)
        {
            for (int row = 0; row < Rows; row++)
            {
                for (int col = 0; col < Columns; col++)
                {
                    this[row, col] = d;
                }
            }
        }

        /// <summary>
        /// Create a new matrix that is a deep copy of this one.
        /// </summary>
        public override object Clone()
        {
            return RectangularMatrix.Copy(this);
        }
    }
}
