/*
 * Common contract exposing the factor each correction captured at construction.
 */
namespace GARTEBEX.DataStore.Computation.Correction
{
    public interface ITSCorrection
    {
        double Coefficient { get; }
    }
}
