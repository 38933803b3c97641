/*
 * Multiplies a horizontal distance by a scale factor copied from the static ScaleFactor at
 * construction, returning false with a NaN output when the input or coefficient is NaN.
 */
using GARTEBEX.DataStore.Entity.Setting;
using GARTEBEX.Model.Geometry;

namespace GARTEBEX.DataStore.Computation.Correction
{
    public class ScaleCorrection : ITSCorrection
    {
        private static double _scaleFactor = 1;

        public static double ScaleFactor
        {
            get => _scaleFactor;
            // NaN is replaced by 1, the identity factor, so the static value is never NaN.
            set => _scaleFactor = double.IsNaN(value) ? 1 : value;
        }

        public static bool Enabled { get; set; } = true;

        public double Coefficient { get; }

        internal ScaleCorrection() : this(ScaleFactor) { }

        internal ScaleCorrection(double coefficient)
        {
            Coefficient = coefficient;
        }

        public bool ApplyToHorizontalDistance(Model.Raw.Distance horizontalDistanceRaw,
            out Model.Raw.Distance horizontalDistance)
        {
            horizontalDistance = Model.Raw.Distance.NaN;

            if (Model.Raw.Distance.IsNaN(horizontalDistanceRaw) || double.IsNaN(Coefficient)) return false;

            // Example: factor 0.9999 turns 1000 into 999.9.
            horizontalDistanceRaw *= Coefficient;

            horizontalDistance = horizontalDistanceRaw;
            return true;
        }
    }
}
