namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Search window around the current direction for long range targets.
    /// </summary>
    public interface ISearchParameterRelativeAnglesLongRange : ISearchParameterRelativeAngles
    {
    }
}
