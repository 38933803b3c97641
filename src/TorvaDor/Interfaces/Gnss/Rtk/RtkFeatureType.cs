namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Optional features of an RTK survey.
    /// </summary>
    public enum RtkFeatureType
    {
        PPP,
        UserIdentification,
        XFill
    }
}
