/*
 * Holds a square matrix in a row-indexed sparse layout, with the diagonal in a dense leading
 * segment of two parallel arrays and each row's off-diagonal values after it in ascending column
 * order, plus products, sums, splits and Cholesky routines on that layout. Builders lay out marker
 * slots with CreateSparseArrays, fill diagonals, append each row's run and set row pointers, then
 * call the constructor, which copies and validates the arrays. Products and sums read their
 * operands' arrays directly and take explicit result sizes, padding the result to a square.
 * CholeskyDecomposition yields L, Cholesky_Linverse inverts it in place, and CholeskyFullInverse
 * forms the full inverse.
 */
using System;
using System.Collections.Generic;
using BaseMatrix = Brimeto.Geodetic.Math.Matrix;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Math
{
    /// <summary>
    /// A square matrix of Dimension rows; the arrays are indexed 1-based for rows and columns,
    /// while Get, the indexer and the Cholesky, LinvRowN_mal_AtRowM and TripleProduct routines take
    /// 0-based indices.
    /// </summary>
    internal sealed class SparseMatrix : BaseMatrix
    {
        /// <summary>
        /// Slot 0 holds int.MaxValue; slots 1..Dimension hold the index where each row's
        /// off-diagonal run starts, slot Dimension+1 holds the end of the last run (equal to the
        /// array length), and every later slot holds the 1-based column of the value at the same
        /// index in _sa.
        /// </summary>
        private readonly int[] _ija;
        /// <summary>
        /// Slots 1..Dimension hold the diagonal, slots 0 and Dimension+1 hold NaN, and from
        /// Dimension+2 on the off-diagonal values pair index for index with _ija. Example:
        /// [[4,1],[0,3]] is stored as _ija = {MaxValue, 4, 5, 5, 2} and _sa = {NaN, 4, 3, NaN, 1}.
        /// </summary>
        private readonly double[] _sa;

        /// <summary>
        /// Copies both lists and throws ArgumentException for any layout that breaks the format, so
        /// each instance satisfies it; the checks below are what every builder in this class must
        /// produce.
        /// </summary>
        public SparseMatrix(IList<int> ija, IList<double> sa)
        {
            // A null list or a length mismatch is rejected before anything is copied.
            if (ija == null || sa == null || ija.Count != sa.Count)
            {
                throw new ArgumentException("SparseMatrix arrays filled incorrectly");
            }

            // Copying means later changes to the passed lists do not reach this instance.
            _ija = new int[ija.Count];
            _sa = new double[ija.Count];
            for (int i = 0; i < ija.Count; i++)
            {
                _ija[i] = ija[i];
                _sa[i] = sa[i];
            }

            // The marker slot and the first row pointer must exist before Dimension can be read.
            if (_ija.Length < 2)
            {
                throw new ArgumentException("SparseMatrix arrays filled incorrectly");
            }
            // The first run start bounds the header, and the slot just before it, the last row's
            // end pointer, must equal the total length so no value lies past the last row. In the
            // 2x2 example _ija[1] = 4 and _ija[3] = 5 equals the length 5.
            if (_ija[1] > _ija.Length || _ija.Length != _ija[_ija[1] - 1])
            {
                throw new ArgumentException("SparseMatrix arrays filled incorrectly");
            }

            // Row starts must be non-decreasing from Dimension+2 and stay within the arrays; an
            // empty row has the same start as the next row.
            int next = Dimension + 2;
            for (int i = 1; i <= Dimension; i++)
            {
                if (_ija[i] < next)
                {
                    throw new ArgumentException("SparseMatrix arrays filled incorrectly");
                }
                next = _ija[i];
                if (_ija[i] < (Dimension + 2) || _ija[i] > _ija.Length)
                {
                    throw new ArgumentException("SparseMatrix arrays filled incorrectly");
                }

                // Within a row, columns must strictly increase and lie in 1..Dimension; the binary
                // searches, merges and early breaks further down rely on this order.
                int j = 0;
                for (int k = _ija[i]; k <= (_ija[i + 1] - 1); k++)
                {
                    int loc = _ija[k];
                    if (loc <= j)
                    {
                        throw new ArgumentException("SparseMatrix arrays filled incorrectly");
                    }
                    j = loc;
                    if (loc < 1 || loc > Dimension)
                    {
                        throw new ArgumentException("SparseMatrix arrays filled incorrectly");
                    }
                }
            }
            // Slot 0 of both arrays and _sa[Dimension+1], the separator between diagonal and
            // off-diagonal values, must still hold the markers that CreateSparseArrays writes.
            if (_ija[0] != int.MaxValue || !double.IsNaN(_sa[0]) || !double.IsNaN(_sa[Dimension + 1]))
            {
                throw new ArgumentException("SparseMatrix arrays filled incorrectly");
            }
        }

        /// <summary>
        /// returns null if a block could not be inverted.
        /// -1 in the sizes array means the corresponding block did not fit its size,
        /// -2 means the corresponding matrix was not positive definite.
        /// </summary>
        /// <param name="sizes">[in][out]</param>
        public SparseMatrix InvertBlockDiagonal(int[] sizes)
        {
            // startRows holds 0-based prefix sums of the block sizes: sizes {2, 3} gives {0, 2,
            // 5}, so block i covers rows startRows[i] to startRows[i+1]-1.
            int[] startRows = new int[sizes.Length + 1];
            {
                int currentItem = 0;
                int currentRow = 0;
                startRows[currentItem] = currentRow;
                foreach (int blockSize in sizes)
                {
                    currentRow += blockSize;
                    startRows[++currentItem] = currentRow;
                }
                // Blocks may cover fewer rows than the matrix but not more; rows after the last
                // block come out with a zero diagonal and no entries.
                if (Dimension < currentRow)
                {
                    throw new ArgumentException("Sizes[] specifies more blocks than the matrix has");
                }
            }

            // Once any block fails, later blocks are still checked for the -1 width case but are
            // no longer inverted, so at most one -2 is written.
            bool fail = false;
            SymmetricMatrix[] sqBlocks = new SymmetricMatrix[sizes.Length];
            for (int i = 0; i < sizes.Length; i++)
            {
                int blockSize = sizes[i];
                // 1-based number of the block's first row, which is also the 1-based column that
                // maps to local column 0.
                int start = startRows[i] + 1;
                {//Fill-in square matrix
                    SymmetricMatrix sq = new SymmetricMatrix(blockSize);
                    sq.SetAllElementsTo(0.0);
                    int maxCol = blockSize - 1;
                    int ourRow = start;
                    // fromRow and toRow bound the off-diagonal run of the current source row
                    // ourRow.
                    int fromRow = _ija[start];
                    int toRow = _ija[start + 1];
                    for (int j = 0; j < blockSize; j++)
                    {
                        // A row with more off-diagonal entries than the block has other columns
                        // cannot lie inside it; a row of a 3x3 block can hold at most 2.
                        if ((toRow - fromRow) > maxCol)
                        {
                            fail = true;
                            sizes[i] = -1;
                            break;//safety first
                        }

                        // Local row j is source row ourRow, whose diagonal goes to sq[j, j].
                        sq[j, j] = _sa[ourRow];
                        for (int k = fromRow; k < toRow; k++)
                        {
                            // _ija[k] - start turns the stored 1-based column into the block's
                            // 0-based column; entries are expected to lie inside the block.
                            sq[j, _ija[k] - start] = _sa[k];
                        }

                        // Consecutive rows' runs are adjacent, so this row's end is the next row's
                        // start and only the next end pointer has to be read.
                        fromRow = toRow;
                        if (j + 1 < blockSize)
                        {
                            toRow = _ija[++ourRow + 1];
                        }
                    }

                    // InversePositiveDefinite reports failure through its return value and writes
                    // its result straight into the inverses array.
                    if (!fail && !sq.InversePositiveDefinite(out sqBlocks[i]))
                    {
                        fail = true;
                        sizes[i] = -2;
                    }
                }
            }

            if (fail)
            {
                return null;
            }

            // The inverses are reassembled row by row into a matrix of the original Dimension,
            // starting with a zero diagonal everywhere.
            SparseMatrixHelper helper = new SparseMatrixHelper(Dimension, 0, 0);
            foreach (SymmetricMatrix block in sqBlocks)
            {
                int d = block.Dimension;
                // Each block starts at the helper's current 0-based row, which equals the block's
                // first source row because earlier blocks advanced the helper once per row.
                int currentRow = helper.CurrentRow;
                for (int i = 0; i < d; i++)
                {
                    for (int j = 0; j < d; j++)
                    {
                        // All d by d values are added, zeros included; AddElement routes the one
                        // whose column equals the current row into the diagonal slot, and columns
                        // arrive in ascending order as the constructor requires.
                        helper.AddElement(j + currentRow, block[i, j]);
                    }
                    helper.AdvanceRow();
                }
            }
            return helper.SparceMatrix;
        }

        /// <param name="sourceDimension">If null, Dimension has the same meaning as if it were not null.</param>
        public void SplitIntoQuadrants(int? sourceDimension, int startRow, int startCol,
            out SparseMatrix a00, out SparseMatrix a01, out SparseMatrix a10, out SparseMatrix a11)
        {
            // A null sourceDimension uses the full Dimension; otherwise only the first dim source
            // rows are split, and dim also sets the far quadrant sizes dim - startRow and dim -
            // startCol.
            int dim = sourceDimension == null ? Dimension : sourceDimension.Value;
            // Each quadrant is built square, sized to the larger of its row and column count, and
            // its column offset turns source columns into local ones; with dim 5, startRow 2 and
            // startCol 3, a01 has size max(2, 2) = 2 and a10 has max(3, 3) = 3.
            SparseMatrixHelper helper00 = new SparseMatrixHelper(System.Math.Max(startRow, startCol), 0, 0);
            SparseMatrixHelper helper01 = new SparseMatrixHelper(System.Math.Max(startRow, dim - startCol), 0, startCol);
            SparseMatrixHelper helper10 = new SparseMatrixHelper(System.Math.Max(dim - startRow, startCol), startRow, 0);
            SparseMatrixHelper helper11 = new SparseMatrixHelper(System.Math.Max(dim - startRow, dim - startCol), startRow, startCol);

            for (int i = 0; i < dim; i++)
            {
                // iFrom is the 0-based source column; for the diagonal value it equals the row.
                int iFrom = i;
                double newVal = _sa[i + 1];
                // Rows above startRow feed the top quadrants and columns left of startCol feed the
                // left ones.
                if (i < startRow)
                {//->00 or ->01
                    if (iFrom < startCol)
                    {
                        helper00.AddElement(iFrom, newVal);
                    }
                    else
                    {
                        helper01.AddElement(iFrom, newVal);
                    }
                }
                else
                {//->10 or ->11
                    if (iFrom < startCol)
                    {
                        helper10.AddElement(iFrom, newVal);
                    }
                    else
                    {
                        helper11.AddElement(iFrom, newVal);
                    }
                }

                // The row's off-diagonal entries are routed the same way, with the stored 1-based
                // column turned 0-based.
                for (int j = _ija[i + 1]; j < _ija[i + 2]; j++)
                {
                    iFrom = _ija[j] - 1;
                    newVal = _sa[j];
                    if (i < startRow)
                    {//->00 or ->01
                        if (iFrom < startCol)
                        {
                            helper00.AddElement(iFrom, newVal);
                        }
                        else
                        {
                            helper01.AddElement(iFrom, newVal);
                        }
                    }
                    else
                    {//->10 or ->11
                        if (iFrom < startCol)
                        {
                            helper10.AddElement(iFrom, newVal);
                        }
                        else
                        {
                            helper11.AddElement(iFrom, newVal);
                        }
                    }
                }

                // Top helpers advance on every source row and bottom helpers only from startRow
                // on, so a bottom quadrant's local row 1 is source row startRow; AdvanceRow
                // ignores calls past a helper's own size, and extra top advances only leave empty
                // padding rows.
                helper00.AdvanceRow();
                helper01.AdvanceRow();
                if (i >= startRow)
                {
                    helper10.AdvanceRow();
                    helper11.AdvanceRow();
                }
            }

            // Reading SparceMatrix fills the pointer slots of rows never reached and builds
            // validated instances.
            a00 = helper00.SparceMatrix;
            a01 = helper01.SparceMatrix;
            a10 = helper10.SparceMatrix;
            a11 = helper11.SparceMatrix;
        }

        /// <summary>
        /// Flips the sign of every stored value in place; the NaN markers stay NaN, so the layout
        /// stays valid and the matrix becomes its negative.
        /// </summary>
        public void Negate()
        {
            for (int i = 0; i < _sa.Length; i++)
            {
                _sa[i] = -_sa[i];
            }
        }

        /// <summary>
        /// Converts a dense square matrix to the two-array layout, keeping off-diagonal values
        /// whose magnitude exceeds thresh; diagonals are always stored, even when zero.
        /// </summary>
        private static void MatrixToArrays(BaseMatrix from, double thresh, out List<int> ija, out List<double> sa)
        {
            if (from.Columns != from.Rows || thresh < 0.0)
            {
                throw new ArgumentException("from.Columns != from.Rows || thresh < 0");
            }
            if (from.Columns < 1)
            {
                throw new ArgumentException("from.Columns < 1");
            }

            int dim = from.Columns;

            CreateSparseArrays(dim, out ija, out sa);

            // Diagonal values fill slots 1..dim, ahead of any off-diagonal value.
            for (int i = 1; i <= dim; i++)
            {
                sa[i] = from.Get(i - 1, i - 1);
            }

            ija[1] = dim + 2;
            // stepper is the index of the last off-diagonal slot written, so stepper + 1 ends row
            // i. For [[4,1],[0,3]] with thresh 0, row 1 appends the 1 at index 4 and sets ija[2] =
            // 5; row 2 adds nothing and sets ija[3] = 5.
            int stepper = dim + 1;

            for (int i = 1; i <= dim; i++)
            {
                for (int j = 1; j <= dim; j++)
                {
                    // Columns are scanned in ascending order, giving the sorted runs the
                    // constructor demands; with thresh 0 only exact zeros are dropped.
                    if (System.Math.Abs(from.Get(i - 1, j - 1)) > thresh && i != j)
                    {
                        stepper++;
                        sa.Add(from.Get(i - 1, j - 1));
                        ija.Add(j);
                    }
                }

                ija[i + 1] = stepper + 1;
            }
        }

        /// <summary>
        /// Builds a sparse copy of a dense square matrix; throws ArgumentException for a non-square
        /// or empty matrix or a negative thresh.
        /// </summary>
        public static SparseMatrix Copy(BaseMatrix from, double thresh)
        {
            List<int> ija; List<double> sa;
            MatrixToArrays(from, thresh, out ija, out sa);

            return new SparseMatrix(ija, sa);
        }

        public override int Rows
        {
            get { return Dimension; }
        }
        public override int Columns
        {
            get { return Dimension; }
        }
        /// <summary>
        /// Takes 0-based indices, like the indexer it delegates to.
        /// </summary>
        public override double Get(int row, int column)
        {
            return this[row, column];
        }

        /// <summary>
        /// The first off-diagonal run always starts at Dimension + 2, so the size is read back from
        /// _ija[1].
        /// </summary>
        public int Dimension
        {
            get { return _ija[1] - 2; }
        }
        /// <summary>
        /// Takes 0-based indices and shifts them to the 1-based layout; the diagonal is read
        /// directly, an off-diagonal value costs a linear scan of the row's run, and anything not
        /// stored reads as 0. Out-of-range indices throw ArgumentException.
        /// </summary>
        public double this[int row, int column]
        {
            get
            {
                if (row < 0 || row >= Dimension || column < 0 || column >= Dimension)
                {
                    throw new ArgumentException("row < 0 || row >= Dimension || column < 0 || column >= Dimension");
                }

                ++row;
                ++column;
                if (row == column)
                {
                    return _sa[row];
                }
                for (int i = _ija[row]; i <= (_ija[row + 1] - 1); i++)
                {
                    if (_ija[i] == column)
                    {
                        return _sa[i];
                    }
                }
                return 0.0;
            }
        }

        /// <summary>
        /// Passes copies of both arrays to the constructor, which copies and validates them again.
        /// </summary>
        public override object Clone()
        {
            return new SparseMatrix((int[])_ija.Clone(), (double[])_sa.Clone());
        }

        /// <summary>
        /// Builds the transpose: for each column every row is scanned for an entry in that column,
        /// and the hits become the new row in ascending source-row order, so each new run is
        /// already sorted. The cost grows with Dimension times the number of stored entries.
        /// </summary>
        public SparseMatrix TransposedSparse
        {
            get
            {
                CreateSparseArrays(Dimension, out List<int> ija, out List<double> sa);

                // The new first run starts at the same Dimension + 2 index, and index then tracks
                // the running end pointer.
                int index = _ija[1];
                ija[1] = index;

                List<int>[] tempIja = new List<int>[Dimension];
                List<double>[] tempSa = new List<double>[Dimension];

                for (int col = 1; col < Dimension + 1; col++)
                {
                    List<int> ijaRow = tempIja[col - 1] = new List<int>();
                    List<double> saRow = tempSa[col - 1] = new List<double>();
                    for (int row = 1; row <= Dimension; row++)
                    {
                        if (row == col)
                        {
                            // The diagonal is unchanged by transposition.
                            sa[row] = _sa[row];
                        }
                        for (int j = _ija[row]; j < _ija[row + 1]; j++)
                        {
                            if (_ija[j] == col)
                            {
                                ijaRow.Add(row);
                                saRow.Add(_sa[j]);
                            }
                        }
                    }
                }

                for (int row = 0; row < Dimension; row++)
                {
                    List<int> ijaRow = tempIja[row]; List<double> saRow = tempSa[row];
                    for (int i = 0; i < ijaRow.Count; i++)
                    {
                        ija.Add(ijaRow[i]);
                        sa.Add(saRow[i]);
                        index++;
                    }

                    // ija[row + 2] is the end pointer of 0-based row row, that is 1-based row row
                    // + 1.
                    ija[row + 2] = index;
                }

                return new SparseMatrix(ija, sa);
            }
        }

        /// <summary>
        /// Creates the dim + 2 header slots filled with int.MaxValue and NaN; builders overwrite
        /// slots 1..dim+1 and append off-diagonal values after them, while slot 0 and sa[dim+1]
        /// keep the markers the constructor checks.
        /// </summary>
        private static void CreateSparseArrays(int dim, out List<int> ija, out List<double> sa)
        {
            ija = new List<int>();
            sa = new List<double>();
            for (int i = 0; i <= dim + 1; i++)
            {
                ija.Add(int.MaxValue);
                sa.Add(double.NaN);
            }
        }

        /// <summary>
        /// Full product of a with the transpose of b at a's size; b must have at least a's
        /// Dimension.
        /// </summary>
        public static SparseMatrix A_times_Bt(SparseMatrix a, SparseMatrix b, double thresh)//thresh = 0.0
        {
            return A_times_Bt(a, b, a.Dimension, a.Dimension, thresh);
        }

        /// <summary>
        /// Element (row, col) of a times the transpose of b is the dot product of row row of a with
        /// row col of b, for the leading result_rows by result_columns block; the result is padded
        /// to a square of max(result_rows, result_columns). With a = b = [[4,1],[0,3]], (1,1) is
        /// 4*4 + 1*1 = 17 and (1,2) is 1*3 = 3.
        /// </summary>
        public static SparseMatrix A_times_Bt(SparseMatrix a, SparseMatrix b,
            int result_rows, int result_columns, double thresh)//thresh = 0.0
        {
            if (result_rows > a.Dimension || result_columns > b.Dimension || result_rows < 0 || result_columns < 0 || thresh < 0.0)
            {
                throw new ArgumentException(
                    "result_rows > a.Dimension || result_columns > b.Dimension || result_rows < 0 || result_columns < 0 || || thresh < 0");
            }

            int dim = System.Math.Max(result_rows, result_columns);

            CreateSparseArrays(dim, out List<int> ija, out List<double> sa);

            int k = dim + 2; ija[1] = k;

            // Off-diagonal results are gathered per row because their count is unknown until the
            // row is done, and the runs must be appended in row order.
            Dictionary<int, List<int>> tempIja = new Dictionary<int, List<int>>();
            Dictionary<int, List<double>> tempSa = new Dictionary<int, List<double>>();
            for (int row = 1; row <= result_rows; row++)
            {
                tempIja.Add(row, new List<int>());
                tempSa.Add(row, new List<double>());
            }

            for (int row = 1; row < result_rows + 1; row++)
            {
                for (int col = 1; col <= result_columns; col++)
                {
                    double sum = 0.0;
                    // Both diagonals sit at column row, so they pair only when row equals col.
                    if (row == col)
                    {
                        sum = a._sa[row] * b._sa[col];//diagonal element
                    }

                    SparseMatrix lsp = a, ssp = b;
                    int aRowPointerStart = a._ija[row], aRowPointerEnd = a._ija[row + 1] - 1,
                        bRowPointerStart = b._ija[col], bRowPointerEnd = b._ija[col + 1] - 1;
                    int aRow = row, aCol = col;
                    // The row with fewer stored entries drives the loop and the other is searched;
                    // since ssp's row is then at least as long as lsp's, an empty ssp row means an
                    // empty lsp row and the loop below does not run. aRow becomes lsp's row number
                    // and aCol ssp's.
                    if (aRowPointerEnd - aRowPointerStart > bRowPointerEnd - bRowPointerStart)
                    {//we iterate over the short half, search in the long half
                        SparseMatrix temp1 = lsp; lsp = ssp; ssp = temp1;//swap
                        int temp2 = aRowPointerStart; aRowPointerStart = bRowPointerStart; bRowPointerStart = temp2;
                        int temp3 = aRowPointerEnd; aRowPointerEnd = bRowPointerEnd; bRowPointerEnd = temp3;
                        int temp4 = aRow; aRow = aCol; aCol = temp4;
                    }

                    int locFromInSsp, locToInSsp;//for dense arrays
                    int kk;
                    int locFirst;

                    //prepare for binary tree search if possible
                    if (bRowPointerStart <= bRowPointerEnd)
                    {
                        // Pairs lsp's diagonal, which sits at column aRow, with an entry of ssp's
                        // row at that column, if any; the first and last columns are checked
                        // directly and the rest by bisection. In the (1,2) example the swap makes
                        // lsp row 2 of b, and its diagonal 3 meets a's entry 1 at column 2.
                        locFromInSsp = ssp._ija[bRowPointerStart];
                        locToInSsp = ssp._ija[bRowPointerEnd];
                        if (aRow >= locFromInSsp && aRow <= locToInSsp)
                        {
                            if (locFromInSsp == aRow)
                            {
                                sum += lsp._sa[aRow] * ssp._sa[bRowPointerStart];
                            }
                            else if (locToInSsp == aRow)
                            {
                                sum += lsp._sa[aRow] * ssp._sa[bRowPointerEnd];
                            }
                            else
                            {
                                int from = bRowPointerStart;
                                int to = bRowPointerEnd;
                                int mid;
                                // The bisection narrows from and to around aRow and ends when the
                                // midpoint stops moving, once from and to are adjacent; a column
                                // that is not stored contributes nothing.
                                int kkMid = (to + from) / 2;
                                do
                                {
                                    int loc;
                                    if ((loc = ssp._ija[kkMid]) == aRow)
                                    {
                                        sum += lsp._sa[aRow] * ssp._sa[kkMid];
                                        break;
                                    }
                                    if (loc > aRow)
                                    {
                                        to = kkMid;
                                    }
                                    else
                                    {
                                        from = kkMid;
                                    }

                                    mid = kkMid;
                                    kkMid = (to + from) / 2;
                                } while (kkMid != mid);
                            }
                        }
                    }

                    kk = bRowPointerStart;
                    for (int jj = aRowPointerStart, kkFrom = bRowPointerStart, kkTo = bRowPointerEnd, first = 1; jj <= aRowPointerEnd; jj++)
                    {

                        int intLoc;
                        // An lsp entry at column aCol meets ssp's diagonal.
                        if ((intLoc = lsp._ija[jj]) == aCol)
                        {
                            sum += lsp._sa[jj] * ssp._sa[aCol];
                            continue;
                        }

                        // For the first remaining lsp entry, kk is placed by the same range check
                        // and bisection in ssp's run; later entries have larger columns and
                        // continue the walk from kk without searching again.
                        if (first == 1)
                        {
                            first = 0;//setting up kk for the 1st time
                            locFromInSsp = ssp._ija[kkFrom];
                            locToInSsp = ssp._ija[kkTo];
                            //non-zero only if aCol lies between kkFrom and kkTo
                            if (intLoc < locFromInSsp || intLoc > locToInSsp)
                            {
                                continue;
                            }

                            if (locFromInSsp == intLoc)
                            {
                                kk = kkFrom;
                                sum += lsp._sa[jj] * ssp._sa[kk];
                                continue;
                            }
                            else if (locToInSsp == intLoc)
                            {
                                kk = kkTo;
                                sum += lsp._sa[jj] * ssp._sa[kk];
                                continue;
                            }

                            int from = kkFrom;
                            int to = kkTo;
                            int mid;
                            int kkMid = (to + from) / 2;
                            do
                            {
                                int loc;
                                if ((loc = ssp._ija[kkMid]) == intLoc)
                                {
                                    kk = kkMid;
                                    break;
                                }

                                if (loc > intLoc)
                                {
                                    to = kkMid;
                                }
                                else
                                {
                                    // Updating kk here means a search that finds nothing leaves kk
                                    // at the last entry known to lie below intLoc, where the walk
                                    // below then starts.
                                    from = kk = kkMid;
                                }

                                mid = kkMid;
                                kkMid = (to + from) / 2;
                            } while (kkMid != mid);
                        }

                        // Merge step: skip ssp entries with smaller columns, add on a match, stop
                        // at the first larger column; kk stays there for the next lsp entry.
                        while (kk <= kkTo)
                        {
                            if ((locFirst = ssp._ija[kk]) < intLoc)
                            {
                                kk++;
                                continue;
                            }
                            if (locFirst != intLoc)
                            {
                                break;
                            }
                            sum += lsp._sa[jj] * ssp._sa[kk++];
                        }
                    }

                    // Diagonal results are kept even when below thresh.
                    if (row == col)
                    {
                        sa[row] = sum;
                    }
                    else
                    {
                        if (System.Math.Abs(sum) > thresh)
                        {
                            tempSa[row].Add(sum);
                            tempIja[row].Add(col);
                        }
                    }
                }
                // A row past result_columns never meets col == row, so its diagonal is set to zero
                // here.
                if (double.IsNaN(sa[row]))
                {
                    sa[row] = 0.0;
                }
            }

            // Rows are appended in order, with k as the running end pointer from dim + 2. In the
            // example, row 1 gets its 3 at index 4 and ija[2] = 5, row 2 gets its 3 at index 5 and
            // ija[3] = 6.
            for (int i = 1; i <= result_rows; i++)
            {
                sa.AddRange(tempSa[i]);
                ija.AddRange(tempIja[i]);

                k += tempSa[i].Count;
                ija[i + 1] = k;
            }

            // Padding rows, present when result_columns exceeds result_rows, were never written,
            // so their slots must still hold the markers; they get empty runs and a zero diagonal.
            for (int i = result_rows + 1; i <= dim; i++)
            {
                if (ija[i + 1] != int.MaxValue)   // Any row containing a diagonal or lower-triangular element would not be empty.
                {
                    throw new InvalidOperationException();
                }
                ija[i + 1] = k;

                if (!double.IsNaN(sa[i]))
                {// Any row containing a diagonal or lower-triangular element would not be empty.
                    throw new InvalidOperationException();
                }
                sa[i] = 0.0;
            }

            return new SparseMatrix(ija, sa);
        }

        /// <summary>
        /// Element (row, col) sums each stored value of a's row row times b at row col - 1 and the
        /// value's 0-based column, with the same thresholding, padding and assembly as the sparse
        /// overload.
        /// </summary>
        public static SparseMatrix A_times_Bt(SparseMatrix a, SymmetricMatrix b, int result_rows, int result_columns, double thresh)//thresh = 0.0
        {
            if (result_rows > a.Dimension || result_columns > b.Dimension || result_rows < 0 || result_columns < 0 || thresh < 0.0)
            {
                throw new ArgumentException(
                    "result_rows > a.Dimension || result_columns > b.Dimension || result_rows < 0 || result_columns < 0 || thresh < 0");
            }

            int dim = System.Math.Max(result_rows, result_columns);

            CreateSparseArrays(dim, out List<int> ija, out List<double> sa);

            int k = dim + 2; ija[1] = k;

            Dictionary<int, List<int>> tempIja = new Dictionary<int, List<int>>();
            Dictionary<int, List<double>> tempSa = new Dictionary<int, List<double>>();
            for (int row = 1; row <= result_rows; row++)
            {
                tempIja.Add(row, new List<int>());
                tempSa.Add(row, new List<double>());
            }

            for (int row = 1; row < result_rows + 1; row++)
            {
                for (int col = 1; col <= result_columns; col++)
                {
                    // a's diagonal sits at column row, so it pairs with b[col - 1, row - 1]; rows
                    // past b's Dimension skip it.
                    double sum = row > b.Dimension ? 0.0 : a._sa[row] * b[col - 1, row - 1];
                    int aRowPointerStart = a._ija[row], aRowPointerEnd = a._ija[row + 1] - 1;
                    for (int colToDo = aRowPointerStart; colToDo <= aRowPointerEnd; colToDo++)
                    {
                        sum += a._sa[colToDo] * b[col - 1, a._ija[colToDo] - 1];
                    }

                    if (row == col)
                    {
                        sa[row] = sum;
                    }
                    else
                    {
                        if (System.Math.Abs(sum) > thresh)
                        {
                            tempSa[row].Add(sum);
                            tempIja[row].Add(col);
                        }
                    }
                }
                // A row past result_columns never sets its diagonal, so it becomes zero.
                if (double.IsNaN(sa[row]))
                {
                    sa[row] = 0.0;
                }
            }

            for (int i = 1; i <= result_rows; i++)
            {
                sa.AddRange(tempSa[i]);
                ija.AddRange(tempIja[i]);

                k += tempSa[i].Count;
                ija[i + 1] = k;
            }

            for (int i = result_rows + 1; i <= dim; i++)
            {
                if (ija[i + 1] != int.MaxValue)   // Any row containing a diagonal or lower-triangular element would not be empty.
                {
                    throw new InvalidOperationException();
                }
                ija[i + 1] = k;

                if (!double.IsNaN(sa[i]))
                {// Any row containing a diagonal or lower-triangular element would not be empty.
                    throw new InvalidOperationException();
                }
                sa[i] = 0.0;
            }

            return new SparseMatrix(ija, sa);
        }

        /// <summary>
        /// Writes, for every row ≤ col ≤ dim, element (col, row) of c times the transpose of (I - a
        /// times b transpose) into target at (col + foldingPoint - 1, row + foldingPoint - 1) in
        /// terms of the incoming foldingPoint. dim is what remains of target after foldingPoint, so
        /// the written area is the lower triangle, diagonal included, of target's trailing dim by
        /// dim block.
        /// </summary>
        public static void C_times_IminusAtimesBtt(SparseMatrix a, SparseMatrix b, SparseMatrix c,
                SymmetricMatrix target, int foldingPoint, double thresh)//thresh = 0.0
        {
            int dim = target.Dimension - foldingPoint;
            if (dim > a.Dimension || dim > b.Dimension || dim < 0 || thresh < 0.0)
            {
                throw new ArgumentException("dim > a.Dimension || dim > b.Dimension || dim < 0 || thresh < 0");
            }
            // foldingPoint becomes the offset from 1-based row and column numbers to target's
            // 0-based indices: with foldingPoint 3, row 1 lands at index 3.
            foldingPoint--;

            for (int row = 1; row < dim + 1; row++)
            {
                // temp[1..dim] holds row row of I - a times b transpose; slot 0 is not used.
                double[] temp = new double[dim + 1];

                for (int col = 1; col <= dim; col++)
                {
                    double sum = 0.0;
                    if (row == col)
                    {
                        // Same pairing as A_times_Bt, but each product is subtracted and the
                        // identity adds 1 on the diagonal.
                        sum = 1.0 - a._sa[row] * b._sa[col];//diagonal element
                    }

                    SparseMatrix lsp = a, ssp = b;
                    int aRowPointerStart = a._ija[row], aRowPointerEnd = a._ija[row + 1] - 1,
                        bRowPointerStart = b._ija[col], bRowPointerEnd = b._ija[col + 1] - 1;
                    int aRow = row, aCol = col;
                    if (aRowPointerEnd - aRowPointerStart > bRowPointerEnd - bRowPointerStart)
                    {//we iterate over the short half, search in the long half
                        SparseMatrix temp1 = lsp; lsp = ssp; ssp = temp1;//swap
                        int temp2 = aRowPointerStart; aRowPointerStart = bRowPointerStart; bRowPointerStart = temp2;
                        int temp3 = aRowPointerEnd; aRowPointerEnd = bRowPointerEnd; bRowPointerEnd = temp3;
                        int temp4 = aRow; aRow = aCol; aCol = temp4;
                    }

                    int locFromInSsp, locToInSsp;//for dense arrays
                    int kk;
                    int locFirst;

                    //prepare for binary tree search if possible
                    if (bRowPointerStart <= bRowPointerEnd)
                    {
                        locFromInSsp = ssp._ija[bRowPointerStart];
                        locToInSsp = ssp._ija[bRowPointerEnd];
                        if (aRow >= locFromInSsp && aRow <= locToInSsp)
                        {
                            if (locFromInSsp == aRow)
                            {
                                sum -= lsp._sa[aRow] * ssp._sa[bRowPointerStart];
                            }
                            else if (locToInSsp == aRow)
                            {
                                sum -= lsp._sa[aRow] * ssp._sa[bRowPointerEnd];
                            }
                            else
                            {
                                int from = bRowPointerStart;
                                int to = bRowPointerEnd;
                                int mid;
                                int kkMid = (to + from) / 2;
                                do
                                {
                                    int loc;
                                    if ((loc = ssp._ija[kkMid]) == aRow)
                                    {
                                        sum -= lsp._sa[aRow] * ssp._sa[kkMid];
                                        break;
                                    }
                                    if (loc > aRow)
                                    {
                                        to = kkMid;
                                    }
                                    else
                                    {
                                        from = kkMid;
                                    }

                                    mid = kkMid;
                                    kkMid = (to + from) / 2;
                                } while (kkMid != mid);
                            }
                        }
                    }

                    kk = bRowPointerStart;
                    for (int jj = aRowPointerStart, kkFrom = bRowPointerStart, kkTo = bRowPointerEnd, first = 1; jj <= aRowPointerEnd; jj++)
                    {

                        int intLoc;
                        if ((intLoc = lsp._ija[jj]) == aCol)
                        {
                            sum -= lsp._sa[jj] * ssp._sa[aCol];
                            continue;
                        }

                        if (first == 1)
                        {
                            first = 0;//setting up kk for the 1st time
                            locFromInSsp = ssp._ija[kkFrom];
                            locToInSsp = ssp._ija[kkTo];
                            //non-zero only if aCol lies between kkFrom and kkTo
                            if (intLoc < locFromInSsp || intLoc > locToInSsp)
                            {
                                continue;
                            }

                            if (locFromInSsp == intLoc)
                            {
                                kk = kkFrom;
                                sum -= lsp._sa[jj] * ssp._sa[kk];
                                continue;
                            }
                            else if (locToInSsp == intLoc)
                            {
                                kk = kkTo;
                                sum -= lsp._sa[jj] * ssp._sa[kk];
                                continue;
                            }

                            int from = kkFrom;
                            int to = kkTo;
                            int mid;
                            int kkMid = (to + from) / 2;
                            do
                            {
                                int loc;
                                if ((loc = ssp._ija[kkMid]) == intLoc)
                                {
                                    kk = kkMid;
                                    break;
                                }

                                if (loc > intLoc)
                                {
                                    to = kkMid;
                                }
                                else
                                {
                                    from = kk = kkMid;
                                }

                                mid = kkMid;
                                kkMid = (to + from) / 2;
                            } while (kkMid != mid);
                        }

                        while (kk <= kkTo)
                        {
                            if ((locFirst = ssp._ija[kk]) < intLoc)
                            {
                                kk++;
                                continue;
                            }
                            if (locFirst != intLoc)
                            {
                                break;
                            }
                            sum -= lsp._sa[jj] * ssp._sa[kk++];
                        }
                    }

                    temp[col] = sum;
                }

                // Each output value is the dot product of row col of c, its diagonal plus its
                // stored run, with temp; only col ≥ row is computed.
                int index = row + foldingPoint;
                for (int col = row; col <= dim; col++)
                {
                    double sum = c._sa[col] * temp[col];

                    int cRowPointerStart = c._ija[col], cRowPointerEnd = c._ija[col + 1] - 1;
                    for (int rk = cRowPointerStart; rk <= cRowPointerEnd; rk++)
                    {
                        int rkLoc = c._ija[rk];
                        sum += c._sa[rk] * temp[rkLoc];
                    }

                    target[col + foldingPoint, index] = sum;
                }
            }
        }

        /// <summary>
        /// Uses v's length as the width, so v may be shorter than a and only a's leading columns
        /// are used.
        /// </summary>
        public static Vector A_times_V(SparseMatrix a, Vector v)
        {
            return A_times_V(a, v.Dimension, a.Dimension, v);
        }
        /// <summary>
        /// Treats a as its leading resultRows by aWidth block: result[row-1] sums a's diagonal,
        /// when row ≤ aWidth, and the stored entries with column ≤ aWidth, each times the matching
        /// element of v; rows past aWidth start from 0.
        /// </summary>
        public static Vector A_times_V(SparseMatrix a, int aWidth, int resultRows, Vector v)
        {
            if (aWidth != v.Dimension || aWidth > a.Dimension || resultRows > a.Dimension)
            {
                throw new ArgumentException("aWidth != v.Dimension || aWidth > a.Dimension || resultRows > a.Dimension");
            }

            Vector result = new Vector(resultRows);
            for (int row = 1; row < resultRows + 1; row++)
            {
                if (row <= aWidth)
                {
                    result[row - 1] = a._sa[row] * v[row - 1];//diagonal element
                }
                else
                {
                    result[row - 1] = 0.0;
                }

                int aRowPointerStart = a._ija[row], aRowPointerEnd = a._ija[row + 1] - 1;
                for (int colToDo = aRowPointerStart; colToDo <= aRowPointerEnd; colToDo++)
                {
                    int aCol = a._ija[colToDo];
                    if (aCol > aWidth)
                    {
                        //this row is sorted by columns, so we won't find any current column number anymore
                        break;
                    }

                    result[row - 1] += a._sa[colToDo] * v[aCol - 1];
                }
            }

            return result;
        }

        /// <param name="thresh">0.0</param>
        public static SparseMatrix A_plus_B(
            SparseMatrix a, bool subtraction, SparseMatrix b,
            int result_rows, int result_columns, double thresh)
        {
            // Adds b to a, or subtracts it, over rows 1..result_rows and columns
            // 1..result_columns, padded to a square of max(result_rows, result_columns); each row
            // is a merge of the two column-sorted runs.
            if (result_rows > a.Dimension || result_columns > b.Dimension || result_rows < 0 || result_columns < 0 || thresh < 0.0)
            {
                throw new ArgumentException("result_rows > a.Dimension || result_columns > b.Dimension || result_rows < 0 || result_columns < 0 || thresh < 0");
            }

            int dim = System.Math.Max(result_columns, result_rows);

            CreateSparseArrays(dim, out List<int> ija, out List<double> sa);

            // The result's off-diagonal area starts right after its own separator slot, at dim + 2.
            int k = dim + 2;
            ija[1] = k;

            // Rows past result_rows stay null and become empty rows with a zero diagonal in the
            // assembly loop.
            List<int>[] tempIja = new List<int>[dim];
            List<double>[] tempSa = new List<double>[dim];

            for (int row = 1; row < result_rows + 1; row++)
            {
                List<int> rowIja = tempIja[row - 1] = new List<int>();
                List<double> rowSa = tempSa[row - 1] = new List<double>();

                // Diagonals are combined without the thresh test.
                sa[row] = subtraction ? a._sa[row] - b._sa[row] : a._sa[row] + b._sa[row];

                //search-optimized
                int aRowPointerStart = a._ija[row], aRowPointerEnd = a._ija[row + 1] - 1,
                    bRowPointerStart = b._ija[row], bRowPointerEnd = b._ija[row + 1] - 1;
                int aToDo = aRowPointerStart, bToDo = bRowPointerStart;
                // An exhausted run, or one whose next column lies past result_columns, reports
                // column int.MaxValue so the comparisons below pick the other run; sorted columns
                // mean nothing usable follows.
                int aCol = -1, bCol = -1;
                bool aAtEnd = false, bAtEnd = false;
                while (true)//3 cases to decipher here
                {
                    if (!aAtEnd)
                    {
                        if(aToDo > aRowPointerEnd)
                        {
                            aCol = int.MaxValue;
                            aAtEnd = true;
                        }
                        else
                        {
                            aCol = a._ija[aToDo];
                            if(aCol > result_columns)
                            {
                                aCol = int.MaxValue;
                                aAtEnd = true;
                            }
                        }
                    }

                    if (!bAtEnd)
                    {
                        if (bToDo > bRowPointerEnd)
                        {
                            bCol = int.MaxValue;
                            bAtEnd = true;
                        }
                        else
                        {
                            bCol = b._ija[bToDo];
                            if (bCol > result_columns)
                            {
                                bCol = int.MaxValue;
                                bAtEnd = true;
                            }
                        }
                    }

                    // Equal columns are combined and kept only above thresh; a value present in
                    // one run only is copied, negated for b when subtracting, without a thresh
                    // test. The break is reached only once both runs are exhausted. With
                    // result_columns 4, a's run at {2, 5} and b's at {2, 3}: column 2 is combined,
                    // a's 5 is cut off, b's 3 is copied, then both end.
                    if (!aAtEnd && !bAtEnd && aCol == bCol)
                    {
                        double sum = subtraction ? a._sa[aToDo] - b._sa[bToDo] : a._sa[aToDo] + b._sa[bToDo];
                        if (System.Math.Abs(sum) > thresh)
                        {
                            rowSa.Add(sum);
                            rowIja.Add(aCol);
                        }
                        aToDo++; bToDo++;
                    }
                    else if (!aAtEnd && aCol < bCol)
                    {
                        rowSa.Add(a._sa[aToDo]);
                        rowIja.Add(aCol);
                        aToDo++;
                    }
                    else
                    {
                        if (bAtEnd)
                        {
                            break;
                        }
                        rowSa.Add(subtraction ? -b._sa[bToDo] : b._sa[bToDo]);
                        rowIja.Add(bCol);
                        bToDo++;
                    }
                }
            }

            // Runs are appended in row order, with k as the running end pointer.
            for (int i = 0; i < dim; i++)
            {
                List<int> rowIja = tempIja[i]; List<double> rowSa = tempSa[i];
                if (rowIja == null)
                {
                    sa[i + 1] = 0.0;
                    rowIja = new List<int>();
                    rowSa = new List<double>();
                }
                for (int row = 0; row < rowIja.Count; row++)
                {
                    ija.Add(rowIja[row]);
                    sa.Add(rowSa[row]);

                    k++;
                }

                ija[i + 2] = k;
            }

            return new SparseMatrix(ija, sa);
        }

        /// <summary>
        /// Factors the leading resultDimension block as L times L transpose, reading row i's upper
        /// entries this[i, k] for k &gt; i, and returns false with l null as soon as a pivot is not
        /// positive. Example: [[4, 2], [2, 5]] gives L = [[2, 0], [1, 2]], since sqrt(4) = 2, 2 / 2
        /// = 1 and sqrt(5 - 1*1) = 2.
        /// </summary>
        public bool CholeskyDecomposition(int resultDimension, out LowerTriangleMatrix l)
        {
            LowerTriangleMatrix result = new LowerTriangleMatrix(resultDimension);

            for (int i = 0; i < resultDimension; i++)
            {
                // The pivot is the diagonal minus the squares of row i's already computed entries
                // of L.
                double temp1 = this[i, i];
                for (int j = i - 1; j >= 0; j--)
                {
                    temp1 -= result[i, j] * result[i, j];
                }

                if (temp1 <= 0.0)
                {
                    l = null;
                    return false;
                }

                result[i, i] = System.Math.Sqrt(temp1);
                // Column i of L below the diagonal is finished right after its pivot, using only
                // columns left of i that are already final.
                for (int k = i + 1; k < resultDimension; k++)
                {
                    double temp2 = this[i, k];
                    for (int j = i - 1; j >= 0; j--)
                    {
                        temp2 -= result[i, j] * result[k, j];
                    }
                    result[k, i] = temp2 / result[i, i];
                }
            }

            l = result;
            return true;
        }

        /// <summary>
        /// Solves (L times L transpose) x = b: the first loop solves L y = b into x, the second
        /// solves L transpose x = y in place from the last element up, reading L transpose's
        /// entries as l[k, i]. With the example L and b = (6, 7): y = (3, 2), then x = (1, 1).
        /// </summary>
        public static void CholeskyBacksubstitution(LowerTriangleMatrix l, Vector b, out Vector x)
        {
            x = new Vector(b.Dimension);

            for (int i = 0; i < b.Dimension; i++)
            {
                double sum = b[i];
                for (int k = i - 1; k >= 0; k--)
                {
                    sum -= l[i, k] * x[k];
                }
                x[i] = sum / l[i, i];
            }
            for (int i = b.Dimension - 1; i >= 0; i--)
            {
                double sum = x[i];
                for (int k = i + 1; k < b.Dimension; k++)
                {
                    sum -= l[k, i] * x[k];
                }
                x[i] = sum / l[i, i];
            }
        }

        /// <summary>
        /// Replaces lower-triangular L by its inverse in place: column i of the inverse comes from
        /// forward substitution against the i-th unit vector, holding rows i..dim-1 only since rows
        /// above are zero. The example L = [[2, 0], [1, 2]] becomes [[0.5, 0], [-0.25, 0.5]].
        /// </summary>
        public static void Cholesky_Linverse(LowerTriangleMatrix l)
        {
            int dim = l.Dimension;
            double[] diag = new double[dim];
            for (int i = 0; i < dim; i++)
            {
                diag[i] = l[i, i];
            }

            // Every column is computed into cache before any element of l is overwritten, because
            // later columns still read the original entries of L.
            double[][] cache = new double[dim][];
            for (int i = 0; i < dim; i++)
            {
                double[] row = new double[dim - i];
                // row[k - i] holds the inverse's entry at row k of column i; its first entry is 1
                // over the pivot.
                row[i - i] = 1.0 / diag[i];
                for (int j = i + 1; j < dim; j++)
                {
                    double temp = 0.0;
                    for (int k = i; k < j; k++)
                    {
                        temp -= l[j, k] * row[k - i];
                    }
                    row[j - i] = temp / diag[j];
                }
                cache[i] = row;
            }

            for (int col = 0; col < dim; col++)
            {
                double[] colArr = cache[col];
                for (int row = 0; row < colArr.Length; row++)
                {
                    l[row + col, col] = colArr[row];
                }
            }
        }

        /// <summary>
        /// Given M, the inverse of L from Cholesky_Linverse, forms the inverse of L times L
        /// transpose as M transpose times M: entry (i, j) sums M[k, i] M[k, j] from k = j because M
        /// is lower triangular, and only j ≥ i is set. The example gives 0.3125, -0.125 and 0.25,
        /// that is [[5, -2], [-2, 4]] / 16, the inverse of [[4, 2], [2, 5]].
        /// </summary>
        public static SymmetricMatrix CholeskyFullInverse(LowerTriangleMatrix cholesky_Linverse)
        {
            int dim = cholesky_Linverse.Dimension;
            SymmetricMatrix result = new SymmetricMatrix(dim);
            for (int i = 0; i < dim; i++)
            {
                for (int j = i; j < dim; j++)
                {
                    double temp = 0.0;
                    for (int k = j; k < dim; k++)
                    {
                        temp += cholesky_Linverse[k, i] * cholesky_Linverse[k, j];
                    }
                    result[i, j] = temp;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns element (n, m), 0-based, of invL times the transpose of a, i.e. row n of invL
        /// against row m of a; columns of a past invL's size, or above n where a lower triangle
        /// holds nothing, are skipped.
        /// </summary>
        public static double LinvRowN_mal_AtRowM(LowerTriangleMatrix invL, int n, SparseMatrix a, int m)
        {
            int numUnkn = invL.Dimension, numObs = a.Dimension;
            if (numUnkn > numObs || n >= numUnkn || m >= numObs || n < 0 || m < 0)
            {
                throw new ArgumentException("numUnkn > numObs || n >= numUnkn || m >= numObs || n < 0 || m < 0");
            }

            double result = 0.0;
            if (m < numUnkn && n >= m)
            {
                // a's diagonal of row m is at column m.
                result += invL[n, m] * a._sa[m + 1];//diagonal element
            }

            for (int i = a._ija[m + 1]; i <= a._ija[m + 2] - 1; i++)
            {
                int loc = a._ija[i] - 1;
                if (loc < numUnkn && n >= loc)
                {
                    result += invL[n, loc] * a._sa[i];
                }
            }

            return result;
        }

        /// <summary>
        /// Returns element (leftRow, rightCol), 0-based, of a times b times the transpose of ct:
        /// for each stored value of ct's row rightCol at column j, row leftRow of a is multiplied
        /// into column j of b and weighted by that value. Only ct's diagonal is tested against
        /// thresh; its off-diagonal values are always used. a's diagonal counts only while leftRow
        /// lies within b.
        /// </summary>
        public static double TripleProduct(SparseMatrix a, SymmetricMatrix b, SparseMatrix ct, int leftRow, int rightCol, double thresh)
        {
            int localDim = b.Dimension;
            double result = 0.0;

            if (System.Math.Abs(ct._sa[rightCol + 1]) > thresh)
            {
                int ourRowInB = rightCol;

                double temp = leftRow < localDim ? a._sa[leftRow + 1] * b[leftRow, ourRowInB] : 0.0;
                for (int i = a._ija[leftRow + 1]; i < a._ija[leftRow + 2]; i++)
                {
                    int j = a._ija[i] - 1;
                    temp += a._sa[i] * b[j, ourRowInB];
                }
                result += temp * ct._sa[rightCol + 1];
            }
            for (int i = ct._ija[rightCol + 1]; i < ct._ija[rightCol + 2]; i++)
            {
                int j = ct._ija[i] - 1;

                double temp = leftRow < localDim ? a._sa[leftRow + 1] * b[leftRow, j] : 0.0;
                for (int k = a._ija[leftRow + 1]; k < a._ija[leftRow + 2]; k++)
                {
                    int l = a._ija[k] - 1;
                    temp += a._sa[k] * b[l, j];
                }

                result += temp * ct._sa[i];
            }

            return result;
        }

        /// <summary>
        /// Builds a matrix row by row: callers add a row's elements in ascending column order, call
        /// AdvanceRow to close it, and read SparceMatrix at the end. Diagonals start at zero, so
        /// rows that receive nothing stay zero rows.
        /// </summary>
        private class SparseMatrixHelper
        {
            public readonly int RowOffset, ColOffset;
            private readonly List<int> _ija;
            private readonly List<double> _sa;
            private readonly int _dim;

            /// <summary>
            /// _k is the index the next off-diagonal value will take, and _targetRow the 1-based
            /// row being filled.
            /// </summary>
            private int _k;
            private int _targetRow = 1;

            public SparseMatrixHelper(int dim, int rowOffset, int colOffset)
            {
                _dim = dim;
                RowOffset = rowOffset;
                ColOffset = colOffset;

                CreateSparseArrays(dim, out _ija, out _sa);
                for (int i = 1; i <= dim; i++)
                {
                    _sa[i] = 0.0;
                }

                // The first row's run starts right after the header.
                _ija[_targetRow] = _k = dim + 2;
            }

            /// <summary>
            /// 0-based index of the row being filled.
            /// </summary>
            public int CurrentRow
            {
                get { return _targetRow - 1; }
            }

            /// <summary>
            /// Records the current end as the next row's start; after dim calls _ija[dim + 1] is
            /// set, and further calls are ignored.
            /// </summary>
            public void AdvanceRow()
            {
                if (_targetRow > _dim)
                {
                    return;
                }

                _ija[++_targetRow] = _k;
            }

            /// <summary>
            /// col is a 0-based source column; subtracting ColOffset and adding 1 gives the local
            /// 1-based column, and a value landing on the current row replaces the zero in the
            /// diagonal slot instead of joining the run.
            /// </summary>
            public void AddElement(int col, double val)
            {
                int loc = col - ColOffset + 1;
                if (loc == _targetRow)
                {
                    _sa[_targetRow] = val;
                    return;
                }

                _ija.Add(loc);
                _sa.Add(val);
                _k++;
            }

            public SparseMatrix SparceMatrix
            {
                get
                {
                    // Pointer slots never set by AdvanceRow still hold int.MaxValue; each takes
                    // the last pointer seen before it, so those rows come out empty. _ija[1] is
                    // set in the constructor, so the carried value is never the marker itself.
                    int temp = int.MaxValue;
                    for (int i = 1; i <= _dim + 1; i++)
                    {
                        if (_ija[i] == int.MaxValue)
                        {
                            _ija[i] = temp;
                        }
                        else
                        {
                            temp = _ija[i];
                        }
                    }

                    // The constructor copies these lists and validates the layout.
                    return new SparseMatrix(_ija, _sa);
                }
            }
        }
    }
}
