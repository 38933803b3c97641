using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Search strategy.
    /// </summary>
    public interface ISearchParameterMode : ISearchParameter
    {
        SearchMode Mode { get; set; }
        IEnumerable<SearchMode> ListSupportedSearchModes();
        bool IsSupported(SearchMode mode);
    }
}
