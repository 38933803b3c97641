namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// A parameter of a search.
    /// </summary>
    public interface ISearchParameter
    {
        SearchParameterType Type { get; }
    }
}
