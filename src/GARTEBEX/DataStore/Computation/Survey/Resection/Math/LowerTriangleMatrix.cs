using System;
using BaseMatrix = Brimeto.Geodetic.Math.Matrix;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Math
{
    /// <summary>
    /// A square matrix that is zero above the diagonal; only the lower triangle is stored. Used for
    /// the Cholesky factor and its inverse.
    /// </summary>
    [Serializable]
    class LowerTriangleMatrix : BaseMatrix
    {
        private readonly double[][] _lowerTriangle;

        public LowerTriangleMatrix(int dimension)
        {
            if (dimension < 1)
                throw new ArgumentException("dimension < 1");

            _lowerTriangle = new double[dimension][];
            for (int i = 0; i < dimension; i++)
                _lowerTriangle[i] = new double[i + 1];
        }

        public int Dimension => _lowerTriangle.Length;

        public override int Rows => Dimension;

        public override int Columns => Dimension;

        public override double Get(int row, int column) => this[row, column];

        /// <summary>
        /// Reads above the diagonal give 0; writes there throw.
        /// </summary>
        public double this[int row, int column]
        {
            get => row >= column ? _lowerTriangle[row][column] : 0.0;
            set
            {
                if (row < column)
                    throw new ArgumentException("row < column");
                _lowerTriangle[row][column] = value;
            }
        }

        public override object Clone()
        {
            var result = new LowerTriangleMatrix(Dimension);
            for (int i = 0; i < Dimension; i++)
                for (int j = 0; j <= i; j++)
                    result[i, j] = this[i, j];
            return result;
        }
    }
}
