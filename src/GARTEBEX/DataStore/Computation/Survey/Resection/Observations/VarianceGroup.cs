/*
 * Holds one group's weighted squared residual sum and redundancy and derives a reference factor
 * from them; both start as NaN until assigned.
 */
using System;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Observations
{
    class VarianceGroup
    {
        public double GroupRedundancyNumber { get; set; }
        public double VtPV { get; set; }
        public double PrioriScalar { get; set; }

        public VarianceGroup()
        {
            Reset();
        }

        private void Reset()
        {
            GroupRedundancyNumber = double.NaN;
            VtPV = double.NaN;
            // Unlike the other two, the scalar starts at 1.0 rather than NaN.
            PrioriScalar = 1.0;
        }

        public double ReferenceFactor
        {
            get
            {
                if (double.IsNaN(VtPV))
                {
                    return double.NaN;
                }
                // Redundancy below 0.0001, including zero or negative, returns 1.0 instead of
                // dividing.
                if (GroupRedundancyNumber < 0.0001)
                {
                    return 1.0;
                }
                // For example, VtPV 8 with redundancy 2 gives sqrt(4) = 2.
                return System.Math.Sqrt(VtPV / GroupRedundancyNumber);
            }
        }

        private bool Empty
        {
            get
            {
                return double.IsNaN(VtPV);
            }
        }
    }
}
