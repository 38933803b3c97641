/*
 * Default is 999, but default(QualityType) is 0, which is Minimum.
 */
namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    public enum QualityType
    {
        Default = 999,
        Minimum = 0,
        Low = 25,
        Middle = 50,
        High = 75,
        Maximum = 100,
    }
}
