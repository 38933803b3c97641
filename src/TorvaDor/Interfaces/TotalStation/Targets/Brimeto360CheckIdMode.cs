namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// When the ID of a Brimeto 360 target is checked.
    /// </summary>
    public enum Brimeto360CheckIdMode
    {
        Brimeto360CheckIdMode_Always,
        Brimeto360CheckIdMode_Search,
        Brimeto360CheckIdMode_SearchAndMeasure,
        NoCheck,
        InclCheck,
        Plus4
    }
}
