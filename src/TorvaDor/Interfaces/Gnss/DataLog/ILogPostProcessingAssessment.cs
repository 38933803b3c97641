namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Expected post-processing precision of the data logged so far.
    /// </summary>
    public interface ILogPostProcessingAssessment : ILogInfo
    {
        double CurrentHorizontal { get; }
        double CurrentVertical { get; }
        int NumberOfUsedSatellites { get; }
        double CurrentLoggingDuration { get; }
        double Code { get; }
        double Carrier { get; }
    }
}
