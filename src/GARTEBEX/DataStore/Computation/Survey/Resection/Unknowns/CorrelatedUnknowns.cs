using System.Collections.Generic;
using GARTEBEX.DataStore.Computation.Survey.Resection.Math;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Unknowns
{
    /// <summary>
    /// A group of unknowns whose adjusted variance-covariance is reported together.
    /// </summary>
    internal sealed class CorrelatedUnknowns
    {
        public List<BaseUnknown> UnknList { get; }

        public SymmetricMatrix AdjustedVarianceCovariance { get; set; }

        public SymmetricMatrix AdjustedVarianceCovarianceUncorrected { get; set; }

        public CorrelatedUnknowns(List<BaseUnknown> unknowns)
        {
            UnknList = unknowns;
        }
    }
}
