/*
 * Reduces a horizontal distance by the ratio Re / (Re + coefficient), where the parameterless
 * constructor copies the coefficient from the static Elevation's Comp value. A NaN input or
 * coefficient gives false and a NaN output.
 */
using static GARTEBEX.DataStore.Computation.Correction.CorrectionConstant;

namespace GARTEBEX.DataStore.Computation.Correction
{
    public class ProjectionCorrection : ITSCorrection
    {
        public static Model.Raw.Distance Elevation { get; set; }

        public static bool Enabled { get; set; } = true;

        public double Coefficient { get; }

        internal ProjectionCorrection() : this(Elevation.Comp) { }

        internal ProjectionCorrection(double coefficient)
        {
            Coefficient = coefficient;
        }

        public bool ApplyToHorizontalDistance(Model.Raw.Distance horizontalDistanceRaw,
            out Model.Raw.Distance horizontalDistance)
        {
            horizontalDistance = Model.Raw.Distance.NaN;

            if (Model.Raw.Distance.IsNaN(horizontalDistanceRaw) || double.IsNaN(Coefficient)) return false;

            // Example: coefficient 100 gives 6.37e6 / 6.3701e6 ≈ 0.9999843, so 1000 becomes about
            // 999.984.
            horizontalDistanceRaw *= Re / (Coefficient + Re);

            horizontalDistance = horizontalDistanceRaw;
            return true;
        }
    }
}
