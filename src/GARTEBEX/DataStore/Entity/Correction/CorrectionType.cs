/*
 * Identifies one of the four distance corrections by kind.
 */
namespace GARTEBEX.DataStore.Entity.Correction
{
    public enum CorrectionType
    {
        Weather,
        Scale,
        Projection,
        Curvature
    }
}
