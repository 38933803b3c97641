namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Bridges correction outages with xFill.
    /// </summary>
    public interface IRtkFeatureXFill : IRtkFeature
    {
    }
}
