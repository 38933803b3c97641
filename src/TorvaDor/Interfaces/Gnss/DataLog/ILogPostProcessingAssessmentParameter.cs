namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The base used to assess the expected post-processing precision.
    /// </summary>
    public interface ILogPostProcessingAssessmentParameter : ILogParameter
    {
        PostProcessingBaseInfo BaseInfo { get; set; }
    }
}
