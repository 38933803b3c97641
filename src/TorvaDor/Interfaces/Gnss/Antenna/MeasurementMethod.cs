namespace TorvaDor.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// How an antenna height is measured.
    /// </summary>
    public enum MeasurementMethod
    {
        Vertical,
        Slant0,
        Slant1,
        Slant2,
        Slant3,
        Slant4,
        Slant5,
        Slant6,
        Slant7,
        Slant8,
        Slant9,
        AntennaApc,
        CircularBottom,
        CircularTop,
        HorizontalNotchToTop,
        HorizontalSquareBottom,
        PerpendicularSquareBottom,
        SlantedSlopeBottom,
        TallTribrachTopOfThread,
        VerticalNotchToBottom,
        VerticalNotchToEdge,
        VerticalSquareBottom
    }
}
