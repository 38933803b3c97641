/*
 * Shared Earth radius in metres for the curvature and projection formulas.
 */
namespace GARTEBEX.DataStore.Computation.Correction
{
    public static class CorrectionConstant
    {
        public const double Re = 6.37e6; // 地球の半径[m]
    }
}
