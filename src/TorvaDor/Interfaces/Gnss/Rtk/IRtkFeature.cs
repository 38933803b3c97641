namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// An optional feature of an RTK survey.
    /// </summary>
    public interface IRtkFeature
    {
        RtkFeatureType Type { get; }
    }
}
