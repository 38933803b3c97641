namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Kinds of reflector the search looks for.
    /// </summary>
    public enum TargetMode
    {
        Prism,
        Cateye,
        Foil
    }
}
