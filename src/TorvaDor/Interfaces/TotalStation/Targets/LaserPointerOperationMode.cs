namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Operation modes of the laser pointer.
    /// </summary>
    public enum LaserPointerOperationMode
    {
        Off,
        LowLight,
        Standard,
        ExtendedRangeFlashing,
        None,
        AtrMapping,
        InsertedRedSiteTape,
        InsertedWhiteTape,
        InsertedWhiteDoubleTape
    }
}
