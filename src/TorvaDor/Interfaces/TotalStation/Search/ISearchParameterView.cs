namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Field of view of the search.
    /// </summary>
    public interface ISearchParameterView : ISearchParameter
    {
        SearchView View { get; set; }
    }
}
