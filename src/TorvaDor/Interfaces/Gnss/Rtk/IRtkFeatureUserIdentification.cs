namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Identifies the user to the correction service.
    /// </summary>
    public interface IRtkFeatureUserIdentification : IRtkFeature
    {
        string UserId { get; set; }
    }
}
