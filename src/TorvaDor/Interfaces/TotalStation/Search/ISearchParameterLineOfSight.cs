namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Searches along the line of sight.
    /// </summary>
    public interface ISearchParameterLineOfSight : ISearchParameter
    {
    }
}
