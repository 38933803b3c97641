namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Searches between two absolute horizontal angles at a vertical angle.
    /// </summary>
    public interface ISearchParameterAbsoluteAngles : ISearchParameter
    {
        double HorizontalStartAngle { get; set; }
        double HorizontalStopAngle { get; set; }
        double VerticalAngle { get; set; }
    }
}
