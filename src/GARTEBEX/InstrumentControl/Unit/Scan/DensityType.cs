/*
 * Scan density settings: coarse, standard, fine and superfine.
 */
namespace GARTEBEX.InstrumentControl.Unit.Scan
{
    public enum DensityType
    {
        Coarse,
        Standard,
        Fine,
        Superfine
    }
}
