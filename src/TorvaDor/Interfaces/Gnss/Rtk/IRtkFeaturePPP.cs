namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Precise point positioning.
    /// </summary>
    public interface IRtkFeaturePPP : IRtkFeature
    {
        string Name { get; set; }
    }
}
