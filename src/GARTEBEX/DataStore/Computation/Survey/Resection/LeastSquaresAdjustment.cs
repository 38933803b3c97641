/*
 * Adjusts observations by iterative weighted least squares and derives precision figures from the
 * last normal system. Callers add observation groups, each with a weight matrix and a variance
 * group name, and then call Adjust. PrepareAdjustment collects and numbers the shared unknowns.
 * Each Iteration builds the transposed design matrix, the weight matrix and the normal system,
 * solves it through a Cholesky factor and adds the correction to the unknowns, after which the
 * residuals and Residuum are recomputed for the stop test. At the end the factor yields
 * covariances of unknowns and observations, redundancy numbers and per-group sums, and the order
 * of _obs fixes the row order of every matrix and vector built here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.DataStore.Computation.Survey.Resection.Math;
using GARTEBEX.DataStore.Computation.Survey.Resection.Observations;
using GARTEBEX.DataStore.Computation.Survey.Resection.Unknowns;
using BaseMatrix = Brimeto.Geodetic.Math.Matrix;

namespace GARTEBEX.DataStore.Computation.Survey.Resection
{
    internal class LeastSquaresAdjustment
    {
        /// <summary>
        /// A new dictionary is built on each get, so adding or removing entries in the result
        /// leaves the adjustment's own groups unchanged.
        /// </summary>
        public Dictionary<string, VarianceGroup> VariaranceGroups => new Dictionary<string, VarianceGroup>(_varianceGroups);

        /// <summary>
        /// Square root of vᵀPv for the current residuals; set once before the first step and again
        /// after each correction.
        /// </summary>
        public double Residuum { get; private set; }

        /// <summary>
        /// Returns a new list on each get, as CorrelatedObservations does; the contained objects
        /// are the ones the adjustment fills.
        /// </summary>
        public IList<CorrelatedUnknowns> CorrelatedUnknowns => new List<CorrelatedUnknowns>(_unkn_varco);

        public IList<ObservationWithCovariance> CorrelatedObservations => new List<ObservationWithCovariance>(_obs_varco);

        /// <summary>
        /// Groups in insertion order; each group's weight matrix becomes the next diagonal block of
        /// P, matching the rows its observations take in _obs.
        /// </summary>
        private readonly List<ObservationWithCovariance> _obs_varco = new List<ObservationWithCovariance>();
        /// <summary>
        /// Flattened observations; an index here is the row in A, P and v.
        /// </summary>
        private readonly List<BaseObservation> _obs = new List<BaseObservation>();

        /// <summary>
        /// Replaced by PrepareAdjustment with one entry per free unknown.
        /// </summary>
        private List<CorrelatedUnknowns> _unkn_varco = new List<CorrelatedUnknowns>();

        /// <summary>
        /// The loop ends once _iteration_count exceeds this, so at most 21 corrections are applied.
        /// </summary>
        private const int MAX_ITERATION = 20;
        private const int EXTRA_ITERATIONS = 0;

        /// <summary>
        /// Absolute stop test: a Residuum below this ends the iteration.
        /// </summary>
        private const double RESIDUUM_MINABS = 0.001;
        /// <summary>
        /// Relative stop test on the change of Residuum between two steps.
        /// </summary>
        private const double RESIDUUM_MINDIFF = 0.00001;
        /// <summary>
        /// Scales every correction before it is added to an unknown.
        /// </summary>
        private double _dampingFactor = 1.0f;

        /// <summary>
        /// Holds the two group names created in the constructor; every
        /// ObservationWithCovariance.VarianceGroup must be one of these keys.
        /// </summary>
        private readonly Dictionary<string, VarianceGroup> _varianceGroups;

        private Vector _v;
        private int _iteration_count;
        private int _extra_iterations;

        /// <summary>
        /// These fields keep the last factor for the public ComputeCovariances; Iteration stores
        /// them only when automatic covariance computation is off.
        /// </summary>
        private SymmetricMatrix _atPA;
        private LowerTriangleMatrix _choleskyL;
        private SymmetricMatrix _atPA_inv;
        private SparseMatrix _a01;
        private SparseMatrix _a10;
        private SparseMatrix _a11Inverse;

        private readonly bool _automaticCovarComputation = true;

        /// <summary>
        /// Free unknowns sorted by key; an unknown's index in Values equals its ArrayPosition and
        /// its column in A.
        /// </summary>
        private SortedList<BaseUnknownKey, BaseUnknown> _unknowns;
        private SortedList<BaseUnknownKey, BaseUnknown> _fixedParams;

        public LeastSquaresAdjustment()
        {
            _varianceGroups = new Dictionary<string, VarianceGroup>
            {
                { "Horizontal Measurements", new VarianceGroup()},
                { "Vertical Measurements", new VarianceGroup()}
            };
        }

        /// <summary>
        /// Observations are appended in group order, so the group's weight block and its rows in A
        /// line up; call this before Adjust.
        /// </summary>
        public void AddCorrelatedObservations(ObservationWithCovariance obsCorr)
        {
            _obs_varco.Add(obsCorr);
            foreach (BaseObservation o in obsCorr.Observations)
                _obs.Add(o);
        }

        public void Adjust()
        {
            // Collects unknowns and checks start values before anything is built from them.
            PrepareAdjustment();

            // Seeds v and Residuum from the start values, so the first stop test compares against
            // the unadjusted state.
            SetIterationVariables();
            // Iteration does all the work and returns false once finished.
            while (Iteration())
            { }
        }

        private bool Iteration()
        {
            double oldResiduum = Residuum;

            // These products build the right-hand side atPv and the normal matrix atPa from At, P
            // and v; atPa has one row per unknown.
            SparseMatrix At = Create_At_Matrix();
            SparseMatrix P = Create_P_Matrix();
            SparseMatrix atP = SparseMatrix.A_times_Bt(At, P, P.Dimension, P.Dimension, double.Epsilon);
            Vector atPv = SparseMatrix.A_times_V(atP, _v.Dimension, _unknowns.Count, _v);
            SparseMatrix atPa = SparseMatrix.A_times_Bt(At, atP, _unknowns.Count, _unknowns.Count, double.Epsilon);
            SymmetricMatrix atPA = null;
            SymmetricMatrix atPA_inv = null;
            SparseMatrix a01 = null;
            SparseMatrix a10 = null;
            SparseMatrix a11Inverse = null;
            LowerTriangleMatrix L;
            // A failed decomposition ends the adjustment with an exception; unknowns keep the
            // values from earlier steps.
            if (!atPa.CholeskyDecomposition(_unknowns.Count, out L))
                throw new InvalidOperationException("Adjustment.MatrixInversionFailure");
            Vector dx;
            // dx is indexed by ArrayPosition, so dx[i] belongs to _unknowns.Values[i].
            SparseMatrix.CholeskyBacksubstitution(L, atPv, out dx);

            for (int i = 0; i < _unknowns.Count; i++)
            {
                // GetUnknownLists made observations share one instance per key, so this update is
                // seen by every observation using the unknown.
                _unknowns.Values[i].Value += _dampingFactor * dx[i];
            }

            _iteration_count++;

            if (_iteration_count > 6) _dampingFactor = 1;

            // Recomputes v from ObservedMinusComputed with the new values; Residuum now describes
            // the corrected state.
            SetIterationVariables();

            // The || short-circuits, so a zero Residuum never reaches the division. Example: old
            // 2.0, new 1.99999 gives about 5e-6, below 1e-5, so the step counts as converged.
            bool FinishIteration = ((Residuum < RESIDUUM_MINABS) ||
                System.Math.Abs((Residuum - oldResiduum) / Residuum) < RESIDUUM_MINDIFF);
            // With EXTRA_ITERATIONS at zero, the first converged step finishes; otherwise the
            // count limit ends the loop.
            bool Finish = (_iteration_count > MAX_ITERATION || (FinishIteration && _extra_iterations >= EXTRA_ITERATIONS));
            if (FinishIteration == true)
                _extra_iterations++;

            if (Finish)
            {
                // The covariance step works on L through Cholesky_Linverse before reading it.
                if (_automaticCovarComputation == true)
                    ComputeCovariances(ref L);
                else
                {
                    _atPA = atPA;
                    _choleskyL = L;
                    _atPA_inv = atPA_inv;
                    _a01 = a01;
                    _a10 = a10;
                    _a11Inverse = a11Inverse;
                }
            }
            return !Finish;
        }

        /// <summary>
        /// Works only on a factor stored by Iteration and drops it afterwards, so a second call
        /// throws.
        /// </summary>
        public void ComputeCovariances()
        {
            if (_choleskyL == null)
                throw new InvalidOperationException("Covariances can only be computed once");
            ComputeCovariances(ref _choleskyL);

            _atPA = null;
            _choleskyL = null;
            _atPA_inv = null;
        }

        /// <summary>
        /// Order matters: the factor is processed first, both covariance steps read it, redundancy
        /// numbers need the observation covariances, and group statistics need the redundancy
        /// numbers.
        /// </summary>
        private void ComputeCovariances(ref LowerTriangleMatrix choleskyL)
        {
            SparseMatrix.Cholesky_Linverse(choleskyL);
            AssignVarcosOfUnknowns(choleskyL);
            AssignVarcosOfObservations(choleskyL);

            CalculateRedundancyNumbers();
            CalculateVarianceComponentGroupStatistics();
        }

        private void CalculateRedundancyNumbers()
        {
            foreach (ObservationWithCovariance owc in _obs_varco)
            {
                // Redundancy number is one minus the diagonal of adjusted covariance times weight.
                // Example: adjusted variance 0.0004 with weight 2000 gives 0.8, so redundancy 0.2.
                BaseMatrix r = owc.AdjustedVarianceCovariance * owc.Weight;
                for (int i = 0; i < owc.Observations.Count; i++)
                {
                    owc.Observations[i].RedundancyNumber = 1.0 - r.Get(i, i);
                }
            }
        }

        private void CalculateVarianceComponentGroupStatistics()
        {
            // Uses the residuals of the last step, which were set after the final correction.
            SparseMatrix P = Create_P_Matrix();

            Vector Pv = SparseMatrix.A_times_V(P, _v);

            foreach (VarianceGroup vCG in _varianceGroups.Values)
            {
                // Groups without observations end with zero redundancy and a NaN VtPV.
                vCG.GroupRedundancyNumber = 0.0;
                vCG.VtPV = double.NaN;
            }

            int obsCounter = 0;
            for (int j = 0; j < _obs_varco.Count; j++)
            {
                ObservationWithCovariance o = _obs_varco[j];
                // The dictionary indexer throws KeyNotFoundException for a name that is not one of
                // the two keys.
                VarianceGroup vCG = _varianceGroups[o.VarianceGroup];
                if (vCG == null)
                    throw new InvalidOperationException("VarianceGroup was not generated for this observation");

                for (int k = 0; k < o.Observations.Count; k++)
                {
                    BaseObservation obsK = o.Observations[k];
                    vCG.GroupRedundancyNumber += obsK.RedundancyNumber;

                    if (double.IsNaN(vCG.VtPV)) vCG.VtPV = 0;
                    // obsCounter + k is the observation's row in _obs, so v and Pv are read at the
                    // same position.
                    vCG.VtPV += _v[obsCounter + k] * Pv[obsCounter + k];
                }
                obsCounter += o.Observations.Count;
            }
        }

        /// <summary>
        /// Copies a square block from a full inverse, assuming the group's unknowns hold
        /// consecutive positions starting at the first one's ArrayPosition. Example: position 3 and
        /// two unknowns copy [3,3], [4,3] and [4,4] into [0,0], [1,0] and [1,1].
        /// </summary>
        private void AssignVarcosOfUnknowns(SymmetricMatrix fullInverse)
        {
            for (int i = 0; i < _unkn_varco.Count; i++)
            {
                CorrelatedUnknowns u = _unkn_varco[i];

                int cuDimension = u.UnknList.Count;
                int arrayPos = u.UnknList[0].ArrayPosition;

                u.AdjustedVarianceCovariance = new SymmetricMatrix(cuDimension);
                u.AdjustedVarianceCovarianceUncorrected = new SymmetricMatrix(cuDimension);

                for (int j = arrayPos + cuDimension - 1, jk = arrayPos; jk <= j; jk++)
                    for (int k = arrayPos; k <= jk; k++)
                    {
                        int jj = jk - arrayPos;
                        int kk = k - arrayPos;
                        u.AdjustedVarianceCovariance[jj, kk] = fullInverse[jk, k];
                        u.AdjustedVarianceCovarianceUncorrected[jj, kk] = fullInverse[jk, k];
                    }
            }
        }

        /// <summary>
        /// For each pair of positions i_ and k_ it sums products of the entries in columns i_ and
        /// k_ of choleskyL, starting at row max(i_, k_) because a lower triangle holds zeros above
        /// the diagonal. Example: positions 2 and 5 sum rows 5 to the last unknown. Only entries
        /// with i ≤ k are written.
        /// </summary>
        private void AssignVarcosOfUnknowns(LowerTriangleMatrix choleskyL)
        {
            foreach (CorrelatedUnknowns u in _unkn_varco)
            {
                u.AdjustedVarianceCovariance = new SymmetricMatrix(u.UnknList.Count);
                u.AdjustedVarianceCovarianceUncorrected = new SymmetricMatrix(u.UnknList.Count);
                for (int i = 0; i < u.UnknList.Count; i++)
                {
                    int i_ = u.UnknList[i].ArrayPosition;
                    for (int k = i; k < u.UnknList.Count; k++)
                    {
                        int k_ = u.UnknList[k].ArrayPosition;
                        double sum = 0.0;
                        for (int j = System.Math.Max(i_, k_); j < _unknowns.Count; j++)
                        {
                            sum += choleskyL[j, i_] * choleskyL[j, k_];
                        }
                        u.AdjustedVarianceCovariance[i, k] = sum;
                        u.AdjustedVarianceCovarianceUncorrected[i, k] = sum;
                    }
                }
            }
        }

        /// <summary>
        /// For each observation row a_i it forms the vector of products of every row of the
        /// processed factor with a_i, then takes dot products of two such vectors as covariance
        /// entry (j, i).
        /// </summary>
        private void AssignVarcosOfObservations(LowerTriangleMatrix choleskyLinverse)
        {
            SparseMatrix A = Create_A_Matrix();

            int observationCounter = 0;
            foreach (ObservationWithCovariance o in _obs_varco)
            {
                int moccol = o.Observations.Count;
                o.AdjustedVarianceCovariance = new SymmetricMatrix(moccol);

                Vector[] aiLi_v = new Vector[moccol];
                for (int i = 0; i < moccol; i++)
                {
                    aiLi_v[i] = new Vector(_unknowns.Count);
                    // One product per unknown, so the cost grows with observations times unknowns.
                    for (int j = 0; j < _unknowns.Count; j++)
                    {
                        // observationCounter + i is this observation's row in A.
                        double sum = SparseMatrix.LinvRowN_mal_AtRowM(choleskyLinverse, j, A, observationCounter + i);
                        aiLi_v[i][j] = sum;
                    }
                }

                for (int i = 0; i < moccol; i++)
                {
                    for (int j = i; j < moccol; j++)
                    {
                        double sum = aiLi_v[i] * (aiLi_v[j]);
                        // Only entries with j ≥ i are written.
                        o.AdjustedVarianceCovariance[j, i] = sum;
                    }
                }

                observationCounter += moccol;
            }
        }

        private void SetIterationVariables()
        {
            _v = Create_V_Vector();
            SparseMatrix P = Create_P_Matrix();
            // Example: v = (0.002, −0.001) and P = diag(1, 4) give 4e-6 + 4e-6 = 8e-6, so Residuum
            // is about 0.00283.
            var sum = _v * (SparseMatrix.A_times_V(P, _v));
            Residuum = System.Math.Sqrt(sum);
        }

        /// <summary>
        /// Builds the design matrix with one row per observation and one column per unknown in a
        /// row-indexed sparse layout: slots 1..n of a hold the diagonal, and off-diagonal entries
        /// follow with their 1-based column in ia.
        /// </summary>
        private SparseMatrix Create_A_Matrix()
        {
            // The larger count makes the matrix square, so every row has a diagonal slot.
            int colCount = System.Math.Max(_unknowns.Count, _obs.Count);
            List<int> ia = new List<int>(Enumerable.Repeat(int.MaxValue, colCount + 2));
            List<double> a = new List<double>(Enumerable.Repeat(double.NaN, colCount + 2));
            int aCount;

            // Slot 0 stays NaN and unused; zeroed diagonal slots read as zero for rows without a
            // diagonal entry.
            for (int i = 1; i <= colCount; i++)
                a[i] = 0;

            // The first off-diagonal entry is stored directly after the diagonal block, at index
            // colCount + 2.
            ia[1] = aCount = colCount + 2;

            for (int obsIndex = 0; obsIndex < _obs.Count; obsIndex++)
            {
                BaseObservation obs = _obs[obsIndex];

                // Keyed by ArrayPosition, so columns come out ascending and an unknown listed
                // twice keeps its first index in obs.Unknowns.
                SortedList all_pars = new SortedList();

                for (int k = 0; k < obs.Unknowns.Count; k++)
                {
                    BaseUnknown u = obs.Unknowns[k];
                    if (u.IsFixed == true)
                        continue;

                    if (all_pars.ContainsKey(u.ArrayPosition) == false)
                        all_pars.Add(u.ArrayPosition, k);
                }

                foreach (DictionaryEntry de in all_pars)
                {
                    int unknToLookFor = (int)de.Key;
                    int unknToLookForPos = (int)de.Value;
                    double pdby_pdbx_arr = obs.PartialDerivativeForUnknown(unknToLookForPos);
                    if (unknToLookFor == obsIndex)
                        a[(obsIndex + 1)] = pdby_pdbx_arr;

                    else
                    {
                        // Exact zeros are not stored.
                        if (System.Math.Abs(pdby_pdbx_arr) <= 0.0)
                            continue;
                        ia.Add(unknToLookFor + 1);
                        a.Add(pdby_pdbx_arr);
                        aCount++;
                    }
                }
                // ia[row + 2] marks where the row's entries end; the guard ensures it is written
                // only once.
                if (ia[obsIndex + 2] != int.MaxValue)
                    throw new InvalidOperationException();
                ia[obsIndex + 2] = aCount;
            }

            // Pads the rows between _obs.Count and _unknowns.Count as empty rows so every row has
            // an end marker.
            for (int k = _obs.Count; k < _unknowns.Count; k++)
            {
                if (ia[k + 2] != int.MaxValue)
                    throw new InvalidOperationException();
                ia[k + 2] = aCount;
            }

            return new SparseMatrix(ia, a);
        }

        /// <summary>
        /// Same layout as Create_A_Matrix, with unknowns as rows and observations as columns; an
        /// unknown is found in an observation by reference identity.
        /// </summary>
        private SparseMatrix Create_At_Matrix()
        {
            int colCount = System.Math.Max(_unknowns.Count, _obs.Count);
            List<int> ia = new List<int>(Enumerable.Repeat(int.MaxValue, colCount + 2));
            List<double> a = new List<double>(Enumerable.Repeat(double.NaN, colCount + 2));
            int aCount;

            for (int i = 1; i <= colCount; i++)
                a[i] = 0;

            ia[1] = aCount = colCount + 2;

            for (int unknIndex = 0; unknIndex < _unknowns.Count; unknIndex++)
            {
                BaseUnknown u = _unknowns.Values[unknIndex];
                if (u.IsFixed == true)
                    throw new InvalidOperationException();

                for (int obsIndex = 0; obsIndex < _obs.Count; obsIndex++)
                {
                    BaseObservation obs = _obs[obsIndex];

                    for (int ui = 0; ui < obs.Unknowns.Count; ui++)
                    {
                        if (ReferenceEquals(u, obs.Unknowns[ui]))
                        {
                            double pdby_pdbx_arr = obs.PartialDerivativeForUnknown(ui);
                            if (unknIndex == obsIndex)
                            {
                                a[(unknIndex + 1)] = pdby_pdbx_arr;
                            }
                            else
                            {
                                if (System.Math.Abs(pdby_pdbx_arr) <= 0.0)
                                    break;
                                ia.Add(obsIndex + 1);
                                a.Add(pdby_pdbx_arr);
                                aCount++;
                            }
                            break;
                        }
                    }

                }
                if (ia[unknIndex + 2] != int.MaxValue)
                    throw new InvalidOperationException();
                ia[unknIndex + 2] = aCount;
            }

            // Pads the remaining rows up to the square dimension as empty rows.
            for (int k = _unknowns.Count; k < _obs.Count; k++)
            {
                if (ia[k + 2] != int.MaxValue)
                    throw new InvalidOperationException();
                ia[k + 2] = aCount;
            }

            return new SparseMatrix(ia, a);
        }

        private Vector Create_V_Vector()
        {
            Vector v = new Vector(_obs.Count);

            for (int obsIndex = 0; obsIndex < _obs.Count; obsIndex++)
            {
                BaseObservation observation = _obs[obsIndex];

                v[obsIndex] = observation.ObservedMinusComputed;
            }

            return v;
        }

        /// <summary>
        /// Places each group's weight matrix as a diagonal block in the same sparse layout, sized
        /// _obs.Count; the blocks must cover exactly _obs.Count rows.
        /// </summary>
        private SparseMatrix Create_P_Matrix()
        {
            int matCount = _obs.Count;
            List<int> ia = new List<int>(Enumerable.Repeat(int.MaxValue, matCount + 2));
            List<double> a = new List<double>(Enumerable.Repeat(double.NaN, matCount + 2));
            int aCount;

            ia[1] = aCount = matCount + 2;
            int obsIndex = 0;
            foreach (ObservationWithCovariance o in _obs_varco)
            {
                var weight = o.Weight;
                for (int r = 0; r < weight.Rows; r++)
                {
                    for (int c = 0; c < weight.Columns; c++)
                    {
                        double v = weight[r, c];
                        if (r == c)
                        {
                            a[(obsIndex + r) + 1] = v;
                            continue;
                        }
                        if (System.Math.Abs(v) <= 0.0)
                            continue;

                        // The column is shifted by the block offset, so block entries never reach
                        // another group's rows.
                        ia.Add(obsIndex + c + 1);
                        a.Add(v);
                        aCount++;
                    }
                    if (ia[obsIndex + r + 2] != int.MaxValue)
                        throw new InvalidOperationException();
                    ia[obsIndex + r + 2] = aCount;
                }
                obsIndex += weight.Rows;
            }

            return new SparseMatrix(ia, a);
        }

        private void PrepareAdjustment()
        {
            GetUnknownLists(out _unknowns, out _fixedParams);

            // Needs at least one observation and one unknown, and no more unknowns than
            // observations; equal counts pass.
            if (_obs.Count < 1 || _unknowns.Count < 1)
                throw new InvalidOperationException();
            if (_unknowns.Count > _obs.Count)
                throw new InvalidOperationException();

            for (int i = 0; i < _unknowns.Count; i++)
            {
                BaseUnknown u = _unknowns.Values[i];
                // ArrayPosition follows the sorted key order and is used for A columns, dx and
                // covariance lookups.
                u.ArrayPosition = i;

                if (double.IsNaN(u.Value))
                    throw new InvalidOperationException("No startvalue for unknown");
            }
            foreach (BaseUnknown u in _fixedParams.Values)
            {
                if (double.IsNaN(u.Value))
                    throw new InvalidOperationException("No value for fixed parameter");
            }

            PrepareCovarianceOfUnknowns();
        }

        private void PrepareCovarianceOfUnknowns()
        {
            DefaultGenerateUnknownVarcos(out _unkn_varco);
        }

        /// <summary>
        /// Each unknown gets its own group, so only 1×1 variances are produced here.
        /// </summary>
        private void DefaultGenerateUnknownVarcos(out List<CorrelatedUnknowns> unkn_varco)
        {
            unkn_varco = new List<CorrelatedUnknowns>();
            foreach (BaseUnknown unknown in _unknowns.Values)
            {
                List<BaseUnknown> list = new List<BaseUnknown> { unknown };
                unkn_varco.Add(new CorrelatedUnknowns(list));
            }
        }

        /// <summary>
        /// Splits unknowns into free and fixed lists and replaces each later instance with the
        /// first instance registered under the same key. Example: two observations each holding
        /// their own unknown with key K end up sharing the first one, so one update reaches both.
        /// </summary>
        public void GetUnknownLists(out SortedList<BaseUnknownKey, BaseUnknown> unknowns, out SortedList<BaseUnknownKey, BaseUnknown> fixedParams)
        {
            unknowns = new SortedList<BaseUnknownKey, BaseUnknown>();
            fixedParams = new SortedList<BaseUnknownKey, BaseUnknown>();

            foreach (BaseObservation o in _obs)
                for (int i = 0; i < o.Unknowns.Count; i++)
                {
                    BaseUnknown u = o.Unknowns[i];
                    SortedList<BaseUnknownKey, BaseUnknown> s;
                    if (u.IsFixed)
                        s = fixedParams;
                    else
                        s = unknowns;

                    if (s.ContainsKey(u.Key))
                    {
                        BaseUnknown u2 = s[u.Key];
                        o.Unknowns[i] = u2;
                    }
                    else
                        s[u.Key] = u;
                }
        }
    }
}
