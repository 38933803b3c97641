namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A reference frame with the epoch it is used at.
    /// </summary>
    public interface IReferenceFrameDefinition
    {
        ReferenceFrame ReferenceFrame { get; set; }
        ReferenceFrameEpoch ReferenceFrameEpoch { get; set; }
        double UserEpoch { get; set; }
    }
}
