namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Horizontal search range, within its limits.
    /// </summary>
    public interface ISearchParameterHorizontalAngle : ISearchParameter
    {
        double HorizontalAngle { get; set; }
        double HorizontalAngleMinimum { get; }
        double HorizontalAngleMaximum { get; }
    }
}
