using System.Collections.Generic;
using GARTEBEX.DataStore.Computation.Survey.Resection.Math;
using GARTEBEX.DataStore.Computation.Survey.Resection.Unknowns;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Observations
{
    /// <summary>
    /// One observation of the adjustment. The computed value is a function of Unknowns; the
    /// partial derivatives are taken with respect to Unknowns[index].
    /// </summary>
    internal abstract class BaseObservation
    {
        /// <summary>
        /// The station this observation was made to.
        /// </summary>
        public int ID { get; }

        public SymmetricMatrix VarCov { get; set; }

        /// <summary>
        /// Filled by SetStartValues; the adjustment may swap in a shared instance with the same
        /// key.
        /// </summary>
        public List<BaseUnknown> Unknowns { get; } = new List<BaseUnknown>();

        public double RedundancyNumber { get; set; } = double.NaN;

        /// <summary>
        /// Observed minus computed at the current values of the unknowns.
        /// </summary>
        public abstract double ObservedMinusComputed { get; }

        protected BaseObservation(int id)
        {
            ID = id;
        }

        /// <summary>
        /// The derivative of the computed value with respect to Unknowns[index].
        /// </summary>
        public abstract double PartialDerivativeForUnknown(int index);
    }
}
