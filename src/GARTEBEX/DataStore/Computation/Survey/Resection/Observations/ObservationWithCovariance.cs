using System;
using System.Collections.Generic;
using GARTEBEX.DataStore.Computation.Survey.Resection.Math;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Observations
{
    /// <summary>
    /// Observations that share one variance-covariance matrix, in one variance group.
    /// </summary>
    internal sealed class ObservationWithCovariance
    {
        public List<BaseObservation> Observations { get; }

        public SymmetricMatrix VarianceCovariance { get; }

        /// <summary>
        /// The inverse of VarianceCovariance.
        /// </summary>
        public SymmetricMatrix Weight { get; }

        public SymmetricMatrix AdjustedVarianceCovariance { get; set; }

        public string VarianceGroup { get; }

        public ObservationWithCovariance(List<BaseObservation> observations, SymmetricMatrix varianceCovariance, string varianceGroup)
        {
            Observations = observations;
            VarianceCovariance = varianceCovariance;
            VarianceGroup = varianceGroup;
            if (!varianceCovariance.InversePositiveDefinite(out var weight))
                throw new InvalidOperationException("Variance-covariance matrix is not positive definite");
            Weight = weight;
        }
    }
}
