namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Kind of reflector to search for.
    /// </summary>
    public interface ISearchParameterTargetMode : ISearchParameter
    {
        TargetMode TargetMode { get; set; }
    }
}
