namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// State of the xFill correction bridging.
    /// </summary>
    public enum XFillState
    {

    }
}
